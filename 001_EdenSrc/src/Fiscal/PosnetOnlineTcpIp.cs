using System;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Fiscal
{
    public class PosnetOnlineTcpIp : PosnetOnline
    {
        private TcpClient client;
        private NetworkStream stream;

        protected override int OpenPort()
        {
            try
            {
                // Drops any earlier connection so that OpenPort can be called repeatedly.
                stream?.Close();
                client?.Close();
                client = new TcpClient(PrinterIp, PrinterTcp);
                stream = client.GetStream();
                stream.ReadTimeout = ResponseTimeout;
                ParagAnul(); // w razie awarii przerwanie fiskalizacji
                SendCmd("scomm\t", true); // ping
                return 0;
            }
            catch (Exception e)
            {
                Messages.ShowMessage($"PosnetOnlineTcpIp: nie można było otworzyć portu: {client} {e.Message}", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return -1;
            }
        }

        protected override int ClosePort()
        {
            try
            {
                stream.Close();
                client.Close();
                return 0;
            }
            catch (Exception)
            {
                Messages.ShowMessage($"PosnetOnlineTcpIp: nie można było zmaknąć portu komunikacyjnego: {client}", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return -1;
            }
        }

        /// <summary>
        /// Replaces the serial write. It reads replies synchronously and does not rely on events,
        /// looping until the buffer ends with ETX. An STX at the start of a chunk discards what
        /// came before it. If the connection closes, Read returns 0 and the loop ends with
        /// whatever reply arrived so far; a printer silent for ResponseTimeout makes Read throw.
        /// </summary>
        protected override void SendData(byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length);
            byte[] data = new byte[256];
            response = string.Empty;
            while (string.IsNullOrEmpty(response)
                   || response[response.Length -1] != PacketTail) // wielokrotna domniemana odpowiedź 
            {
                int read = stream.Read(data, 0, data.Length);
                if (read == 0)
                    break;
                string msg = textConverter.GetString(data, 0, read);
                if (msg[0] == PacketHeader)
                    response = string.Empty;
                response += msg;
                Application.DoEvents();
            }
            // Releases the wait loop in SendCmd, since nothing here raises DataReceived.
            receivingData = false;
        }

        protected override bool PortIsOpen()
        {
            // Connected reflects the last I/O operation, so a peer that has dropped may still
            // report true.
            return client != null && client.Connected;
        }
    }
}
