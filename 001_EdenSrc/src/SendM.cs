/*
 * Sends mail stored in the poczta table through the EASendMail library and moves each sent row to
 * another category. SendMailRunW collects the ids of rows that belong to the constructor's account
 * and sit in the "Wychodzące" category, then passes them one at a time to SendMailRunT on the
 * calling thread. SendMailRunT reads the row, its stored raw message and the SMTP settings of the
 * row's account, sends the message, and on success moves the row to "Wysłane". A failure is shown
 * to the user and leaves the row where it was. The client's event handlers share m_bcancel and the
 * progress bar, and they pump the message loop so the window stays responsive while a send runs.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using EASendMail;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Eden.Src
{
    public class SendM : Form
    {
        /// <summary>
        /// Copied into the cancel flag of every client callback; it is reset to false at the start
        /// of each SendMailRunT.
        /// </summary>
        private bool m_bcancel = false;
        /// <summary>
        /// Tick count of the last DoEvents call made from _SetProgressCallBack, used to throttle
        /// those calls.
        /// </summary>
        private long m_eventtick = 0;
        private ProgressBar progressBar;
        private MyForm myForm;
        private long id_email;
        /// <summary>
        /// Category ids returned by MailEASend: the first selects the rows to send, the second is
        /// where a row goes after a successful send.
        /// </summary>
        long id_email_kat_wychodzace;
        long id_email_kat_wyslane;

        #region Wysyłanie maila - konstruktor
        /// <summary>
        /// The account id chooses whose outgoing rows SendMailRunW sends; myForm is used only for
        /// its status strip text after the run.
        /// </summary>
        public SendM(long id_email, MyForm myForm)
        {
            this.id_email = id_email;
            this.myForm = myForm;
            this.progressBar = new System.Windows.Forms.ProgressBar();
            progressBar.Name = "progressBar";
            progressBar.Location = new System.Drawing.Point(15, 425);
            progressBar.Size = new System.Drawing.Size(743, 8);
            progressBar.BackColor = System.Drawing.Color.LightSkyBlue;

        }
        #endregion

        #region Wysyłanie pojedynczego maila - SendMailRunW

        public void SendMailRunW()
        {
            id_email_kat_wychodzace = MailEASend.ReadIdEmailKat(id_email, "Wychodzące");

            // All ids are gathered and the reader is closed before any sending starts, so no
            // reader stays open while each SendMailRunT runs its own commands.
            List<Int64> lp = new List<Int64>();
            Int64 liD = 0;

            using (IDbCommand cmd = DbFactory.GetCommand(
              "select id, id_email, icolor, od, temat, data, zalaczniki, id_email_kat, dane, zalacznik from poczta where id_email=:id_email and id_email_kat=:id_email_kat "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_email", id_email));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_email_kat", id_email_kat_wychodzace));
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A value that doesn't parse leaves liD at 0, and that 0 is still
                            // added to the list.
                            Int64.TryParse(reader[0].ToString(), out liD);
                            lp.Add(liD);
                        }
                    }
                }
                catch (Exception ex_all)
                {
                    // After a read error, the ids read so far are still sent by the loop below.
                    Messages.ShowError(ex_all.Message, "Błąd przy czytaniu  poczta ", true);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
            foreach (long id in lp)
            {
                SendMailRunT(id);
            }
            // This text is set even when individual sends failed, because SendMailRunT shows send
            // errors itself instead of throwing them.
            this.myForm.StatusStip.HeaderText.Text = "Wysyłanie maili zostało zakonczone.";
        }
        #endregion

        #region Wysyłanie maila  -  SendMailRunT

        /// <summary>
        /// The local id_email, read from the row below, shadows the field, so the account used for
        /// sending is the one stored on the row.
        /// </summary>
        public void SendMailRunT(long id_poczta)
        {
            long id_email = 0;
            string email_from = "";
            string od = "";
            string temat = "";

            bool potwierdzenie = false;
            object oDane;

            using (IDbCommand cmd = DbFactory.GetCommand(
                "select id_email, od, temat, data, zalaczniki, potwierdzenie from poczta where id=:id_poczta "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_poczta", id_poczta));
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // If several rows matched, the last one would win; if none match, the
                        // defaults set above remain.
                        while (reader.Read())
                        {
                            Int64.TryParse(reader[0].ToString(), out id_email);
                            od = reader[1].ToString();
                            temat = reader[2].ToString();
                            // Boolean.TryParse accepts only the text True or False in any letter
                            // case, so any other value, such as 1, leaves potwierdzenie false.
                            Boolean.TryParse(reader[5].ToString(), out potwierdzenie);
                        }
                    }
                }
                catch (Exception ex_all)
                {
                    Messages.ShowError(ex_all.Message, "Błąd przy czytaniu  poczta ", true);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
            /////////////////////////////
            oDane = null;
            using (IDbCommand cmd = DbFactory.GetCommand(" select dane from poczta where id=:id_poczta"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_poczta", id_poczta));
                try
                {
                    // A null or DBNull result fails the byte[] test, so the user is told the body
                    // is missing and the row stays in its category. If the query itself throws,
                    // the error is shown and execution continues with oDane still null.
                    oDane = cmd.ExecuteScalar();
                    if ((oDane is byte[]) == false)
                    {
                        Messages.ShowMessage(od + "  " + temat + "  : -->> Treść wiadomości jest niedostępna. ",
                                             "Komunikat", MessageBoxButtons.OK, 0, 0);
                        return;
                    }
                }
                catch (Exception ex_all)
                {
                    Messages.ShowError(ex_all.Message, "Błąd przy czytaniu  poczta ", true);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }

            ////////////////////////
            string smtpAddr = "";
            string passWord = "";
            bool SSL = false;
            bool authreq = true;
            string protocol_w = "SMTP";
            int port_w = 0;
            using (IDbCommand cmd = DbFactory.GetCommand(
                "SELECT  serwer_w, email, paswd, ssl_w, authtype_w, protocol_w, port_w "+
                " FROM iksys.email where id=:id "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_email));
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // A missing account row or a read error stops this message before any send
                        // is attempted.
                        if (reader.Read())
                        {
                            smtpAddr = reader[0].ToString();
                            email_from = reader[1].ToString();
                            passWord = reader[2].ToString();
                            Boolean.TryParse(reader[3].ToString(), out SSL);
                            // TryParse writes false when parsing fails, so authreq keeps its
                            // default of true only if the column holds valid boolean text.
                            Boolean.TryParse(reader[4].ToString(), out authreq);
                            protocol_w = reader[5].ToString();
                            // A value of 0, whether stored or left by a failed parse, means
                            // oServer.Port is not set below.
                            Int32.TryParse(reader[6].ToString(), out port_w);
                        }
                        else
                        {
                            Messages.ShowMessage("Brak wybranego konta email.", "Komunikat",
                                         MessageBoxButtons.OK, 0, 0);
                            return;
                        }
                    }
                }
                catch (Exception ex_all)
                {
                    Messages.ShowError(ex_all.Message, "Błąd przy czytaniu iksys.email", true);
                    return;
                }
            }

            ///////////////////////----------------------
            m_bcancel = false;
            SmtpMail oMail = new SmtpMail("EASENDMAIL-LICENSE-KEY-PLACEHOLDER");
            SmtpClient oSmtp = new SmtpClient();
            System.String sError = "";
            try
            {
                // The stored bytes replace the whole message; Date and From are then overwritten,
                // so the send time and the account's address take the place of the saved values.
                oMail.Reset();
                oMail.LoadMessage((byte[])oDane);
                oMail.Date = System.DateTime.Now;
                oMail.From = email_from;
                // When a confirmation was requested, this asks for a read receipt and for a
                // delivery report on failure or delay.
                if (potwierdzenie)
                {
                    oMail.ReadReceipt = true;
                    oMail.DeliveryNotification = DeliveryNotificationOptions.OnFailure | DeliveryNotificationOptions.Delay;
                }
                SmtpServer oServer = new SmtpServer(smtpAddr);
                if (port_w > 0) oServer.Port = port_w;
                if (protocol_w == "SMTP")
                {
                    oServer.Protocol = ServerProtocol.SMTP;
                }
                else
                {
                    oServer.Protocol = ServerProtocol.SMTP;
                }

                // Credentials and SSL are applied only when a server address is configured.
                if (oServer.Server.Length > 0)
                {
                    if (authreq)
                    {
                        oServer.User = email_from;
                        oServer.Password = passWord;
                    }
                    if (SSL)
                    {
                        oServer.ConnectType = SmtpConnectType.ConnectSSLAuto;
                    }

                }
                else
                {
                    // With no server set, a Received header is built by hand in the en-US date
                    // form; "zzz" yields an offset such as +01:00, and removing the character
                    // three places from the end turns it into +0100.
                    CultureInfo oUSCulture = new CultureInfo("en-US");
                    System.String sTranTime = System.DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss zzz", oUSCulture);
                    sTranTime = sTranTime.Remove(sTranTime.Length - 3, 1);
                    System.String sHeader = System.String.Format(
                        "from {0} ([127.0.0.1]) by {0} ([127.0.0.1]) with SMTPSVC;\r\n\t {1}", oServer.HeloDomain, sTranTime);
                    // Inserted at position 0 so it becomes the topmost header.
                    oMail.Headers.Insert(0, new HeaderItem("Received", sHeader));
                }

                // A new client is created for each message, so these handlers are attached once
                // per send and never accumulate.
                oSmtp.OnIdle +=
                        new SmtpClient.OnIdleEventHandler(OnIdle);

                oSmtp.OnAuthorized +=
                    new SmtpClient.OnAuthorizedEventHandler(OnAuthorized);
                oSmtp.OnConnected +=
                    new SmtpClient.OnConnectedEventHandler(OnConnected);
                oSmtp.OnSecuring += new SmtpClient.OnSecuringEventHandler(OnSecuring);
                oSmtp.OnSendingDataStream +=
                    new SmtpClient.OnSendingDataStreamEventHandler(OnSendingDataStream);

                // Only the case with no server and more than one recipient is split into
                // per-recipient sends; otherwise a single SendMail call covers all recipients.
                if (oServer.Server.Length == 0 && oMail.Recipients.Count > 1)
                {
                    // brak serwera - wysyłka bezpośrednio do każdego odbiorcy
                    _DirectSend(ref oMail, ref oSmtp);
                }
                else
                {
                    // Resetting to 0 makes the first OnSendingDataStream callback show the Sending
                    // status.
                    progressBar.Value = 0;
                    oSmtp.SendMail(oServer, oMail);
                }
            }
            catch (SmtpTerminatedException exx)
            {
                sError = exx.Message;
            }
            catch (SmtpServerException exx)
            {
                sError = System.String.Format("Exception: Server Respond: {0}",
                    exx.ErrorMessage);
            }
            catch (SocketException exx)
            {
                sError = System.String.Format("Exception: Networking Error: {0} {1}",
                    exx.ErrorCode, exx.Message);
            }
            catch (Win32Exception exx)
            {
                sError = System.String.Format("Exception: System Error: {0} {1}",
                    exx.ErrorCode, exx.Message);
            }
            catch (Exception exx)
            {
                // _DirectSend reports its failures by throwing a plain Exception, which ends up in
                // this general catch.
                sError = System.String.Format("Exception: Common: {0}",
                    exx.Message);
            }

            // Any failure returns before the category change, so the row stays in Wychodzące and
            // the next SendMailRunW selects it again.
            if (sError.Length > 0)
            {
                Messages.ShowMessage(sError, "Komunikat",
                    MessageBoxButtons.OK, 0, 0);
                return;
            }
            id_email_kat_wyslane = MailEASend.ReadIdEmailKat(id_email, "Wysłane");
            // Only an id above zero is used, so when no such category id is returned the row stays
            // where it is.
            if (id_email_kat_wyslane > 0)
            {
                MailEASend.SaveIdEmailKat(id_poczta, id_email_kat_wyslane);
            }
        }
        #endregion
        #region Zdarzenia
        /// <summary>
        /// Called repeatedly while the client waits; pumping messages keeps the form responsive,
        /// and cancel takes the current value of m_bcancel.
        /// </summary>
        private void OnIdle(
           object sender,
           ref bool cancel)
        {
            cancel = m_bcancel;
            if (cancel == false)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void OnConnected(
            object sender,
            ref bool cancel)
        {
            _SetStatus("Connected");
            cancel = m_bcancel;
        }

        private void OnSendingDataStream(
            object sender,
            int sent,
            int total,
            ref bool cancel)
        {
            // Value is still 0 only before the first chunk, because SendMailRunT and _DirectSend
            // reset it before each send.
            if (progressBar.Value == 0)
            {
                _SetStatus("Sending ...");
            }

            _SetProgress(sent, total);

            cancel = m_bcancel;

            // Once every byte of the data stream has been handed over, only the disconnect
            // remains.
            if (sent == total)
            {
                _SetStatus("Disconnecting ...");
            }
        }

        private void OnAuthorized(
            object sender,
            ref bool cancel)
        {
            _SetStatus("Authorized");
            cancel = m_bcancel;
        }

        private void OnSecuring(
           object sender,
           ref bool cancel)
        {
            _SetStatus("Securing ...");
            cancel = m_bcancel;
        }
        #endregion 

        /// <summary>
        /// Sends the message to each recipient alone: it clears To, Cc and Bcc, adds just that
        /// address, and sends through a server with an empty address. A terminated session stops
        /// the loop at once by throwing. Other failures are shown per recipient and the loop goes
        /// on, and one Exception is thrown at the end if any recipient failed. oMail is changed in
        /// place, so afterwards it holds only the last recipient.
        /// </summary>
        private void _DirectSend(
            ref SmtpMail oMail,
            ref SmtpClient oSmtp)
        {
            //Clone the recipient list
            AddressCollection recipients = oMail.Recipients.Copy();

            int i, count = recipients.Count;
            bool bFailed = false;
            for (i = 0; i < count; i++)
            {
                //For each recipient in the collection, send an email directly                
                System.String sError = "";
                MailAddress addr = recipients[i];
                bool bAbort = false;
                try
                {
                    oMail.To.Clear();
                    oMail.Cc.Clear();
                    oMail.Bcc.Clear();
                    oMail.To.Add(addr);
                    SmtpServer server = new SmtpServer("");
                    progressBar.Value = 0;
                    oSmtp.SendMail(server, oMail);
                    // A success box appears for every recipient, naming the server the client
                    // actually used.
                    Messages.ShowMessage(String.Format("The message to <{0}> was sent to {1} successfully!", addr.Address, oSmtp.CurrentSmtpServer.Server), "Komunikat",
                        MessageBoxButtons.OK, 0, 0);
                }
                catch (SmtpTerminatedException exp)
                {
                    sError = exp.Message;
                    bAbort = true;
                }
                catch (SmtpServerException exp)
                {
                    sError = string.Format("Exception: Server Respond: {0}",
                        exp.ErrorMessage);
                }
                catch (SocketException exp)
                {
                    sError = string.Format("Exception: Networking Error: {0} {1}",
                        exp.ErrorCode, exp.Message);
                }
                catch (Win32Exception exp)
                {
                    sError = string.Format("Exception: System Error: {0} {1}",
                        exp.ErrorCode, exp.Message);
                }
                catch (Exception exp)
                {
                    sError = string.Format("Exception: Common: {0}",
                        exp.Message);
                }

                if (bAbort)
                {
                    // Thrown out of the loop, so the remaining recipients are not tried.
                    throw new Exception(sError);
                }

                if (sError.Length > 0)
                {
                    bFailed = true;
                    Messages.ShowMessage(string.Format(
                        "The message was unable to delivery to <{0}> due to \r\n{1}", addr.Address, sError), "Komunikat",
                        MessageBoxButtons.OK, 0, 0);
                }
            }
            if (bFailed)
            {
                throw new Exception("The message was not delivered to all recipients.");
            }
        }

        #region SEtProgressCallBack - metoda
        // This method that will be called when the thread is updating the progress.
        protected void _SetProgressCallBack(System.Int32 sent, System.Int32 total)
        {
            // Widened to Int64 so that sent * 100 cannot overflow; for example, sent 512 of total
            // 2048 gives 51200 / 2048 = 25. A total of 0 would throw DivideByZeroException.
            Int32 percent = (Int32)(((Int64)sent * 100) / total);
            progressBar.Value = percent;

            long tick = System.DateTime.Now.Ticks;
            // 200,000,000 ticks of 100 ns is 20 seconds, so this pumps the message loop at most
            // once every 20 seconds; OnIdle does the regular pumping.
            if ((tick - m_eventtick) > 200000000)
            {
                m_eventtick = tick;
                System.Windows.Forms.Application.DoEvents();
            }

        }
        #endregion SetProgressCallBack
        #region SetStatusCallBack - metoda
        // This method that will be called when the thread is updating the status.
        protected void _SetStatusCallBack(System.String v)
        {
        }

        // This delegate enables asynchronous calls for setting
        // the status property
        protected delegate void SetStatusDelegate(System.String v);

        /// <summary>
        /// This method and _SetProgress both route to their callbacks on the form's thread: queued
        /// with BeginInvoke when called from another thread, run directly otherwise.
        /// </summary>
        protected void _SetStatus(System.String v)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.

            if (this.InvokeRequired)
            {
                SetStatusDelegate d = new SetStatusDelegate(_SetStatusCallBack);
                // BeginInvoke returns without waiting, so the status update may run after the
                // caller has moved on.
                this.BeginInvoke(d, new object[] { v });
            }
            else
            {
                _SetStatusCallBack(v);
            }
        }
        #endregion SetStatusCallBack
        #region SetProgress 
        // This delegate enables asynchronous calls for setting
        // the progress bar
        protected delegate void SetProgressDelegate(Int32 sent, Int32 total);

        // This method called by a thread to update the progress.
        protected void _SetProgress(Int32 sent, Int32 total)
        {
            if (this.InvokeRequired)
            {
                SetProgressDelegate d = new SetProgressDelegate(this._SetProgressCallBack);
                // The arguments are packed into an object array that matches the two Int32
                // parameters of SetProgressDelegate.
                this.BeginInvoke(d, new object[] { sent, total });
            }
            else
            {
                _SetProgressCallBack(sent, total);
            }
        }
        #endregion SetProgress
    }
}
