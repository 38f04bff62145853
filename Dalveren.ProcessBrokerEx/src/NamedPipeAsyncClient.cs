/*
 * Connects as a client to a named pipe on the local machine and exchanges strings with the server
 * without blocking callers. The constructor prepares a connect thread, and Start runs it. That
 * thread connects within the timeout, starts a send thread if the pipe can write, posts the first
 * read if it can read, and reports Connected, or reports Error if no connection was made. Send
 * only queues a string and wakes the send thread, which begins the asynchronous writes. Each
 * completed read joins message fragments, passes whole messages to the data event and posts the
 * next read; a zero-byte read or a failure reports Disconnected.
 */
using System;
using System.IO.Pipes;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Threading;
using Dalveren.Common;

namespace Dalveren.ProcessBrokerEx
{
    class NamedPipeAsyncClient : NamedPipeAsyncBase, IDisposable
    {
        NamedPipeClientStream mPipeClient = null;
        /// <summary>
        /// Always set by the constructor and passed to Connect in milliseconds.
        /// </summary>
        private int mTimeout = -1;

        internal NamedPipeAsyncClient(string pipename, bool useIn, bool useOut, int timeout, Encoding encoding, ClsLogWriter log) : base(pipename, useIn, useOut, encoding, log)
        {
            LogWrite("------------------------------------------------------------------");
            LogWrite(string.Format("NamedPipeAsyncClient Start [{0}][{1}]", mPipeName, mPipeDirection));
            LogWrite("------------------------------------------------------------------");
            // https://msdn.microsoft.com/ko-kr/library/System.IO.Pipes.NamedPipeServerStream.NumberOfServerInstances(v=vs.110).aspx
            // https://msdn.microsoft.com/ko-KR/library/System.IO.Pipes.PipeOptions.aspx

            mTimeout = timeout;

            // Connecting runs on its own thread so that Start returns at once, even with
            // a timeout of -1, which waits indefinitely.
            mConnectThread = new Thread(RunPipeCommandConnect);
            mConnectThread.SetApartmentState(ApartmentState.MTA);
            // As a background thread, a connect still waiting with timeout -1 does not keep the
            // process alive.
            mConnectThread.IsBackground = true;
        }

        /// <summary>
        /// Starts connecting. Called once the owner has attached its handlers, so that no state
        /// change is raised before anyone listens.
        /// </summary>
        internal void Start()
        {
            mConnectThread.Start();
        }

        private void RunPipeCommandConnect()
        {
            LogWrite("<I> RunPipeCommandConnect Start");

            try
            {
                // "." addresses the local machine, and PipeOptions.Asynchronous opens the stream
                // for the BeginRead and BeginWrite calls used later.
                mPipeClient = new NamedPipeClientStream(".", mPipeName, mPipeDirection, PipeOptions.Asynchronous);
                // Connecting is reported before Connect blocks, so listeners learn of the attempt
                // while it is still waiting.
                InvokeStatusEvent(PipeState.Connecting, "Pipe is connecting");

                LogWrite(string.Format("<I> Command Client wait for connect ( timeout : {0}", mTimeout));

                try
                {
                    mPipeClient.Connect(mTimeout);
                    LogWrite("<I> Client connected");
                }
                catch (TimeoutException)
                {
                    LogWrite("<I> failed to connect - timeout");
                }
                catch (Exception ex)
                {
                    LogWrite("<I> failed to connect - " + ex.Message);
                }


                // Connect failures are caught above and only logged, so whether the pipe is
                // connected at this point decides between Connected and Error.
                if (mPipeClient.IsConnected)
                {
                    if (mPipeDirection == PipeDirection.InOut || mPipeDirection == PipeDirection.Out)
                    {
                        // The send thread is started only for directions that can write.
                        mSendThread = new Thread(RunPipeCommandSend);
                        mSendThread.SetApartmentState(ApartmentState.STA);
                        mSendThread.IsBackground = true;
                        mSendThread.Start();
                    }

                    if (mPipeDirection == PipeDirection.InOut && Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        LogWrite("<I> Command Client set PipeTransmissionMode.Message");
                        // Message read mode is set only for InOut pipes on Windows, so IsMessageComplete is
                        // only consulted for them.
                        mPipeClient.ReadMode = PipeTransmissionMode.Message;
                    }

                    if (mPipeDirection == PipeDirection.InOut || mPipeDirection == PipeDirection.In)
                    {
                        LogWrite("<I> Command Client BeginRead");
                        // This first read starts the chain: every later read is posted from
                        // EndReadCallBackCommand, so at most one read is pending.
                        mPipeClient.BeginRead(bufReadCommand, 0, bufReadCommand.Length, EndReadCallBackCommand, mPipeClient);
                    }

                    // Connected is raised only after the send thread and first read are set up, so
                    // a handler may send at once or expect data.
                    InvokeStatusEvent(PipeState.Connected, "Pipe connected");
                }
                else
                {
                    InvokeStatusEvent(PipeState.Error, "Failed to connect");
                }

            }

            catch (Exception ex)
            {
                LogWrite("Exception [" + ex.Message + "], " + MethodBase.GetCurrentMethod().Name);
            }
            LogWrite("<I> RunPipeCommandConnect End");
        }

        protected override void RunPipeCommandSend()
        {
            LogWrite("<I> RunPipeCommandSend Start");

            while (true)
            {
                try
                {
                    mManualEvent.WaitOne();
                    // The event is reset after waking, and every item waiting is sent, in order, so
                    // sends that land before the reset are not left in the queue.
                    mManualEvent.Reset();

                    // The loop ends only when a wake-up finds the pipe missing or disconnected.
                    // Any exception is logged and reported through the error event, and waiting
                    // then resumes.
                    if (mPipeClient == null)
                    {
                        LogWrite("<D> RunPipeCommandSend Stop - NamedPipeServer is null");
                        break;
                    }

                    if (!mPipeClient.IsConnected)
                    {
                        LogWrite("<D> RunPipeCommandSend Stop - NamedPipeServer didn't connect");
                        break;
                    }

                    string sendData;

                    // Each string is encoded with mEncoding and its write is started without
                    // waiting for the previous one to finish, so several writes may be
                    // outstanding.
                    while (mSendCommandQueue.Count > 0 && mSendCommandQueue.TryDequeue(out sendData))
                    {
                        LogWrite("RunPipeCommandSend - mResponseQueueClient Dequeue");
                        if (string.IsNullOrEmpty(sendData))
                        {
                            LogWrite("<I> Data is null");
                            continue;
                        }

                        var sendBytes = mEncoding.GetBytes(sendData);

                        LogWrite(string.Format("RunPipeCommandSend - BeginWrite Before [{0}]", sendBytes));
                        mPipeClient.BeginWrite(sendBytes, 0, sendBytes.Length, EndWriteCallbackCommand, null);

                        LogWrite("RunPipeCommandSend - BeginWrite After");
                    }
                }
                catch (System.IO.IOException ex)
                {
                    LogWrite("IOException : [" + ex.Message + "], " + MethodBase.GetCurrentMethod().Name);
                    LogWrite(ex.StackTrace ?? "");

                    InvokeErrorEvent(ex.Message);
                }
                catch (Exception ex)
                {
                    LogWrite("Exception : [" + ex.Message + "], " + MethodBase.GetCurrentMethod().Name);
                    LogWrite(ex.StackTrace ?? "");
                    InvokeErrorEvent(ex.Message);
                }
            }

            LogWrite("<I> RunPipeCommandSend End");
        }

        protected override void EndWriteCallbackCommand(IAsyncResult iar)
        {
            LogWrite("<I> EndWriteCallbackCommand");
            // Write 완료 콜백
            try
            {
                // If the pipe has gone, the write is not ended and nothing is reported. Failures
                // here are only logged and raise no error event.
                if (mPipeClient != null && mPipeClient.IsConnected)
                {
                    mPipeClient.EndWrite(iar);
                    mPipeClient.Flush();
                }
            }
            catch (Exception ex)
            {
                LogWrite("Exception : [" + ex.Message + "], " + MethodBase.GetCurrentMethod().Name);
                LogWrite(ex.StackTrace ?? "");
            }
        }

        protected override void EndReadCallBackCommand(IAsyncResult result)
        {
            LogWrite("<I> EndReadCallBackCommand");
            // Becomes true only when the pipe is connected. It ends false on a zero-byte read, a
            // disconnected pipe or an exception, and in those cases Disconnected is raised at the
            // end.
            bool isConnectedCommand = false;

            try
            {
                if (mPipeClient != null && mPipeClient.IsConnected)
                {
                    isConnectedCommand = true;

                    int bytesReceived = mPipeClient.EndRead(result);
                    LogWrite(string.Format("<Debug> ReadBytes [{0}]", bytesReceived));

                    // NamedPipeStream의 Diconnected 신호 처리가 느린 관계로 ReadBytes가 0인 형태로 들어오기도 함
                    if (bytesReceived > 0)
                    {
                        bool isMessageIncomplete = false;

                        // Trace in message mode with the 10240-byte buffer: a 25000-byte message
                        // arrives as reads of 10240, 10240 and 4520 bytes. The first two report
                        // IsMessageComplete false and are appended to bufReadCommandTotal; the
                        // third completes the message, and all 25000 bytes are decoded together.
                        if (mPipeDirection == PipeDirection.InOut && Environment.OSVersion.Platform == PlatformID.Win32NT)
                        {
                            LogWrite(string.Format("<D> IsMessageComplete [{0}]", mPipeClient.IsMessageComplete));
                            if (!mPipeClient.IsMessageComplete)
                            {
                                isMessageIncomplete = true;
                            }
                        }

                        // Outside message mode isMessageIncomplete stays false, so each read that
                        // reports completion is decoded on its own.
                        if (isMessageIncomplete || !result.IsCompleted)
                        {
                            if (bufReadCommandTotal == null)
                            {
                                bufReadCommandTotal = new byte[bytesReceived];
                                Array.Copy(bufReadCommand, bufReadCommandTotal, bytesReceived);
                            }
                            else
                            {
                                int offset = bufReadCommandTotal.Length;
                                Array.Resize(ref bufReadCommandTotal, bufReadCommandTotal.Length + bytesReceived);
                                Array.Copy(bufReadCommand, 0, bufReadCommandTotal, offset, bytesReceived);
                            }
                        }
                        else
                        {
                            if (bufReadCommandTotal == null)
                            {
                                bufReadCommandTotal = new byte[bytesReceived];
                                Array.Copy(bufReadCommand, bufReadCommandTotal, bytesReceived);
                            }
                            else
                            {
                                int offset = bufReadCommandTotal.Length;
                                Array.Resize(ref bufReadCommandTotal, bufReadCommandTotal.Length + bytesReceived);
                                Array.Copy(bufReadCommand, 0, bufReadCommandTotal, offset, bytesReceived);
                            }

                            // When fragments were gathered, decoding the whole array keeps any
                            // multi-byte character split between reads intact.
                            string data = mEncoding.GetString(bufReadCommandTotal, 0, bufReadCommandTotal.Length);

                            LogWrite("<I> readData : " + data);
                            // The data event is raised on its own task, so this callback goes
                            // straight on to post the next read.
                            InvokeDataEvent(data);

                            Array.Clear(bufReadCommandTotal, 0, bufReadCommandTotal.Length);
                            // Resetting to null makes the next fragment start a fresh array.
                            bufReadCommandTotal = null;
                        }

                        if (mPipeClient != null && mPipeClient.IsConnected)
                        {
                            // The next read is posted only while still connected. The shared
                            // buffer is cleared first, though only the bytesReceived bytes are
                            // ever copied out of it.
                            Array.Clear(bufReadCommand, 0, bufReadCommand.Length);
                            mPipeClient.BeginRead(bufReadCommand, 0, bufReadCommand.Length, EndReadCallBackCommand, mPipeClient);
                        }
                    }
                    else
                    {
                        isConnectedCommand = false;
                        LogWrite(string.Format("<D> EndReadCallBackCommand Set IsConnectedCommand : {0} -" + "no bytes were read", isConnectedCommand));
                    }

                }
                else
                {
                    isConnectedCommand = false;
                    LogWrite(string.Format("<D> EndReadCallBackCommand Set IsConnectedCommand : {0} - namedPipeServer didn't connect", isConnectedCommand));
                }
            }

            catch (Exception ex)
            {
                LogWrite("Exception : [" + ex.Message + "], " + MethodBase.GetCurrentMethod().Name);
                LogWrite(ex.StackTrace ?? "");
                isConnectedCommand = false;
                LogWrite(string.Format("<D> EndReadCallBackCommand Set IsConnectedCommand : {0} - exception", isConnectedCommand));
            }

            if (!isConnectedCommand)
            {
                LogWrite("<Debug> DisconnectFireEvent");
                InvokeStatusEvent(PipeState.Disconnected, "Pipe disconncted");
            }
        }

        /// <summary>
        /// A true result means only that the string was queued. The write happens later on the send
        /// thread, and failures in starting it surface through ErrorOccurredEvent.
        /// </summary>
        internal override bool Send(string message)
        {
            LogWrite("[SendCommand]");

            if (string.IsNullOrEmpty(message))
            {
                LogWrite("[SendCommand] Invalid Parameter Error");
                return false;
            }

            if (mPipeClient == null || !mPipeClient.IsConnected)
            {
                LogWrite("[SendCommand] named pipe disconncted");
                return false;
            }

            if (mSendCommandQueue == null)
            {
                LogWrite("[SendCommand] named pipe queue didn't create");
                return false;
            }

            try
            {
                mSendCommandQueue.Enqueue(message);
                mManualEvent.Set();
            }
            catch (Exception ex)
            {
                LogWrite("[Exception] " + ex.Message);
                LogWrite(ex.StackTrace ?? "");

                return false;
            }


            return true;
        }

        internal override void Close()
        {
            LogWrite("[Close] ");
            if (mPipeClient != null)
            {
                // Closed is raised on every call while the stream object exists, even if the pipe
                // never connected or was already closed; the duplex owner relies on this state to
                // finish its close.
                mPipeClient.Close();
                InvokeStatusEvent(PipeState.Closed, "Pipe is closed");
            }
        }

        #region | IDisposable Support |
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                LogWrite("<I> Dispose [" + mPipeName + "]");
                if (disposing)
                {
                    if (mPipeClient != null)
                    {
                        // Close runs only for a connected pipe, so disposing a pipe that never
                        // connected raises no Closed state.
                        if (mPipeClient.IsConnected)
                        {
                            Close();
                        }
                        mPipeClient.Dispose();
                    }
                }
                // disposedValue makes any further Dispose call do nothing.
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
