/*
 * Declares a delegate type that takes no arguments and returns nothing.
 */
namespace EltaVia
{
    public delegate void EventCancelRecordDownload();
}
