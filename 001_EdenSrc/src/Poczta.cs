/*
 * Builds an HTML e-mail from semicolon-separated recipient and attachment lists plus a single CC
 * and BCC address, then sends it asynchronously through an SMTP host with the default credentials.
 * When sending ends, one handler shows the outcome in a message box, labelled with the To list
 * passed as user state, and another disposes the message and client.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;
using System.ComponentModel;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src {

    /// <summary>
    /// Klasa obsługująca wysyłanie poczty e-mail
    /// </summary>
    public class Poczta {

        public void WyslijMaila(string nadawca ,
                                string adresaci,
                                string temat,
                                string tresc,
                                string CC,
                                string BCC,
                                string zalaczniki) {

            MailMessage message = new MailMessage();
            message.From = new MailAddress(nadawca);

            adresaci = adresaci.Trim();
            if(adresaci.Length>0) {
                // Each piece becomes one To address, so "a@x;b@y" yields two; pieces are not
                // trimmed.
                string[] adresy = adresaci.Split(';');
                foreach(string a in adresy) {
                    message.To.Add(new MailAddress(a));//t. może być wielu adresatów
                }
            }

            message.Subject = temat;
            message.Body = tresc;

            // CC and BCC are each read as one address, not split like the To list.
            if(CC != null && CC.Trim().Length > 0) {
                MailAddress copy = new MailAddress(CC);
                message.CC.Add(copy);
            }

            if(BCC != null && BCC.Trim().Length > 0) {
                MailAddress ukryty = new MailAddress(BCC);
                message.Bcc.Add(ukryty);
            }

            if(zalaczniki != null) {
                zalaczniki = zalaczniki.Trim();
                if(zalaczniki.Length>0) {
                    // Each semicolon-separated piece is used as a file path for one attachment.
                    string[] pliki = zalaczniki.Split(';');
                    foreach(string p in pliki) {
                        Attachment data = new Attachment(p);
                        message.Attachments.Add(data);
                    }
                }
            }

            message.IsBodyHtml = true;
            try {
                SmtpClient klient = new SmtpClient();
                klient.Host = "poczta";
                klient.UseDefaultCredentials = true;
                klient.SendCompleted +=new SendCompletedEventHandler(klient_SendCompleted);
                // Disposal runs on completion because SendAsync returns before the send finishes;
                // disposing earlier would cut off the send.
                klient.SendCompleted += delegate { message.Dispose(); klient.Dispose(); };
                // The To list's string form is the user state, which the completion handler reads
                // back as its token.
                klient.SendAsync(message,message.To.ToString());
                
            } 
            catch(SmtpException e) {
                // SMTP errors raised while starting the send are rethrown with their message text
                // appended.
                throw new ApplicationException("Klient SMTP wywołał wyjątek " + e.Message);
            }
            catch(Exception e) {
                throw e;
            }
           
        }

        void klient_SendCompleted(object sender, AsyncCompletedEventArgs e) {

            String token = (string)e.UserState;
            String message;

            // Cancellation is checked before Error, so a cancelled send is reported as cancelled.
            if(e.Cancelled) {
                message = token + " wysyłanie anulowane.";
            }
            else if(e.Error != null) {
                message = "Wystąpił błąd: " + token + ": " + e.Error.ToString();
            }
            else {
                message = token +" wiadomość wysłana.";
            }
            Messages.ShowMessage(message,"Komunikat", MessageBoxButtons.OK, 0, 0);
        }

    }


}
