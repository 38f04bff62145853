using System;

namespace Dalveren.ProcessBrokerEx
{
    /// <summary>
    /// Flags enum, so Command | Event equals 3.
    /// </summary>
    [Flags]
    public enum NamedPipeType : Int16
    {
        None = 0,
        Command = 1,        // 명령 파이프
        Event = 2           // 이벤트 파이프
    }
}
