/*
 * Emails the current invoice as a PDF to the contractor's active e-invoice contacts and logs the
 * send. Contact addresses are read first; with none, the user is told and nothing else runs. The
 * sender settings come from the register's email configuration, and a missing sender address also
 * stops the process. The printer then writes the PDF to a temporary file, which is base64-encoded
 * into the message and deleted before SendEmail runs. A row in email_sent is inserted only after
 * sending returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using QualaTro.Algor;
using Utils = QualaTro.Algor.Utils;

namespace QualaTro.Report.M1.FaktRtfy {
    public class TBRAPGFAKTURARTFM
        : AlgorBase {
        public void A00()
        {
            SqlSetCommand(@"
                SELECT ko.email
                FROM kontr_perso kp
                LEFT JOIN kontr k ON k.id = kp.id_kontr
                RIGHT JOIN kontr_os_kontakt ko ON ko.id_kontr = k.id
                WHERE kp.id = :id_kontr_perso AND efaktura AND kontakt_aktyw AND ko.email IS NOT NULL
            ", 0);
            SqlAddParameter("id_kontr_perso", (long)ReadField("id_kontr_perso")[0]);
            SqlOpenQuery();

            var emails = new List<string>();
            dynamic data;
            // Each row adds its first column, and the query already drops null addresses.
            while(SqlRead(out data)) {
                emails.Add(data[0]);
            }
            if (emails.Count == 0) {
                ShowM(@"Brak adresatów.
W kontrahentach, w 'Osoba do kontaktu' dodaj e-mail i zaznacz opcje 'E-faktura' i 'Aktywny' na 'Tak'", "Brak adresatów");
                return;
            }

            SqlSetCommand(@"
                SELECT email, password, smtp_server, smtp_port, body, title, imap_server, person, reply_to
                FROM mg_rejestry r
                LEFT JOIN email_config e ON e.id = r.id_email_config
                WHERE r.id = :id_mg_rejestry", 0);
            SqlAddParameter("id_mg_rejestry", (long)ReadField("id_mg_rejestry")[0]);
            SqlOpenQuery();
            // Indexes follow the SELECT order: 0 email, 1 password, 2 smtp_server, 3 smtp_port, 4
            // body, 5 title, 6 imap_server, 7 person, 8 reply_to.
            var config = ReadSelect();
            // The LEFT JOIN gives an empty sender address when the register has no email
            // configuration.
            if (IsEmpty(config[0])) {
                ShowM(@"Brak skonfigurowanego E-maila.
W Deklaracji rejestów uzupełnij pole 'E-mail'", "Brak adresatów");
                return;
            }

            var printer = GetPrinter();
            var pdfExpArgs = new Utils.PdfExportArgs {
                PathName = Path.GetTempFileName(),
                OnlyOriginal = true,
            };
            printer.cmdPdfWriteAuto(pdfExpArgs);

            var email = new Utils.EmailMessage {
                Personalizations = new List<Utils.Personalization> {
                    new Utils.Personalization {
                        // All recipients share one personalization, so they get the same subject
                        // in a single message.
                        Tos = emails.Select(e => new Utils.EmailAddress(e, "")).ToList(),
                        Subject = config[5],
                    }
                },
                Contents = new List<Utils.Content> {
                    new Utils.Content("text/html", config[4]),
                },
                From = new Utils.EmailAddress(config[0], config[7]),
                Attachments = new List<Utils.Attachment> {
                    new Utils.Attachment {
                        Filename = "Faktura.pdf",
                        Content = Convert.ToBase64String(System.IO.File.ReadAllBytes(pdfExpArgs.PathName)),
                    }
                }
            };
            // The bytes were already read into the attachment, so deleting the temporary file here
            // is harmless.
            System.IO.File.Delete(pdfExpArgs.PathName);
            if(!IsEmpty(config[8])) {
                email.ReplyTo = new Utils.EmailAddress(config[8], "");
            }
            SendEmail(email, config[2], config[3], config[0], config[1], config[6]);

            SqlSetCommand(@"
                INSERT INTO email_sent(id_mg_sprzedaz, id_users, recipient)
                VALUES(:id_mg_sprzedaz, (select id from iksys.users where user_name = current_user), :recipient)", 0);
            SqlAddParameter("id_mg_sprzedaz", (long)ReadField("id")[0]);
            SqlAddParameter("recipient", String.Join(";", emails));
            SqlOpenDml();

            ShowM("Wiadomość została wysłana.", "E-mail");
        }
    }
}
