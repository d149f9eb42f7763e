/*
 * Opens a TCP connection to a host and exchanges one length-prefixed, hex-encoded message over it.
 * CreateHttpsConnection resolves the host and connects to its first address;
 * HandleHttpsRequestandResponse then sends the request on that socket, reads one reply, returns it
 * as hex without its length prefix, and disconnects. Both methods write progress and errors to the
 * shared Utility.SBTraceInfo buffer instead of throwing.
 */
using Com.Prirevia.Ips.Messageformatter;
using System;
using System.Linq;
using System.IO;
using System.Net.Sockets;
using System.Net;
using Com.Prirevia.Ips.Connection;
namespace Com.Prirevia.Ips.Processor
{
    using Utility = Com.Prirevia.Ips.Messageformatter.Utility; // the global namespace Utility (023) would hide the class
    class HTTPSRequestProcessor
    {
        #region "CreateHTTPSConnection"
        internal Socket CreateHttpsConnection(HttpsConnectionInfo httpsConnectionInfo)
        {
            string httpsUri = httpsConnectionInfo.Uri;
            Int32 port = Convert.ToInt32(httpsConnectionInfo.Port);
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.INF+"\t" + "Entered into HTTPSRequestProcessor class :: CreateHttpsConnection() method " + Environment.NewLine);
            // Stays null if resolution or connecting fails, so callers receive null rather than an
            // exception.
            Socket httpsSocket = null;
            try
            {
                // Only the first resolved address is tried.
                IPAddress[] adress = Dns.GetHostAddresses(httpsUri);
                httpsSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                httpsSocket.Connect(adress[0], port);
            }
            catch (Exception ex)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+ Utility.ErrorType.ERR+ "\t" + "Error in HTTPSRequestProcessor class :: CreateHttpsConnection() method, Error is : " + ex.Message + Environment.NewLine);
            }
            return httpsSocket;
        }
        #endregion

        #region "HandleHttpsRequestandResponse"

        internal String HandleHttpsRequestandResponse(Socket socketRequest, String strRequest)
        {
            string strResponse = string.Empty;
            Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.INF+"\t" + "Entered into HTTPSRequestProcessor class :: SendHttpsRequest() method " + Environment.NewLine);
            try
            {
                String hexaString = strRequest;
                // Byte count of the request plus two for the prefix itself, e.g. "0A0B0C" (3
                // bytes) gives 5, written as "0005".
                int length = hexaString.Length / 2 + 2;
                // Hex characters after prefixing; "0A0B0C" gives 10, so bytes 00 05 0A 0B 0C are
                // sent.
                int bufferLength = hexaString.Length + 4;
                hexaString = length.ToString("X").ToString().PadLeft(4, '0') + hexaString;
                byte[] bytesToSend = new byte[bufferLength / 2];
                for (int i = 0; i < bufferLength; i += 2)
                {
                    bytesToSend[(i / 2)] = Convert.ToByte(hexaString.Substring(i, 2), 16);
                }
                try
                {
                    // The receive buffer is sized to the sent message, so a longer reply is cut to
                    // that size.
                    Byte[] bytesReceived = new Byte[bytesToSend.Length];
                    int bytes = socketRequest.Send(bytesToSend);
                    bytes = socketRequest.Receive(bytesReceived);
                    // Produces uppercase hex pairs separated by dashes, which the next line
                    // removes.
                    strResponse = BitConverter.ToString(bytesReceived, 0, bytes);
                    strResponse = strResponse.Replace("-", "");
                    // Drops the reply's first two bytes, the length prefix mirroring the one added
                    // on send.
                    strResponse = strResponse.Substring(4);
                }
                catch (Exception ex)
                {
                    Utility.SBTraceInfo.Append(Utility.GetLocalDateTime()+"\t"+Utility.ErrorType.ERR+"\t" +"Error in HTTPSRequestProcessor class :: HandleHttpsRequestandResponse() method Error is : " + ex.Message + Environment.NewLine);
                    // Caught by the outer handler, so the error is logged twice and not passed to
                    // the caller.
                    throw ex;
                }
                finally
                {
                    // Runs whether or not the exchange succeeded; each socket serves one exchange.
                    socketRequest.Disconnect(false);
                }
            }
            catch (Exception ex)
            {
                Utility.SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR + "\t" + "Error in HTTPSRequestProcessor class :: HandleHttpsRequestandResponse() method Error is : " + ex.Message + Environment.NewLine);
            }
            return strResponse;
        }

        #endregion
    }
}
