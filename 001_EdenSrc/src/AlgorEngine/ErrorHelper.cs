/*
 * Reports an error by email whose subject names the company, optional branch, user and title, and
 * whose body adds process memory, app version and local time to the message. When a capture of the
 * active window can be saved as a JPEG, it is attached. Sending is asynchronous, and the
 * completion handler disposes the client and message and deletes the temporary image. If a
 * database connection is open and a public error_info table exists, the same extended message is
 * also inserted there. Exceptions inside the main try block are caught and discarded, so a failed
 * report does not reach the caller.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;
using Eden.Src.Utils;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Mail;

namespace Eden.Src.AlgorEngine
{
	public static class ErrorHelper
	{
		public static void SendErrorNotification(string title, string message)
		{
			// One specific login, compared after lowercasing, skips reporting entirely.
			if (UserDataProvider.UserLogin.ToLowerInvariant() == "devuser")
			{
				return;
			}
			try
			{
				string path = Path.Combine(global::Eden.Src.Utils.LocalAppPathProvider.GetLocalPath(), "error.jpg");
				Path.GetDirectoryName(Program.EdenConfig.EdPrimoPath);
				SmtpClient client = new SmtpClient("smtp.mail.example", 587);
				MailMessage mailMessage = new MailMessage(new MailAddress("error-reports@mail.example", "EDEN Raport Błędu"), new MailAddress("office@mail.example"));
				mailMessage.To.Add(new MailAddress("support@mail.example"));
				client.Timeout = 10000;
				client.DeliveryMethod = SmtpDeliveryMethod.Network;
				client.UseDefaultCredentials = false;
				client.Credentials = new NetworkCredential("error-reports@mail.example", "<SMTP_PASSWORD>");
				client.EnableSsl = true;
				if (string.IsNullOrEmpty(MyForm.MyOddz))
				{
					mailMessage.Subject = "Błąd w EDENE: Firma: " + CompanyDataProvider.IdFirm + ", Uzytkownik: " + UserDataProvider.UserLogin + ", " + title;
				}
				else
				{
					mailMessage.Subject = "Błąd w EDENE: Firma: " + CompanyDataProvider.IdFirm + "  " + MyForm.MyOddz + ", Uzytkownik: " + UserDataProvider.UserLogin + ", " + title;
				}
				// Private memory is shown in whole megabytes by integer division, e.g. 157,286,400
				// bytes / 1024 / 1024 = 150.
				message = message + "\nPamieć=" + (Process.GetCurrentProcess().PrivateMemorySize64 / 1024 / 1024).ToString() + " Mb";
				message = message + "\nWersja=" + LocalAppPathProvider.EdenFileVersion;
				message = message + "\nCzas=" + DateTime.Now.ToString();
				mailMessage.Body = ((message != null) ? message : "Sprawdź załączniki");
				// The flag lets a failed save be ignored, so the email is still sent, just without
				// the screenshot.
				bool saved = false;
				using (Bitmap img = ScreenCaptureHelper.CaptureActiveWindow())
				{
					try
					{
						img.Save(path, ImageFormat.Jpeg);
						saved = true;
					}
					catch (Exception)
					{
					}
				}
				if (saved)
				{
					AddAttachment(mailMessage, path);
				}
				// This runs only after SendAsync finishes. The message is disposed before the
				// delete so that the attachment releases the image file first.
				client.SendCompleted += delegate
				{
					client.Dispose();
					mailMessage.Dispose();
					try
					{
						File.Delete(Path.Combine(global::Eden.Src.Utils.LocalAppPathProvider.GetLocalPath(), "error.jpg"));
					}
					catch (Exception)
					{
					}
				};
				client.SendAsync(mailMessage, null);
				// The email has already been dispatched, so without an open connection only
				// database logging is skipped.
				if (!DbFactory.IsConnectionOpen())
				{
					return;
				}
				try
				{
					object value;
					using (IDbCommand existsCommand = DbFactory.GetCommand("SELECT EXISTS ( SELECT 1 FROM information_schema.tables  WHERE table_schema = 'public' AND table_name = 'error_info' )"))
					{
						value = existsCommand.ExecuteScalar();
					}
					// Anything other than a boolean true, such as null, means the table is absent
					// and nothing is inserted.
					if (!(value is bool) || !((bool)value))
					{
						return;
					}
					using (IDbCommand dbCommand = DbFactory.GetCommand(" insert into error_info (  data,  uzytkownik,  message ) \n                                                              values( now(), :uzytkownik, :message ) "))
					{
						dbCommand.Parameters.Add(DbFactory.GetDataParameter("uzytkownik", UserDataProvider.UserLogin));
						dbCommand.Parameters.Add(DbFactory.GetDataParameter("message", message));
						try
						{
							dbCommand.ExecuteNonQuery();
						}
						catch (Exception)
						{
						}
						finally
						{
							// Clearing the parameters in finally runs whether or not the insert
							// succeeded.
							dbCommand.Parameters.Clear();
						}
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// A missing file is silently skipped rather than making the Attachment constructor fail.
		/// </summary>
		private static void AddAttachment(MailMessage mail, string fileName)
		{
			if (File.Exists(fileName))
			{
				mail.Attachments.Add(new Attachment(fileName));
			}
		}
	}
}
