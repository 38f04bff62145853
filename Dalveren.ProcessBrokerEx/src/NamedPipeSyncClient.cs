/*
 * Runs a synchronous handshake. It connects to a named pipe on the local machine, sends this
 * process's name and id as JSON-shaped text, and reads back the name of the pipe to use next. Each
 * message on the pipe is framed as a two-byte big-endian length followed by the encoded bytes;
 * WriteString writes that layout and ReadString reads it. Handshake logs each failure and returns
 * an empty string, so callers only need to check for empty.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Text;

using Dalveren.Common;

namespace Dalveren.ProcessBrokerEx
{
    internal class NamedPipeSyncClient
    {
        private ClsLogWriter mLog = null;
        /// <summary>
        /// Used for both writing and reading; a null encoding passed to the constructor falls back
        /// to UTF-8.
        /// </summary>
        private Encoding mEncoding;

        public NamedPipeSyncClient(Encoding encoding, ClsLogWriter log)
        {
            mLog = log;
            if (encoding == null)
            {
                mEncoding = Encoding.UTF8;
                return;
            }
            mEncoding = encoding;
        }

        /// <summary>
        /// Reads one frame: the high length byte, the low length byte, then that many bytes decoded
        /// with mEncoding. Returns empty when the length is zero, when the payload is all zero
        /// bytes, or on any exception.
        /// </summary>
        private string ReadString(Stream ioStream)
        {
            try
            {
                int length = 0;
                int readVal;

                // ReadByte returns -1 at end of stream, and neither -1 nor 0 adds to the length,
                // so a closed pipe gives length 0. Example: bytes 0x01 then 0x2C give 1*256 + 44 =
                // 300.
                readVal = ioStream.ReadByte();
                if (readVal > 0 && readVal < 0x100)
                {
                    length = readVal * 256;
                }

                readVal = ioStream.ReadByte();
                if (readVal > 0 && readVal < 0x100)
                {
                    length += readVal;
                }

                mLog?.SetLogMessage($"[ReadString] Calculated length: {length}");
                if (length > 0)
                {
                    byte[] inBuffer = new byte[length];
                    // A single Read may return fewer bytes than requested, and only the first
                    // totRead bytes are decoded.
                    int totRead = ioStream.Read(inBuffer, 0, length);

                    mLog?.SetLogMessage($"[ReadString] Bytes read: {totRead}");

                    // NUL 데이터만 있으면 예외 처리
                    if (inBuffer.All(b => b == 0x00))
                    {
                        throw new InvalidDataException("Data contains only NUL values.");
                    }

                    return mEncoding.GetString(inBuffer, 0, totRead);
                }
            }
            catch (OverflowException ex)
            {
                mLog?.SetLogMessage($"OverflowException [{ex.Message}], {MethodBase.GetCurrentMethod().Name}, StackTrace: {ex.StackTrace}");
                return string.Empty;
            }
            catch (InvalidDataException ex)
            {
                mLog?.SetLogMessage($"InvalidDataException [{ex.Message}], {MethodBase.GetCurrentMethod().Name}, StackTrace: {ex.StackTrace}");
                return string.Empty;
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"Exception [{ex.Message}], {MethodBase.GetCurrentMethod().Name}, StackTrace: {ex.StackTrace}");
                return string.Empty;
            }

            // Reached only when the computed length is zero.
            mLog?.SetLogMessage("Fail to read string ( handshake server received message)");
            return string.Empty;
        }

        /// <summary>
        /// Writes a frame in the layout ReadString expects. The length is capped at 65535, so a
        /// 70000-byte message sends only its first 65535 bytes; length 300 is written as bytes 1
        /// and 44. Returns the full encoded length plus 2, or -1 on OverflowException.
        /// </summary>
        private int WriteString(PipeStream stream, string message)
        {
            byte[] b = null;
            try
            {
                b = mEncoding.GetBytes(message);
                int length = b.Length;
                if (length > ushort.MaxValue)
                {
                    length = (int)ushort.MaxValue;
                }
                stream.WriteByte((byte)(length / 256));
                stream.WriteByte((byte)(length & 255));
                stream.Write(b, 0, length);
                stream.Flush();
            }
            catch (OverflowException ex)
            {
                mLog?.SetLogMessage($"OverflowException [{ex.Message}], {MethodBase.GetCurrentMethod().Name}, StackTrace: {ex.StackTrace}");
                return -1;
            }
            return b.Length + 2;
        }

        /// <summary>
        /// The timeout is in milliseconds. The pipe is closed on every return path. The result is
        /// the reply text, which is the pipe name to use, or empty on timeout, on any error, or on
        /// an empty or all-NUL reply.
        /// </summary>
        internal string Handshake(string initPipeName, int timeout)
        {
            NamedPipeClientStream npc = null;

            mLog?.SetLogMessage($"[Handshake] #1 {initPipeName} [{timeout})]");
            try
            {
                // 핸드셰이크 전용 파이프에 연결
                npc = new NamedPipeClientStream(
                    ".", initPipeName, PipeDirection.InOut, PipeOptions.None, TokenImpersonationLevel.Impersonation);

                // 핸드셰이크 파이프에 연결
                mLog?.SetLogMessage($"[Handshake] Connecting to Handshake server... ( timeout : {timeout})");
                try
                {
                    npc.Connect(timeout);
                }
                catch (TimeoutException ex)
                {
                    mLog?.SetLogMessage($"timeout ( {ex.Message})");
                    npc.Close();
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    mLog?.SetLogMessage($"Exception [{ex.Message}], {MethodBase.GetCurrentMethod().Name}, StackTrace: {ex.StackTrace}");
                    npc.Close();
                    return string.Empty;
                }
                mLog?.SetLogMessage("[Handshake] Connected to handshake server");

                // 프로세스 정보 조회
                var process = Process.GetCurrentProcess();
                int npid = process.Id;
                string nname = process.ProcessName;

                // JSON 형식으로 전송할 데이터 구성
                var sb = new StringBuilder();
                sb.AppendLine("{");
                sb.AppendLine("\"processName\" : \"" + nname + "\",");
                sb.AppendLine($"\"processId\" : {npid}");
                sb.AppendLine("}");
                // The write result is ignored; the reply read next decides whether the handshake
                // succeeded.
                WriteString(npc, sb.ToString() ?? "");

                mLog?.SetLogMessage($"[Handshake] send process info[{npid}] to handshake server");


                // 핸드셰이크 프로세스로부터 응답 받은 PipeName 수신
                string outStr = ReadString(npc);

                // **NULL 데이터 감지 후 예외 처리**
                if (string.IsNullOrEmpty(outStr) || outStr.All(c => c == '\0'))
                {
                    mLog?.SetLogMessage("[Handshake] Received NUL-filled pipeName, closing connection.");
                    npc.Close();
                    return string.Empty;
                }

                mLog?.SetLogMessage("[Handshake] recevied : " + outStr);
                npc.Close();
                return outStr;
            }
            catch (Exception ex)
            {
                mLog?.SetLogMessage($"Exception [{ex.Message}], {MethodBase.GetCurrentMethod().Name}, StackTrace: {ex.StackTrace}");
                if (npc != null)
                {
                    npc.Close();
                }
                return string.Empty;
            }
        }
    }

}
