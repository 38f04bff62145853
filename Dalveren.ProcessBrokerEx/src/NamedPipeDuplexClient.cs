/*
 * Presents a client-side command pipe and event pipe as one connection with opened, closed, data
 * and error events. The constructor builds an InOut command pipe named pipeName and a write-only
 * event pipe named pipeName + "_Event", and attaches the base handlers to them. Start then begins
 * both connects after the handlers are attached. Incoming strings arrive only on the command pipe,
 * and outgoing strings leave only on the event pipe through SendEvent. The owner's handlers are
 * called directly from the base handlers, on the tasks the pipes use to raise their events.
 */
using System;
using System.Text;
using Dalveren.Common;

namespace Dalveren.ProcessBrokerEx
{
    class NamedPipeDuplexClient : NamedPipeDuplexBase, IDisposable
    {
        private bool disposedValue = false;

        public event EventHandler OpenedEvent;
        public event EventHandler<string> ClosedEvent;
        public event EventHandler<string> DataReadEvent;
        public event EventHandler<string> ErrorOccurredEvent;

        public NamedPipeDuplexClient(string pipeName, int timeout, Encoding encoding, ClsLogWriter log)
        {
            mLog = log;
            mPipeName = pipeName;
            mCommandPipe = new NamedPipeAsyncClient(pipeName, true, true, timeout, encoding , log);
            mCommandPipe.ReadDataEvent += OnBaseDataReadEvent;
            mCommandPipe.StateChangedEvent += OnBaseCommandPipeStateChangedEvent;
            mCommandPipe.ErrorOccurredEvent += OnBaseErrorOccurredEvent;

            // The event pipe is opened for writing only, so no data handler is attached to it.
            mEventPipe = new NamedPipeAsyncClient(pipeName + "_Event", false, true, timeout, encoding, log);
            mEventPipe.StateChangedEvent += OnBaseEventPipeStateChangedEvent;
            mEventPipe.ErrorOccurredEvent += OnBaseErrorOccurredEvent;
        }

        public void Start()
        {
            (mCommandPipe as NamedPipeAsyncClient)?.Start();
            (mEventPipe as NamedPipeAsyncClient)?.Start();
        }

        protected override void LogWrite(string log)
        {
            if(mLog != null)
                mLog.SetLogMessage("[NamedPipeDuplexClient] " + log);
        }

        protected override void InvokeStatusEvent(StatusCode code, string status = "", string data = "")
        {
            try 
            {
                LogWrite(string.Format("[InvokeStatusEvent] code {0}, status : {1}",code, status));
                if (code == StatusCode.PipeConnect)
                {
                    OpenedEvent?.Invoke(this, null);
                }
                else if (code == StatusCode.PipeClose)
                {
                    // The recorded reason is reported as its enum name and then cleared, so the
                    // next connection starts from None.
                    ClosedEvent?.Invoke(this, mCloseReason.ToString());
                    mCloseReason = ClosedReason.None;
                }
            }
            catch (Exception ex)
            {
                LogWrite("<E> [" + System.Reflection.MethodBase.GetCurrentMethod().Name + "] Exception : " + ex.Message);
                LogWrite(ex.StackTrace ?? "");
            }
        }

        protected override void InvokeDataEvent(object eventData)
        {
            try
            {
                LogWrite(string.Format("[InvokeStatusEvent] {0}", eventData));
                // eventData arrives from the command pipe as a string; a null value would throw
                // here and only be logged.
                DataReadEvent?.Invoke(this, eventData.ToString());
            }
            catch (Exception ex)
            {
                LogWrite("<E> [" + System.Reflection.MethodBase.GetCurrentMethod().Name + "] Exception : " + ex.Message);
                LogWrite(ex.StackTrace ?? "");
            }
        }

        protected override void InvokeErrorEvent(string errorMessage)
        {
            try
            {
                LogWrite("[InvokeErrorEvent] " + errorMessage);
                ErrorOccurredEvent?.Invoke(this, errorMessage);
            }
            catch (Exception ex)
            {
                LogWrite("<E> [" + System.Reflection.MethodBase.GetCurrentMethod().Name + "] Exception : " + ex.Message);
                LogWrite(ex.StackTrace ?? "");
            }
        }

        public override bool SendEvent(string eventData)
        {
            try 
            {
                if (mEventPipe == null)
                {
                    LogWrite("[SendEvent] " + mPipeName + " NamePipeEvent didn't disconnect");

                    return false;
                }

                // true means only that the string was queued on the event pipe, not that it was
                // written.
                return mEventPipe.Send(eventData);
            }
            catch(Exception ex)
            {
                LogWrite("<E> [" + System.Reflection.MethodBase.GetCurrentMethod().Name + "] Exception : " + ex.Message);
                LogWrite(ex.StackTrace ?? "");
                return false;
            }
        }

        public void Close()
        {
            // Set before closing so that the ClosedEvent raised from the pipes' Closed states
            // reports UserClose, replacing any reason SelfClose recorded.
            mCloseReason = ClosedReason.UserClose;
            if (mCommandPipe != null)
            {
                (mCommandPipe as NamedPipeAsyncClient)?.Close();
                (mCommandPipe as NamedPipeAsyncClient)?.Dispose();
                // Dispose after Close finds the pipe disconnected and does not close it a second
                // time; nulling the field stops SendEvent and SelfClose from using it.
                mCommandPipe = null;
            }

            if (mEventPipe != null)
            {
                (mEventPipe as NamedPipeAsyncClient)?.Close();
                (mEventPipe as NamedPipeAsyncClient)?.Dispose();
                mEventPipe = null;
            }
        }

        #region | IDisposable Support |
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Unlike Close, this records no reason and keeps the fields. Disposing a
                // still-connected pipe closes it, so ClosedEvent can then report None.
                if (mCommandPipe != null)
                {
                    (mCommandPipe as NamedPipeAsyncClient)?.Dispose();
                }
                
                if (mEventPipe != null)
                {
                    (mEventPipe as NamedPipeAsyncClient)?.Dispose();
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
