/*
 * Sends one AgentAction to each agent named by the flags in its ActionTarget and collects each
 * agent's reply. SendAsync looks up each target's address in the INI file through
 * ActionIpAddressDac, records an AgentActionResults entry in action.Results, opens a TcpClient,
 * and starts SendMessageAsync, which connects, writes the action as JSON, reads one reply and
 * stores the reply or an error text in that entry's Message. Clients are kept in a shared list so
 * the next SendAsync call, CloseClients or Dispose can dispose them; each SendAsync call first
 * disposes the clients of the previous call.
 */
using Newtonsoft.Json;
using Solnoren.Dac.ScAgent;
using Solnoren.Framework.Common.Extensions;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.ScAgent.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Solnoren.Biz.ScAgent
{
    /// <summary>
    /// 에이전트 명령 송신기
    /// </summary>
    public class AgentActionSender : IDisposable
    {
        #region 멤버
        private string _iniPath;
        private List<TcpClient> _connectedClients = new List<TcpClient>();
        private bool disposed;
        #endregion 멤버

        #region 생성자
        /// <summary>
        /// 명령 송신기 생성
        /// </summary>
        /// <param name="iniPath">에이전트 IP 주소 INI 파일의 경로</param>
        public AgentActionSender(string iniPath)
        {
            _iniPath = iniPath;
        }
        #endregion 생성자

        #region 메소드
        public Task<string[]> SendAsync(AgentAction action)
        {
            CloseClients(); //이전 연결 정리
            List<Task<string>> sends = new List<Task<string>>();
            List<AgentActionResults> resList = new List<AgentActionResults>();
            // Results is attached before any send starts, so entries exist at once and each
            // Message is filled as its send completes.
            action.Results = resList;

            var dac = new ActionIpAddressDac(_iniPath);

            foreach (Solnoren.Framework.Model.ScAgent.Enum.ActionTarget target in action.ActionTarget.GetFlags())
            {
                // The None flag is skipped, as are targets with no address entry or a blank
                // address, which therefore get no result entry.
                if (target != Solnoren.Framework.Model.ScAgent.Enum.ActionTarget.None)
                {
                    var ipAddres = dac.Read(target);
                    if (ipAddres != null && !string.IsNullOrWhiteSpace(ipAddres.IpAddress))
                    {
                        var res = new AgentActionResults()
                        {
                            ActionType = action.ActionType,
                            ActionTarget = target
                        };
                        resList.Add(res);
                        var client = new TcpClient();
                        // Timeouts are in milliseconds and govern the blocking Write and Read in
                        // SendMessageAsync: 3 seconds to write, 5 seconds to read.
                        client.Client.SendTimeout = 3000;  //쓰기시간
                        client.Client.ReceiveTimeout = 5000;  //읽기 시간
                        _connectedClients.Add(client);
                        // IPAddress.Parse and int.Parse run synchronously here, so a malformed
                        // address or port number throws from SendAsync itself rather than from the
                        // returned task.
                        sends.Add(this.SendMessageAsync(client, IPAddress.Parse(ipAddres.IpAddress), int.Parse(AgentIpAddress.PortNo), action, res));
                    }
                }
            }

            // The returned array holds the replies in the order targets were enumerated, matching
            // the order of entries in action.Results.
            return Task.WhenAll(sends);
        }

        /// <summary>
        /// 비동기적으로 서버에 메시지를 송신하고 응답 받은 결과를 출력하는 메소드
        /// 연결에러: connection error, 기타에러: unknown error
        /// </summary>
        public async Task<string> SendMessageAsync(TcpClient client, IPAddress ipAddress, int port, object message, AgentActionResults results)
        {
            // A null reply means the connect step succeeded; any non-null value set while
            // connecting skips the send and becomes the result.
            string reply = null;

            try
            {
                await client.ConnectAsync(ipAddress, port);
            }
            catch (SocketException ex) //브로드캐스트에서 host name을 찾을 수 없는 오류
            {
                SCLog.Error(ex);
                reply = "connection error";
            }
            catch (Exception ex)
            {
                SCLog.Error(ex);
                reply = "unknown error";
            }

            if (reply == null)
            {
                // A connect that completes without error but leaves the client unconnected is also
                // reported as a connection error.
                if (client.Connected)
                {
                    try
                    {
                        using (NetworkStream stream = client.GetStream())
                        {
                            // HUB to agent 로 데이터를 보냄
                            byte[] sendBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(message));
                            stream.Write(sendBytes, 0, sendBytes.Length);

                            byte[] receiveBytes = new byte[1024]; //최대 1K
                            // Only one read is made, of at most 1024 bytes; the receiver's reply
                            // is the short serialized ActionType, which fits in one read.
                            int read = stream.Read(receiveBytes, 0, receiveBytes.Length);

                            client.Close();

                            // A read of zero bytes means the agent closed without replying, so
                            // Message ends up null.
                            reply = (read < 1) ? null : Encoding.UTF8.GetString(receiveBytes, 0, read);

                            if (!string.IsNullOrEmpty(reply))
                            {
                                // A reply that parses as a byte equal to the Hello, Response or
                                // Request code is logged by its enum name; any other reply is
                                // logged as raw text.
                                if (!byte.TryParse(reply, out byte send_code))
                                    SCLog.Info("서버로 부터 송신코드 응답을 수신 받았습니다. >> " + reply);
                                else if (send_code == (byte)Solnoren.Framework.Model.ScAgent.Enum.AgentActionType.Hello || send_code == (byte)Solnoren.Framework.Model.ScAgent.Enum.AgentActionType.Response || send_code == (byte)Solnoren.Framework.Model.ScAgent.Enum.AgentActionType.Request)
                                    SCLog.Info("서버로 부터 송신코드 응답을 수신 받았습니다. >> " + ((Solnoren.Framework.Model.ScAgent.Enum.AgentActionType)send_code).ToString());
                                else
                                    SCLog.Info("서버로 부터 송신코드 응답을 수신 받았습니다. >> " + reply);
                            }
                        }
                    }
                    catch (ObjectDisposedException ex) //네트워크 스트림이 닫힌 경우 또는 내부 네트워크 소켓이 닫힌 경우
                    {
                        SCLog.Error(ex, " System.Net.Sockets.NetworkStream가 닫힌 경우 또는 네트워크에서 읽는 동안 오류가 발생한 경우");
                        reply = "네트워크에서 읽는 동안 오류 발생";
                    }
                    catch (System.IO.IOException ex) //네트워크 스트림이 닫힌 경 내부 네트워크 소켓이 닫힌 경우
                    {
                        SCLog.Error(ex, "내부 System.Net.Sockets.Socket이 닫힌 경우");
                        reply = "Socket이 닫힘";
                    }
                    catch (Exception ex)
                    {
                        SCLog.Error(ex, "");
                        reply = "unknown error";
                    }
                }
                else
                {
                    reply = "connection error";
                }
            }

            // Message is set on every path, holding either the agent's reply or one of the error
            // texts.
            results.Message = reply;

            return reply;
        }

        public void CloseClients()
        {
            // After Dispose the list is null, so this returns without touching it.
            if (_connectedClients == null || _connectedClients.Count < 1) return;

            foreach (var tcp in _connectedClients)
            {
                tcp.Dispose();
            }

            _connectedClients.Clear();
        }
        #endregion 메소드

        #region IDisposable Support
        ~AgentActionSender()
        {
            // The finalizer only releases the list reference; it does not dispose the clients.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            // Repeated Dispose calls do nothing after the first.
            if (disposed)
                return;

            if (isDisposing)
            {
                CloseClients();
            }

            _connectedClients = null;
            disposed = true;
        }
        #endregion
    }
}
