/*
 * Declares a callback delegate type with no parameters and no return value.
 */
namespace EltaVia
{
    public delegate void EventCommonFileZeroByte();
}
