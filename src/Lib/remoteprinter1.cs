/*
 * Sends text to a network printer over a raw TCP connection on port 9100. connectRemotePrinter
 * opens the socket and the stream that both print overloads write to, so it must succeed first.
 * print(string) converts the text to code page 950, appends a fixed three-byte sequence and hands
 * the bytes to print(byte[]), which writes and flushes them. Failures are logged and reported as
 * false rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Sockets;
using System.IO;
using System.Data;
using System.Text;
using System.Diagnostics;

namespace Multimedia_Win.Lib
{
    public class RemotePrinter1
    {
        private TcpClient TCPclient;
        private NetworkStream stream;
        private StreamReader sr;
        private StreamWriter sw;

        public RemotePrinter1()
        {
        }

        public bool connectRemotePrinter()
        {
            try
            {

                TCPclient = new TcpClient();
                var result = TCPclient.BeginConnect(Properties.Settings.Default.RemotePrinterIP, 9100, null, null);
                // Waits at most 2.3 seconds for the connect; on timeout the client is closed and
                // the thrown exception is caught below, giving false.
                var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2.3));
                if (!success)
                {
                    TCPclient.Close();
                    throw new Exception("Failed to connect.");
                }
                else
                {
                    stream = new NetworkStream(TCPclient.Client);
                    sr = new StreamReader(stream);
                    sw = new StreamWriter(stream);
                }
                // Completes the connect and rethrows any connect error, which the catch turns into
                // false.
                TCPclient.EndConnect(result);
                return true;
            }
            catch (Exception e)
            {
                Debug.WriteLine("Remote printer print error\n");
                return false;
            }
        }

        /// <summary>
        /// If no connect was attempted, TCPclient is null and the error is only logged.
        /// </summary>
        public void close()
        {
            try
            {
                TCPclient.Close();
            }
            catch (Exception e)
            {
                Debug.WriteLine("Remote printer close error\n");
            }
        }

        public bool print(string text)
        {
            byte[] lineFeed = { 0x1B, 0x64, 0x02 };//換行

            Encoding big5 = Encoding.GetEncoding(950);

            // Characters with no code page 950 mapping are replaced by the encoding's fallback.
            Byte[] encodedBytes = Encoding.Convert(Encoding.UTF8, big5, Encoding.UTF8.GetBytes(text));

            byte[] textbyte = encodedBytes.Concat(lineFeed).ToArray();
            if (print(textbyte))
            {
                return true;
            }
            else
            {
                Debug.WriteLine("Remote printer print error\n");
                return false;
            }
        }

        public bool print(byte[] text)
        {
            try
            {
                // Without a successful connect, stream is null; the exception is caught and false
                // is returned.
                stream.Write(text, 0, text.Length);
                stream.Flush();
                return true;
            }
            catch (Exception e)
            {
                Debug.WriteLine("Remote printer print error\n");
                return false;
            }
        }
    }
}
