/*
 * Close reasons; a failed connect sends the name Error as the close event's text.
 */
namespace Dalveren.ProcessBrokerEx
{
    internal enum ClosedReason
    {
        None,
        UserClose,
        PipeDisconncted,
        Error,
        Unknown
    }

}
