/*
 * An IUnknown-based callback interface with one string-taking method each for open, close, message
 * and error. OnOpenDelegate is a matching string delegate that is kept out of COM.
 */
using System;
using System.Runtime.InteropServices;

namespace Dalveren.ProcessBrokerEx
{
    [Guid("A434B256-E86B-44F1-887D-3B36A0A6FE3B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]    
    public interface IProcessBrokerExClientEvents
    {
        void OnOpenEvent(string e);

        void OnCloseEvent(string e);
        void OnMessageEvent(string e);
        void OnErrorEvent(string e);
    }

    // Delegate
    [ComVisible(false)]
    public delegate void OnOpenDelegate(string e);
}
