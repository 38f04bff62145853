/*
 * A broker client interface with a fixed COM GUID. Callers set the project, mode, timeout (the
 * implementation reads it as seconds) and log path, then connect, send text and close. Callbacks
 * go to one registered listener.
 */
using System;
using System.Runtime.InteropServices;

namespace Dalveren.ProcessBrokerEx
{
    [Guid("318E86C9-6825-49BE-98DA-FDEA06D14FD4")]
    public interface IProcessBrokerExClient
    {
        string ProjectName { set; }

        string OpMode { set; }

        int Timeout { get; set; }
        
        string LogPath { set; }

        bool ConnectAsync(bool addModeInServerName = false, string addStringInServerName = "");

        bool SendAsync(string data);

        void Close();

        void AddEventListener(IProcessBrokerExClientEvents evt);
    }
}
