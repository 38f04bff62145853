/*
 * A client for a broker server reached over named pipes. ConnectAsync builds the handshake pipe
 * name, runs the handshake on a worker thread, and passes the returned name to ConnectToPipe.
 * ConnectToPipe creates a NamedPipeDuplexClient and wires its events; ConnectByPipeName skips the
 * handshake and goes straight to ConnectToPipe. Pipe events are relayed both to the .NET events
 * and to the single listener set by AddEventListener. mPipeClient and mHandshake are the shared
 * state: if either is set, ConnectAsync reports already connected, and Close and Dispose clear
 * both.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Dalveren.Common;

namespace Dalveren.ProcessBrokerEx
{
    /// <summary>
    /// COM clients receive events through the source interface IProcessBrokerExClientEvents, while
    /// .NET callers subscribe to OnOpen, OnClose, OnMessage and OnError.
    /// </summary>
    [Guid("D47C2EFC-FFB8-47A6-B10D-A7DB2C1C6CE2")]
    [ComSourceInterfaces(typeof(IProcessBrokerExClientEvents))]
    public class ProcessBrokerExClient : IProcessBrokerExClient, IDisposable
    {
        private ClsLogWriter mLog = null;
        /// <summary>
        /// The live pipe client, or null. ConnectToPipe replaces it, and Close, Dispose and
        /// OnClosedEvent set it back to null.
        /// </summary>
        private NamedPipeDuplexClient mPipeClient = null;
        /// <summary>
        /// The handshake that ConnectAsync started and that has not yet ended; Close and Dispose
        /// drop it, so that no pipe is opened for it.
        /// </summary>
        private object mHandshake = null;
        /// <summary>
        /// Only one listener is held; AddEventListener replaces any earlier one, and passing null
        /// stops the callbacks.
        /// </summary>
        private IProcessBrokerExClientEvents CallbackEventObject = null;

        private string mProject = string.Empty;
        private string mOpMode = string.Empty;
        private string mPipeName = string.Empty;
        private Encoding mEncoding = Encoding.UTF8;

        /// <summary>
        /// In seconds, multiplied by 1000 for both the handshake connect and the duplex client; the
        /// default of 3 becomes 3000 ms.
        /// </summary>
        public int Timeout { get; set; } = 3;

        public string LogPath
        {
            set
            {
                // The writer is created on the first set; until then mLog is null and every log
                // call is skipped.
                if (mLog == null)
                {
                    mLog = new ClsLogWriter();
                }
                mLog?.SetLogFile(value);
            }
        }

        /// <summary>
        /// The encoding is read when the handshake and duplex clients are created, so set it before
        /// connecting. Null makes the handshake fall back to UTF-8.
        /// </summary>
        public Encoding EncodingInfo
        {
            set
            {
                this.mEncoding = value;
            }
        }

        public string ProjectName
        {
            set
            {
                this.mProject = value;
            }
        }

        public string OpMode
        {
            set
            {
                this.mOpMode = value;
            }
        }

        public event EventHandler<string> OnOpen;

        public event EventHandler<string> OnClose;

        public event EventHandler<string> OnMessage;

        public event EventHandler<string> OnError;

        /// <summary>
        /// With these defaults, addModeInServerName works without setting ProjectName or OpMode.
        /// </summary>
        public ProcessBrokerExClient()
            : this(Constant.DefaultProject, Constant.DefaultOpMode)
        {
        }

        public ProcessBrokerExClient(string project, string opMode)
        {
            mProject = project;
            mOpMode = opMode;
        }

        public void AddEventListener(IProcessBrokerExClientEvents evt)
        {
            this.CallbackEventObject = evt;
        }

        /// <summary>
        /// Each relay method calls the .NET event first and then the COM listener. An exception
        /// from either is logged and swallowed, so it does not propagate back into the caller.
        /// </summary>
        private void OnMessageEvent(object sender, string oInput)
        {
            try
            {
                mLog?.SetLogMessage($"[OnMessageEvent] {sender.GetType().Name} {oInput}");
                this.OnMessage?.Invoke(sender, oInput);
                if (CallbackEventObject != null)
                {
                    CallbackEventObject.OnMessageEvent(oInput);
                }
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"[OnMessageEvent][Exception] {ex.Message}");
                mLog?.SetLogMessage(ex.StackTrace ?? "");
            }
        }

        /// <summary>
        /// Reports the pipe name stored by ConnectToPipe, not data from the sender.
        /// </summary>
        private void OnOpenedEvent(object sender, EventArgs e)
        {
            try
            {
                mLog?.SetLogMessage("[OnOpenedEvent] invoke event - OnOpen");
                this.OnOpen?.Invoke(sender, this.mPipeName);
                if (CallbackEventObject != null)
                {
                    CallbackEventObject.OnOpenEvent(this.mPipeName);
                }
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"[OnOpenedEvent][Exception] {ex.Message}");
                mLog?.SetLogMessage(ex.StackTrace ?? "");
            }
        }

        /// <summary>
        /// After notifying, disposes the pipe client and sets it to null, so a later ConnectAsync
        /// starts a new connection. ConnectAsyncInternal also calls this with reason Error when
        /// connecting fails.
        /// </summary>
        private void OnClosedEvent(object sender, string e)
        {
            try
            {
                mLog?.SetLogMessage("[OnClosedEvent] invoke event - OnClose");
                OnClose?.Invoke(sender, e);
                if (CallbackEventObject != null)
                {
                    CallbackEventObject.OnCloseEvent(e);
                }
                if (mPipeClient != null)
                {
                    mPipeClient?.Dispose();
                    mPipeClient = null;
                }
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"[OnClosedEvent][Exception] {ex.Message}");
                mLog?.SetLogMessage(ex.StackTrace ?? "");
            }
        }

        private void OnErrorEvent(object sender, string e)
        {
            try
            {
                mLog?.SetLogMessage("[OnErrorEvent] invoke event - OnError");
                OnError?.Invoke(sender, e);
                if (CallbackEventObject != null)
                {
                    CallbackEventObject.OnErrorEvent(e);
                }
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"[OnErrorEvent][Exception] {ex.Message}");
                mLog?.SetLogMessage(ex.StackTrace ?? "");
            }
        }

        /// <summary>
        /// Runs the handshake on the calling thread, turning Timeout seconds into milliseconds.
        /// </summary>
        private string DoHandshake(string serverName)
        {
            NamedPipeSyncClient handshakeClient = new NamedPipeSyncClient(mEncoding, mLog);
            return handshakeClient.Handshake(serverName, this.Timeout * 1000);
        }

        /// <summary>
        /// Stores the name even when it is empty, then returns false for empty. Otherwise it
        /// replaces any existing client and returns true once Start has been called; the open
        /// itself is reported later through OnOpenedEvent.
        /// </summary>
        private bool ConnectToPipe(string pipeName)
        {
            this.mPipeName = pipeName;
            if (string.IsNullOrEmpty(this.mPipeName))
            {
                mLog?.SetLogMessage("[Connect] Can't connected");
                return false;
            }

            mLog?.SetLogMessage($"+++++++ START {this.mPipeName} +++++++");

            // A client already there is let go first, with its handlers, so that its pipes don't
            // stay open and its late events don't reach the new client.
            if (mPipeClient != null)
            {
                mPipeClient.DataReadEvent -= OnMessageEvent;
                mPipeClient.OpenedEvent -= OnOpenedEvent;
                mPipeClient.ClosedEvent -= OnClosedEvent;
                mPipeClient.ErrorOccurredEvent -= OnErrorEvent;
                // Close also clears mHandshake, so a handshake still running will not open a
                // second pipe.
                Close();
            }

            // The pipes start connecting only once the handlers are attached.
            this.mPipeClient = new NamedPipeDuplexClient(mPipeName, this.Timeout * 1000, mEncoding, mLog);
            mPipeClient.DataReadEvent += OnMessageEvent;
            mPipeClient.OpenedEvent += OnOpenedEvent;
            mPipeClient.ClosedEvent += OnClosedEvent;
            mPipeClient.ErrorOccurredEvent += OnErrorEvent;
            mPipeClient.Start();
            return true;
        }

        /// <summary>
        /// Returns true once the handshake has started, not when the connection is made; the
        /// outcome arrives through the events. Example: project Dalveren, mode Prod,
        /// addModeInServerName true and suffix A give ProcessBrokerEx.Dalveren.Prod_A.
        /// </summary>
        public bool ConnectAsync(bool addModeInServerName = false, string addStringInServerName = "")
        {
            const string HANDSHAKE_SERVER_PIPE_NAME = Constant.NAME_MAIN_NAMED_PIPE;

            try
            {
                // A non-null client counts as connected, even while its pipe is still opening, and
                // so does a handshake still running.
                if (mPipeClient != null || mHandshake != null)
                {
                    mLog?.SetLogMessage("[ConnectAsync] already connected");
                    return true;
                }

                if (addModeInServerName)
                {
                    // Project and mode are required only when they become part of the name.
                    if (string.IsNullOrEmpty(this.mProject) || string.IsNullOrEmpty(this.mOpMode))
                    {
                        mLog?.SetLogMessage("[ConnectAsync] ProjectName, OpMode must set ( addModeInServerName = true )");
                        return false;
                    }
                }

                // 핸드셰이크 서버 Pipe명 설정
                string handshakeServerName = HANDSHAKE_SERVER_PIPE_NAME;
                if (addModeInServerName)
                {
                    // 프로젝트명과 구동모드 추가
                    handshakeServerName += "." + this.mProject + "." + this.mOpMode;
                }
                if (!string.IsNullOrEmpty(addStringInServerName))
                {
                    // 추가문자열 구분
                    handshakeServerName += "_" + addStringInServerName;
                }
                mLog?.SetLogMessage($"[ConnectAsync] handshakeServerName : {handshakeServerName} ");

                //#1 비동기 연결 시작
                mHandshake = new object();
                // The task is not awaited; its errors are reported from inside
                // ConnectAsyncInternal through OnError and OnClose.
                ConnectAsyncInternal(handshakeServerName, mHandshake).ConfigureAwait(false);

                return true;
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"[ConnectAsync][Exception] {ex.Message}");
                mLog?.SetLogMessage(ex.StackTrace ?? "");
                return false;
            }
        }

        /// <summary>
        /// Because the handshake runs through Task.Run, events raised from here may arrive on a
        /// thread other than the one that called ConnectAsync.
        /// </summary>
        private async Task ConnectAsyncInternal(string handshakeServerName, object handshake)
        {
            try
            {
                //#1. 비동기 handshake 수행
                string pipeName = await DoHandshakeAsync(handshakeServerName);
                // Closed or disposed while the handshake ran: no pipe is opened.
                if (handshake != mHandshake) return;
                // The token is cleared before any event is raised, so a handler that calls
                // ConnectAsync again is not told it is already connected.
                mHandshake = null;
                if (string.IsNullOrEmpty(pipeName))
                {
                    OnErrorEvent(this, "Fail to connect Handshake Server");
                    OnClosedEvent(this, ClosedReason.Error.ToString());
                    return;
                }

                //#2. 핸드셰이크 성공 후 실제 데이터 파이프 연결
                ConnectToPipe(pipeName);
            }
            catch (Exception ex)
            {
                // The token is cleared only if it still belongs to this attempt, so a newer
                // ConnectAsync is not undone.
                if (handshake == mHandshake) mHandshake = null;
                mLog?.SetLogMessage($"[ConnectAsyncInternal][Exception] {ex.Message}");
                mLog?.SetLogMessage(ex.StackTrace ?? "");
                OnErrorEvent(this, ex.Message);
                OnClosedEvent(this, ClosedReason.Error.ToString());
            }
        }

        /// <summary>
        /// Task.Run moves the blocking connect and read off the calling thread.
        /// </summary>
        private async Task<string> DoHandshakeAsync(string serverName)
        {
            NamedPipeSyncClient handshakeClient = new NamedPipeSyncClient(mEncoding, mLog);
            return await Task.Run(() => handshakeClient.Handshake(serverName, this.Timeout * 1000));
        }

        /// <summary>
        /// Unlike ConnectAsync, this replaces an existing client instead of returning early.
        /// </summary>
        public bool ConnectByPipeName(string pipeName)
        {
            try
            {
                return ConnectToPipe(pipeName);
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"[Connect][Exception] {ex.Message}");
                mLog?.SetLogMessage(ex.StackTrace ?? "");
                return false;
            }
        }

        /// <summary>
        /// Returns false when there is no client, when SendEvent reports failure, or on an
        /// exception; true only when SendEvent returns true.
        /// </summary>
        public bool SendAsync(string data)
        {
            try
            {
                mLog?.SetLogMessage($"[SendAsync] {data}");
                if (mPipeClient == null)
                {
                    mLog?.SetLogMessage("[SendAsync] client didn't connect");
                    return false;
                }
                bool bRet = mPipeClient.SendEvent(data);
                if (bRet)
                {
                    mLog?.SetLogMessage("[SendAsync] success to enqueue ");
                    return true;
                }
                else
                {
                    mLog?.SetLogMessage("[SendAsync] fail to send");
                    return false;
                }
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"[SendAsync][Exception] {ex.Message}");
                mLog?.SetLogMessage(ex.StackTrace ?? "");
                return false;
            }
        }

        /// <summary>
        /// Clearing mHandshake makes a running handshake end without opening a pipe. When nothing
        /// is open, this only logs.
        /// </summary>
        public void Close()
        {
            try
            {
                mLog?.SetLogMessage("[Close] ");
                mHandshake = null;

                if (mPipeClient != null)
                {
                    mPipeClient?.Close();

                    mPipeClient?.Dispose();
                    mPipeClient = null;
                }
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"[Close][Exception] {ex.Message}");
                mLog?.SetLogMessage(ex.StackTrace ?? "");
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Does the same cleanup as Close, but only on the first call; disposedValue turns later
        /// calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                mHandshake = null;
                if (mPipeClient != null)
                {
                    mPipeClient?.Close();

                    mPipeClient?.Dispose();
                    mPipeClient = null;
                }

                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
