/*
 * Status codes with fixed values: Error is -1, OK is 0, and the pipe events are 1 to 3.
 */
namespace Dalveren.ProcessBrokerEx
{
    internal enum StatusCode
    {
        Error = -1,
        OK = 0,
        PipeConnect = 1,
        PipeDisconnect = 2,
        PipeClose = 3
    }
}
