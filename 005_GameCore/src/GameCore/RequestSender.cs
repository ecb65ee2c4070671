/*
 * Holds one TCP connection and serves requests one at a time. Send numbers a request and asks it
 * for its message. Exchange writes that message with Protocols_c and then blocks, reading the
 * reply from the same stream, before OnResponse receives it. Connect must succeed before Send can
 * do anything: while disconnected, Exchange returns null and Send reports false.
 */
using System.IO;
using System.Net.Sockets;

namespace GameCore
{
    /// <summary>
    /// Sends requests over TCP to the connected server, framed and serialized with Protocols_c, and
    /// hands each request its reply.
    /// </summary>
    public class RequestSender
    {
        private readonly Protocols_c protocol = new Protocols_c();
        private TcpClient client;
        private Stream stream;
        /// <summary>
        /// Counter behind request ids; it is pre-incremented, so the first request gets 1, and it
        /// keeps counting across reconnects.
        /// </summary>
        private int lastRequestId;

        public bool IsInterfaceServerConnected
        {
            get { return client != null && client.Connected; }
        }

        public bool Connect(string ip, int port)
        {
            // Reconnecting closes the previous client first, so its socket is not left open beside
            // the new one.
            if (client != null)
            {
                client.Close();
            }
            client = new TcpClient();
            try
            {
                client.Connect(ip, port);
                stream = client.GetStream();
                return true;
            }
            catch (SocketException e)
            {
                Logger.LogError("Connect " + ip + ":" + port + " " + e.Message);
                // Clearing client makes IsInterfaceServerConnected false after a failed connect.
                // Only SocketException is caught here; other exceptions leave this method.
                client = null;
                return false;
            }
        }

        public bool Send(RequestBase request)
        {
            // The id is taken even when the message is null or the exchange fails, so ids can skip
            // numbers.
            request.RequestId = ++lastRequestId;
            object message = request.CreateMessage();
            if (message == null)
            {
                return false;
            }
            object reply = Exchange(message);
            if (reply == null)
            {
                return false;
            }
            request.OnResponse(reply);
            return true;
        }

        /// <summary>
        /// Sends one message and waits for the server's reply; null when not connected.
        /// </summary>
        internal object Exchange(object message)
        {
            if (!IsInterfaceServerConnected)
            {
                return null;
            }
            Logger.Log("send " + message.GetType().Name);
            protocol.WriteMessage(stream, message);
            // Reading right after writing expects one reply per message on this stream; a null
            // reply makes Send return false without calling OnResponse.
            object reply = protocol.ReadMessage(stream);
            Logger.Log("reply " + (reply == null ? "none" : reply.GetType().Name));
            return reply;
        }
    }
}
