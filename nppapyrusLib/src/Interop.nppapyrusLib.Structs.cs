/*
 * Declares three integer-only value types whose sequential, 4-byte-packed layout mirrors native
 * structs for interop; each carries a GUID identifying it to COM.
 */
namespace nppapyrusLib
{
    using System.Runtime.InteropServices;

    [Guid("3BE838A3-3FAC-BFC4-4C6C-37C44D030252")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct QPoint
    {
        public int x;

        public int y;
    }

    [Guid("34030F30-E359-4FE6-AB82-39766F5D91EE")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct QRect
    {
        /// <summary>
        /// Field order sets the native memory layout, so reordering these fields breaks interop.
        /// </summary>
        public int left;

        public int top;

        public int right;

        public int bottom;
    }

    [Guid("CB5F84B3-29E5-491D-BA18-5472488EEFBA")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct QSize
    {
        public int width;

        public int height;
    }
}
