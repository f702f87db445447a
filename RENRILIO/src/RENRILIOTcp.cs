using System;
using System.Net;
using System.Net.Sockets;

namespace RENRILIO
{
    /// <summary>
    /// Holds only the target endpoint; both send methods are static and use a socket the caller has
    /// already opened.
    /// </summary>
    class RENRILIOTcp
    {
        private IPEndPoint ipep;
        public IPEndPoint M_IpEndPoint
        {
            get { return ipep; }
            set { ipep = value; }
        }

        public RENRILIOTcp()
        {
        }
        //Construct Object for TCP/IP to given IP Address and Port
        public RENRILIOTcp(string ipAddress, int port)
        {
            //Turn provided string into IPAddress and store in IPEndPoint
            IPAddress ip = System.Net.IPAddress.Parse(ipAddress);
            // Parse throws on a malformed address, and IPEndPoint throws if the port is outside
            // 0-65535.
            this.ipep = new IPEndPoint(ip, port);
        }
        //Send a message to MPRT, no return expected
        public static string SendMessageToMPRT(Socket socket, String message)
        {
            // Callers tell success from failure by the return value: null means the bytes were
            // handed to the socket, and any string is an error message.
            try
            {
                // ASCII encoding turns any non-ASCII character into '?' before sending.
                Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(message);
                socket.Send(sendBytes);
                return null;
            }
            catch (SocketException e)
            {
                // The remote address is read through a helper that does not throw, so an
                // unconnected socket still gets the error string.
                string errorMsg = "Unable to connect to MPRT @ " + RemoteAddressText(socket) + ".";
                Console.WriteLine(errorMsg);
                Console.WriteLine(e.ToString());
                return errorMsg;
            }
            catch (System.IO.IOException e)
            {
                string errorMsg = "Connection timed out waiting for response from MPRT.";
                Console.WriteLine(errorMsg);
                Console.WriteLine(e.ToString());
                return errorMsg;
            }
            catch (Exception)
            {
                return "Error in connection.";
            }

        }//SendMessageToMPRT

        //Send a message to MPRT and wait for a return string message
        public static string SendRecMessageToMPRT(Socket socket, String message)
        {
            // The device's reply and an error message both come back as plain strings, so callers
            // cannot always tell them apart.
            try
            {
                //Send message
                Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(message);
                socket.Send(sendBytes);

                //Receive response from MPRT
                sendBytes = new Byte[socket.ReceiveBufferSize];
                // Receive returns whatever has arrived so far, up to ReceiveBufferSize bytes, so a
                // longer reply or one split across packets comes back cut short. If the device
                // closes the connection, size is 0 and the reply is an empty string.
                int size = socket.Receive(sendBytes);
                string response = System.Text.Encoding.ASCII.GetString(sendBytes, 0, size);
                Console.WriteLine("MPRT returns: " + response);

                return response;
            }
            catch (SocketException e)
            {
                string errorMsg = "Unable to connect to Test Set @ " + RemoteAddressText(socket) + ".";
                Console.WriteLine(errorMsg);
                Console.WriteLine(e.ToString());
                return errorMsg;
            }
            catch (System.IO.IOException e)
            {
                string errorMsg = "Connection timed out waiting for response from Test Set.";
                Console.WriteLine(errorMsg);
                Console.WriteLine(e.ToString());
                return errorMsg;
            }
            catch (Exception)
            {
               return "Error in connection.";
            }

        }//SendRecMessageToMPRT

        //Remote address of the socket, or "unknown" when it cannot be read
        private static string RemoteAddressText(Socket socket)
        {
            try
            {
                return ((IPEndPoint)socket.RemoteEndPoint).Address.ToString();
            }
            catch (Exception)
            {
                return "unknown";
            }
        }
    }
}
