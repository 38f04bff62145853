/*
 * Declares integer focus policy codes, with XML-doc warnings disabled.
 */
#pragma warning disable 1591

namespace nppapyrusLib
{

    public enum FocusPolicy : int
    {
        NoFocus = 0,
        TabFocus = 1,
        ClickFocus = 2,
        /// <summary>
        /// 11 is 1|2|8, so it includes tab and click bits.
        /// </summary>
        StrongFocus = 11,
        /// <summary>
        /// 15 is 11|4, adding one more bit to StrongFocus.
        /// </summary>
        WheelFocus = 15,
    }
}
