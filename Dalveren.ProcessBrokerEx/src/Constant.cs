namespace Dalveren.ProcessBrokerEx
{
    internal static class Constant
    {
        /// <summary>
        /// Default handshake pipe name; ConnectAsync may add project, mode and a suffix to it.
        /// </summary>
        internal const string NAME_MAIN_NAMED_PIPE = "ProcessBrokerEx";   // ProcessBrokerExServer 와 핸드세이크 하기 위해 지정된 파이프명이다.
        
        internal const string DefaultProject = "Dalveren";
        internal const string DefaultOpMode = "Prod";
    }
}
