/*
 * Sends a test email, built from the current mail configuration record, to an address the user
 * types. The sender, subject, HTML body, optional reply-to and server settings come from record
 * fields, while the password is read from email_config by the record id.
 */
namespace QualaTro.Algor.M1.LorriNix {
using QualaTro.Algor.Utils;
using System.Collections.Generic;
public class MAILTEST : AlgorBase {
public void A00() {
string email = MyInputBox("TextBox", "Podaj adresata", "example@example.com");
// A typed value equal to Cancel ends the method without sending.
if (Equals(email,"Cancel")) {
return ;
}
EmailMessage message = new EmailMessage()
{
	Personalizations = new List<Personalization>()
	{
		new Personalization()
		{
			Tos = new List<EmailAddress>()
			{
				new EmailAddress(email, "")
			},
			Subject = (string)ReadField("title")[0]
		}
	},
	Contents = new List<Content>
	{
		new Content("text/html",ReadField("body")[0])
	},
	From = new EmailAddress(ReadField("email")[0],ReadField("person")[0])
};

var replyTo = ReadField("reply_to")[0];
if(!IsEmpty(replyTo))
{
    message.ReplyTo = new EmailAddress(replyTo,"");
}

long id = (long)ReadField("id")[0];
SqlSetCommand("SELECT password FROM email_config WHERE id = :id");
SqlAddParameter("id",id);
// SendEmail gets this password from the table, not from a record field.
string password = (string)SqlOpenFun();
SendEmail(message, ReadField("smtp_server")[0], ReadField("smtp_port")[0], ReadField("email")[0], password, ReadField("imap_server")[0]);
ShowM("Wiadomość została wysłana.","E-mail");
}
}
}
