/*
 * Ties a command pipe and an event pipe into one connection that opens and closes as a pair. Each
 * pipe's state handler sets its bit in mOpenEventFlags or mCloseEventFlags. A handler that finds
 * only one bit set blocks for up to 3000 ms on a shared event. The handler that finds both bits
 * set clears them, sets the event and raises PipeConnect or PipeClose once through the subclass. A
 * Disconnected or Error state on either pipe calls SelfClose, which closes both pipes, and their
 * Closed states then complete the close the same way. Subclasses supply the public events and
 * sending.
 */
using Dalveren.Common;
using System;
using System.Threading;

namespace Dalveren.ProcessBrokerEx
{
    abstract class NamedPipeDuplexBase
    {
        protected string mPipeName = string.Empty;

        /// <summary>
        /// These events are static, so every duplex instance in the process shares them. Setting
        /// one for one pipe pair also releases waiters of another. Each is reset when the first
        /// pipe of a pair starts waiting on it.
        /// </summary>
        protected static ManualResetEvent mManualOpenEvent = new ManualResetEvent(false);
        protected static ManualResetEvent mManualCloseEvent = new ManualResetEvent(false);

        // Event를 열거나 닫을 때 사용하는 값, command와 event 모두 연결이 완료되어야 2개의 값이 설정됨
        protected NamedPipeType mOpenEventFlags;
        protected NamedPipeType mCloseEventFlags;

        protected NamedPipeAsyncBase mCommandPipe;
        protected NamedPipeAsyncBase mEventPipe;
        protected ClsLogWriter mLog;

        /// <summary>
        /// Holds the first reason recorded by SelfClose; the subclass reports it when PipeClose is
        /// raised.
        /// </summary>
        protected ClosedReason mCloseReason = ClosedReason.None;

        protected NamedPipeDuplexBase()
        {
        }

        /// <summary>
        /// Runs on the task the pipe uses to raise state changes, so blocking in WaitOpenEvent or
        /// WaitCloseEvent holds that task and not the pipe's read or connect thread.
        /// </summary>
        protected void OnBaseEventPipeStateChangedEvent(object sender, StateChangedEventArgs e)
        {
            LogWrite("[Event] OnEventPipeStatusEvent");
            if (e.State == PipeState.Connected)
            {
                mOpenEventFlags |= NamedPipeType.Event;
                CheckOpenEvent();
            }
            else if (e.State == PipeState.Closed)
            {
                mCloseEventFlags |= NamedPipeType.Event;
                CheckCloseEvent();
            }
            else if (e.State == PipeState.Disconnected)
            {
                SelfClose(ClosedReason.PipeDisconncted);
            }
            else if (e.State == PipeState.Error)
            {
                SelfClose(ClosedReason.Error);
            }
        }

        protected void OnBaseCommandPipeStateChangedEvent(object sender, StateChangedEventArgs e)
        {
            LogWrite("[Event] OnCommandPipeStateChangedEvent");
            if (e.State == PipeState.Connected)
            {
                mOpenEventFlags |= NamedPipeType.Command;
                CheckOpenEvent();
            }
            else if (e.State == PipeState.Closed)
            {
                mCloseEventFlags |= NamedPipeType.Command;
                CheckCloseEvent();
            }
            else if (e.State == PipeState.Disconnected)
            {
                SelfClose(ClosedReason.PipeDisconncted);
            }
            else if (e.State == PipeState.Error)
            {
                // Only the command pipe passes an Error state's reason to the error event before
                // closing; the event pipe just closes.
                InvokeErrorEvent(e.Reason);
                SelfClose(ClosedReason.Error);
            }
        }

        protected void OnBaseDataReadEvent(object sender, object e)
        {
            LogWrite("[Event] OnDataReadEvent");
            InvokeDataEvent(e);
        }

        protected void OnBaseErrorOccurredEvent(object sender, string e)
        {
            LogWrite("[Event] OnErrorOccurredEvent");
            InvokeErrorEvent(e);
        }

        protected void CheckOpenEvent()
        {
            LogWrite(string.Format("[CheckOpenEvent] mOpenEventFlags : {0}", mOpenEventFlags));

            NamedPipeType checkValue = (NamedPipeType.Command | NamedPipeType.Event);
            // Trace: the command pipe connects first, the flags become Command, the check fails
            // and that handler waits. The event pipe then connects, the flags become
            // Command|Event, they reset to None, and the Set releases the waiting handler, so
            // PipeConnect is raised once.
            if ((mOpenEventFlags & checkValue) == checkValue)
            {
                // Open 이벤트 체크하는 값 초기화
                mOpenEventFlags = NamedPipeType.None;
                mManualOpenEvent.Set();

                InvokeStatusEvent(StatusCode.PipeConnect, mPipeName + " connected");
            }
            else
            {
                mManualOpenEvent.Reset();
                WaitOpenEvent();
            }
        }
        protected void CheckCloseEvent()
        {
            LogWrite(string.Format("[CheckCloseEvent] mCloseEventFlags : {0}", mCloseEventFlags));

            NamedPipeType checkValue = (NamedPipeType.Command | NamedPipeType.Event);
            if ((mCloseEventFlags & checkValue) == checkValue)
            {
                // close 이벤트 체크하는 값 초기화
                mCloseEventFlags = NamedPipeType.None;
                mManualCloseEvent.Set();

                InvokeStatusEvent(StatusCode.PipeClose, mPipeName + " closed");
            }
            else
            {
                mManualCloseEvent.Reset();
                WaitCloseEvent();
            }
        }

        internal void SelfClose(ClosedReason reason)
        {
            LogWrite(string.Format("[SelfClose] Close - {0}", reason));
            // Only the first reason is kept, so a Disconnected that arrives after an Error leaves
            // Error in place.
            if (mCloseReason == ClosedReason.None)
                mCloseReason = reason;

            if (mCommandPipe != null)
            {
                // Close on an async pipe raises its Closed state, which drives CheckCloseEvent.
                // The fields are then nulled so that later SendEvent calls and the wait fallbacks
                // skip these pipes.
                mCommandPipe.Close();
                mCommandPipe = null;
            }

            if (mEventPipe != null)
            {
                mEventPipe.Close();
                mEventPipe = null;
            }
        }

        protected void WaitOpenEvent()
        {
            try
            {
                // Waits up to 3000 ms for the other pipe; on timeout or exception the fallback
                // below runs.
                if (mManualOpenEvent.WaitOne(3000))
                {
                    LogWrite("[WaitOpenEvent] recv event");
                    return;
                }
                else
                {
                    LogWrite("[WaitOpenEvent] timeout");
                }
            }
            catch (Exception ex)
            {
                LogWrite("[WaitOpenEvent] Exception : " + ex.Message);
            }

            // These lines tolerate pipes that SelfClose has already nulled.
            LogWrite(string.Format("[WaitOpenEvent] mCommandPipe.mPipeState : {0}", mCommandPipe?.mPipeState));
            LogWrite(string.Format("[WaitOpenEvent] mEventPipe.mPipeState : {0}", mEventPipe?.mPipeState));
            // After a timeout, if either pipe is missing or not Connected, both are closed, which
            // turns a half-open pair into a close.
            if (mCommandPipe?.mPipeState != PipeState.Connected || mEventPipe?.mPipeState != PipeState.Connected)
            {
                mCommandPipe?.Close();
                mEventPipe?.Close();
            }
        }
        protected void WaitCloseEvent()
        {
            try
            {
                if (mManualCloseEvent.WaitOne(3000))
                {
                    LogWrite("[WaitCloseEvent] Recv event");
                    return;
                }
                else
                {
                    LogWrite("[WaitCloseEvent] time out");
                }
            }
            catch (Exception ex)
            {
                LogWrite("[WaitCloseEvent] Exception : " + ex.Message);
            }

            // On timeout both pipes are closed again, whatever their state.
            mCommandPipe?.Close();
            mEventPipe?.Close();
        }

        protected virtual void LogWrite(string log)
        {
            if (mLog != null)
                mLog.SetLogMessage("[NamedPipeDuplex] " + log);
        }

        /// <summary>
        /// The subclass maps PipeConnect and PipeClose to its own events.
        /// </summary>
        protected abstract void InvokeStatusEvent(StatusCode code, string status = "", string data = "");

        protected abstract void InvokeDataEvent(object eventData);

        protected abstract void InvokeErrorEvent(string errorMessage);

        public abstract bool SendEvent(string eventData);
    }
}
