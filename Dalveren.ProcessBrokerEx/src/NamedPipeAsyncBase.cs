/*
 * Holds the state shared by the pipe endpoints: name, direction, text encoding, read buffers, an
 * outgoing string queue with its wake-up event, and the current PipeState. The constructor maps
 * the two flags to a PipeDirection and uses UTF-8 when no encoding is given. Subclasses connect,
 * send and read, and call the Invoke methods to report results. Each Invoke method raises its
 * event on a new long-running task, so handlers run off the pipe's own threads and a slow handler
 * does not stall reading or sending.
 */
using Dalveren.Common;
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Dalveren.ProcessBrokerEx
{
    class StateChangedEventArgs : EventArgs
    {
        public PipeState BeforeState { get; set; }
        public PipeState State { get; set; }
        public string Reason { get; set; }

        public StateChangedEventArgs(PipeState beforePipeState, PipeState pipeState, string reason = "")
        {
            BeforeState = beforePipeState;
            State = pipeState;
            Reason = reason;
        }

        public override string ToString()
        {
            return string.Format("Code : {0} -> {1}, Reason : {2}", BeforeState, State, Reason);
        }
    }

    abstract class NamedPipeAsyncBase
    {
        protected string mPipeName = String.Empty;
        protected PipeDirection mPipeDirection;
        protected Encoding mEncoding;
        protected Thread mSendThread = null;
        protected Thread mConnectThread = null;

        /// <summary>
        /// Each asynchronous read fills at most these 10240 bytes; longer messages are gathered in
        /// bufReadCommandTotal across reads.
        /// </summary>
        protected byte[] bufReadCommand = new byte[10240];
        protected byte[] bufReadCommandTotal = null;

        protected ClsLogWriter mLog;

        protected ConcurrentQueue<string> mSendCommandQueue;
        /// <summary>
        /// Starts unsignalled. Send sets it after queuing a string and the send loop waits on it,
        /// so the loop sleeps while nothing is queued.
        /// </summary>
        protected ManualResetEvent mManualEvent = new ManualResetEvent(false);
        /// <summary>
        /// Changed only by InvokeStatusEvent; the duplex owner reads it to check whether a pipe has
        /// finished connecting.
        /// </summary>
        public PipeState mPipeState { get; private set; }

        public event EventHandler<object> ReadDataEvent;
        public event EventHandler<StateChangedEventArgs> StateChangedEvent;
        public event EventHandler<string> ErrorOccurredEvent;


        internal NamedPipeAsyncBase(string pipename, bool useIn, bool useOut, Encoding encoding, ClsLogWriter log)
        {
            mLog = log;

            mPipeName = pipename;

            if (useIn == true && useOut == true)
            {
                mPipeDirection = PipeDirection.InOut;
            }
            else if (useIn == true)
            {
                mPipeDirection = PipeDirection.In;
            }
            else if (useOut == true)
            {
                mPipeDirection = PipeDirection.Out;
            }
            else
            {
                // With neither flag set, the pipe still opens in both directions.
                mPipeDirection = PipeDirection.InOut;
            }

            if (encoding == null)
            {
                mEncoding = Encoding.UTF8;
            }
            else
            {
                mEncoding = encoding;
            }


            mSendCommandQueue = new ConcurrentQueue<string>();
        }

        internal abstract bool Send(string data);
        internal abstract void Close();

        protected void LogWrite(string log)
        {
            if (mLog != null)
                mLog.SetLogMessage("[" + mPipeName + "] " + log);
        }

        /// <summary>
        /// These defaults only log, so a subclass that relies on one of these callbacks has to
        /// override it.
        /// </summary>
        protected virtual void WaitForConnectionCommand(IAsyncResult result)
        {
            LogWrite("<E> Call NotImplementedMethod ");
        }

        protected virtual void RunPipeCommandSend()
        {
            LogWrite("<E> Call NotImplementedMethod ");
        }

        protected virtual void EndWriteCallbackCommand(IAsyncResult iar)
        {
            LogWrite("<E> Call NotImplementedMethod ");
        }

        protected virtual void EndReadCallBackCommand(IAsyncResult result)
        {
            LogWrite("<E> Call NotImplementedMethod ");
        }

        protected virtual void InvokeDataEvent(object readData)
        {
            LogWrite("<I> InvokeDataEvent");
            try
            {
                Task.Factory.StartNew(() =>
                {
                    ReadDataEvent?.Invoke(this, readData);
                }, TaskCreationOptions.LongRunning);
            }

            catch (Exception ex)
            {
                LogWrite("<E> [" + MethodBase.GetCurrentMethod().Name + "] Exception : " + ex.Message);
                LogWrite(ex.StackTrace ?? "");
            }
        }

        protected virtual void InvokeStatusEvent(PipeState state, string reason = "")
        {
            LogWrite(string.Format("[InvokeStatusEvent] {0} -> {1} , {2}", mPipeState, state, reason));

            // The old state is captured and mPipeState is updated before the task is queued.
            // Readers see the new state at once, and the handler still gets the correct
            // before/after pair even if a later change is raised first.
            PipeState beforeState = mPipeState;

            mPipeState = state;
            try
            {
                Task.Factory.StartNew(() =>
                {
                    StateChangedEvent?.Invoke(this, new StateChangedEventArgs(beforeState, state, reason));
                }, TaskCreationOptions.LongRunning);
            }
            catch (Exception ex)
            {
                LogWrite("<E> [" + MethodBase.GetCurrentMethod().Name + "] Exception : " + ex.Message);
                LogWrite(ex.StackTrace ?? "");
            }
        }

        /// <summary>
        /// Handlers receive only the message text; the pipe state is left as it is.
        /// </summary>
        protected virtual void InvokeErrorEvent(string errorMessage)
        {
            LogWrite("[InvokeErrorEvent] " + errorMessage);
            Task.Factory.StartNew(() =>
            {
                ErrorOccurredEvent?.Invoke(this, errorMessage);
            }, TaskCreationOptions.LongRunning);
        }
    }
}
