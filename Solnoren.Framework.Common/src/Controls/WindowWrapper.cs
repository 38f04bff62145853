using System;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.Controls
{
    /// <summary>
    /// A window handle as an IWin32Window, for the owner of a message box.
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        public WindowWrapper(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; private set; }
    }
}
