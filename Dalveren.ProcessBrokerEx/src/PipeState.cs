/*
 * The states a pipe connection can take, from None through Connecting, Connected and Closed to
 * Error.
 */
namespace Dalveren.ProcessBrokerEx
{
    internal enum PipeState
    {
        None,
        Connecting,
        Connected,
        Disconnected,
        Closing,
        Closed,
        Error
    }
}
