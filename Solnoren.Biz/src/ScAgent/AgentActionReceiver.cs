/*
 * Accepts TCP connections on the given port on every local interface, reads one JSON-encoded
 * AgentAction from each connection, writes back the JSON form of its ActionType, and raises
 * ActionReceived with the decoded action. Start sets the running flag and runs ListenForClients on
 * a new thread, which starts the listener and hands each accepted client to its own thread. Stop
 * clears the flag and stops the listener, which makes the blocked accept throw so the loop ends.
 * ActionReceived handlers therefore run on per-client threads, not on the thread that called
 * Start.
 */
using Newtonsoft.Json;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.ScAgent.DTO;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Solnoren.Biz.ScAgent
{
    /// <summary>
    /// 에이전트 명령 수신기
    /// </summary>
    public class AgentActionReceiver
    {
        #region 멤버
        private int port;
        private TcpListener listener;
        private bool isRunning;
        private const int CHUNK_SIZE = 1024;
        #endregion 멤버

        #region 생성자
        public AgentActionReceiver(int port)
        {
            this.port = port;
            // The listener is only created here; it begins listening when ListenForClients calls
            // Start on the worker thread.
            this.listener = new TcpListener(IPAddress.Any, this.port);
            this.isRunning = false;
        }
        #endregion 생성자

        #region 메소드
        /// <summary>
        /// 에이전트 수신 스레드 실행
        /// </summary>
        public void Start()
        {
            var td = new Thread(ListenForClients);
            // Set before the thread starts so the accept loop sees true on its first check.
            isRunning = true;
            td.Start();
        }

        /// <summary>
        /// 에이전트 수신 스레드 종료
        /// </summary>
        public void Stop()
        {
            this.isRunning = false;
            // Stopping the listener makes a pending AcceptTcpClient throw; the cleared flag lets
            // the accept loop treat that exception as a normal exit.
            this.listener.Stop();
        }

        /// <summary>
        /// 에이전트 수신 스레드
        /// </summary>
        private void ListenForClients()
        {
            Exception _ex = null;
            try
            {
                this.listener.Start();
            }
            catch (SocketException ex)
            {
                _ex = ex;
            }
            catch (Exception ex)
            {
                _ex = ex;
            }
            finally
            {
                if (_ex != null)
                {
                    SCLog.Error(_ex);
                    // A failed listener start is fatal: the error is logged, the user is shown a
                    // message, and the process ends.
                    MessageBox.Show("통신 오류가 발생하였습니다. 수신기가 종료됩니다.", "통신오류 발생", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    System.Environment.Exit(0);
                }
            }

            while (this.isRunning)
            {
                TcpClient client;
                try
                {
                    // The exception filter swallows accept failures only after Stop; a failure
                    // while still running is not caught here and leaves the listening thread.
                    client = this.listener.AcceptTcpClient();
                }
                catch (Exception) when (!this.isRunning)
                {
                    break;
                }
                var clientThread = new Thread((object obj) =>
                {
                    try
                    {
                        // The client is read only when a handler is subscribed and the remote
                        // endpoint is an IP endpoint, since ReceiveAction casts it to IPEndPoint.
                        if (ActionReceived != null && (obj as TcpClient).Client.RemoteEndPoint is IPEndPoint)
                        {
                            var received = ReceiveAction(obj as TcpClient);
                            if (received != null)
                                ActionReceived(this, received);
                        }
                    }
                    catch (Exception ex)
                    {
                        SCLog.Error(ex);
                    }
                });
                clientThread.Start(client);
            }
        }

        private AgentAction ReceiveAction(TcpClient client)
        {
            AgentAction action = null;
            string message = string.Empty;

            using (client)
            {
                string ClientIP = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();

                SCLog.Debug($"Client IP: {ClientIP}");

                using (NetworkStream stream = client.GetStream())
                {
                    // Reads in 1024-byte chunks until a read returns nothing or returns fewer
                    // bytes than a full chunk; for example reads of 1024 then 476 bytes give two
                    // passes, while a read of exactly 1024 bytes waits for another read.
                    while (true)
                    {
                        byte[] receiveBuffer = new byte[CHUNK_SIZE];
                        var read = stream.Read(receiveBuffer, 0, receiveBuffer.Length);

                        if (read < 1)
                            break;

                        message += Encoding.UTF8.GetString(receiveBuffer, 0, read);

                        if (read < CHUNK_SIZE)
                            break;
                    }

                    // A null result from the deserializer returns null without writing a reply,
                    // and the caller then raises no event.
                    action = JsonConvert.DeserializeObject<AgentAction>(message);

                    if (action == null)
                        return null;

                    // The reply is only the serialized ActionType, which the sender tries to parse
                    // as a byte code.
                    var sendByte = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(action.ActionType));

                    //응답전달
                    stream.Write(sendByte, 0, sendByte.Length);
                }
            }

            return action;
        }

        #endregion 메소드

        /// <summary>
        /// 상호연동 명령 수신 이벤트
        /// </summary>
        public event EventHandler<AgentAction> ActionReceived;
    }
}
