/*
 * Writes message text to files under configured folders and mails it over SMTP. The static
 * UploadToFolder writes a time-stamped text file, records its name on the passed object, and hands
 * that object to UploadToFolderAndSend, which attaches the file and sends it. UploadFile does the
 * same write under another folder setting but does not mail. SendMailForBatchClose mails a
 * plain-text body with no attachment, and the instance UploadToFolder writes raw bytes.
 */
using CashService.TransactionEntities;
using CashService.Utility;
using System;
using System.Net;
using System.Net.Mail;
using System.Configuration;

namespace CashService.Business
{
public class EmailSend
{
	/// <summary>
	/// Overwrites To, Subject and Body on the passed object, so callers must set Message and
	/// UpdatedFileName first. The attachment path is FileUploadPath joined directly to
	/// UpdatedFileName, so the setting must end with a separator.
	/// </summary>
	public static void UploadToFolderAndSend(UploadAndSendEmail obUploadAndSendEmail)
	{
		string ExportFilePath = System.Configuration.ConfigurationManager.AppSettings.Get("FileUploadPath");
		string To = System.Configuration.ConfigurationManager.AppSettings.Get("To");
		string Subject = System.Configuration.ConfigurationManager.AppSettings.Get("Subject");
		string From = System.Configuration.ConfigurationManager.AppSettings.Get("From");
		string Pwd = System.Configuration.ConfigurationManager.AppSettings.Get("Pwd");
		string Host = System.Configuration.ConfigurationManager.AppSettings.Get("Host");
		string Port = System.Configuration.ConfigurationManager.AppSettings.Get("Port");

		obUploadAndSendEmail.To = To;
		obUploadAndSendEmail.Subject = Subject;
		obUploadAndSendEmail.Body = obUploadAndSendEmail.Message;

			try
			{
				string strFrom = From;
				using (MailMessage message = new MailMessage(strFrom, obUploadAndSendEmail.To))
				{
					message.Subject = obUploadAndSendEmail.Subject;
					message.Body = obUploadAndSendEmail.Body;
					Attachment ObjAttachment = new Attachment((ExportFilePath + obUploadAndSendEmail.UpdatedFileName));
					message.Attachments.Add(ObjAttachment);
					message.IsBodyHtml = false;
					SmtpClient smtp = new SmtpClient();
					smtp.Host = Host;
					smtp.EnableSsl = true;
					NetworkCredential Soft = new NetworkCredential(From, Pwd);
					// Credentials is set after UseDefaultCredentials because that setter resets
					// the credential. This order keeps the From/Pwd login in effect.
					smtp.UseDefaultCredentials = true;
					smtp.Credentials = Soft;
					smtp.Port = Convert.ToInt32(Port);
					smtp.Send(message);
				}
			}
			catch (Exception ex)
			{
				// Failures such as a non-numeric Port or a missing attachment are not rethrown.
				// The collected trace is written and then cleared so it is not logged twice, and
				// then the exception is logged.
				ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
				GenericHandler.TraceLog.Clear();
				ErrorLogging.LogError(ex);
			}
	}

	/// <summary>
	/// The file name is FileName, an underscore, the UTC date as yyyy-MM-dd and the local time as
	/// hh-mm-ss (12-hour clock), joined with no separator, plus .txt. For example, FileName Batch
	/// gives Batch_yyyy-MM-ddhh-mm-ss.txt.
	/// </summary>
	public static void UploadToFolder(UploadAndSendEmail obUploadAndSendEmail)
	{			
		string ExportFilePath = System.Configuration.ConfigurationManager.AppSettings.Get("FileUploadPath");
		string TodaysDate = System.Convert.ToString(DateTime.UtcNow.ToString("yyyy-MM-dd"));
		string TodaysTime = System.Convert.ToString(DateTime.Now.ToString("hh-mm-ss"));

		string ExportFileName = obUploadAndSendEmail.FileName + "_" + TodaysDate + TodaysTime + ".txt";
		System.IO.TextWriter sw = System.IO.File.CreateText(ExportFilePath + ExportFileName);
		// The **EndOfLine** marker becomes the platform newline and the result is stored back on
		// Message, so the mailed body keeps the same line breaks.
		obUploadAndSendEmail.Message = obUploadAndSendEmail.Message.Replace("**EndOfLine**", System.Environment.NewLine);
		sw.WriteLine(obUploadAndSendEmail.Message);
		sw.Close();
		// Set before the send step, which builds the attachment path from this name.
		obUploadAndSendEmail.UpdatedFileName = ExportFileName;
		UploadToFolderAndSend(obUploadAndSendEmail);
	}

		/// <summary>
		/// Returns true only when the UploadFilePath setting and pFileName are both non-empty and
		/// the bytes are written. If either is empty it returns false without touching the disk,
		/// and exceptions are rethrown.
		/// </summary>
		public bool UploadToFolder(string pFileName, byte[] pFileBytes)
		{
			bool blnSuccess = false;
			System.IO.FileStream objFileStrm = null;
			string uploadPath = System.Configuration.ConfigurationManager.AppSettings.Get("UploadFilePath");
			try
			{
				if (!String.IsNullOrEmpty(uploadPath))
				{
				if (!String.IsNullOrEmpty(pFileName))
					{
						string myFilePath = uploadPath + pFileName;
						objFileStrm = new System.IO.FileStream(myFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
						using (System.IO.FileStream outputFileStream = objFileStrm)
						{
							outputFileStream.Write(pFileBytes, 0, pFileBytes.Length);
							blnSuccess = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return blnSuccess;
		}

		/// <summary>
		/// Uses the same naming and marker replacement as the static UploadToFolder, but under
		/// UploadFilePath and without mailing. The caller reads UpdatedFileName afterwards to find
		/// the file.
		/// </summary>
		public static void UploadFile(UploadAndSendEmail obUploadAndSendEmail)
		{
			string ExportFilePath = System.Configuration.ConfigurationManager.AppSettings.Get("UploadFilePath");
			string TodaysDate = System.Convert.ToString(DateTime.UtcNow.ToString("yyyy-MM-dd"));
			string TodaysTime = System.Convert.ToString(DateTime.Now.ToString("hh-mm-ss"));
			string ExportFileName = obUploadAndSendEmail.FileName + "_" + TodaysDate + TodaysTime + ".txt";
			System.IO.TextWriter sw = System.IO.File.CreateText(ExportFilePath + ExportFileName);
			obUploadAndSendEmail.Message = obUploadAndSendEmail.Message.Replace("**EndOfLine**", System.Environment.NewLine);
			sw.WriteLine(obUploadAndSendEmail.Message);
			sw.Close();
			obUploadAndSendEmail.UpdatedFileName = ExportFileName;
		}

		/// <summary>
		/// Mails data.ToString() as plain text with a fixed subject. There is no catch here, so
		/// setting and SMTP failures reach the caller.
		/// </summary>
		public static void SendMailForBatchClose(object data)
		{
			string To = System.Configuration.ConfigurationManager.AppSettings.Get("To");
			string From = System.Configuration.ConfigurationManager.AppSettings.Get("From");
			string Pwd = System.Configuration.ConfigurationManager.AppSettings.Get("Pwd");
			string Host = System.Configuration.ConfigurationManager.AppSettings.Get("Host");
			string Port = System.Configuration.ConfigurationManager.AppSettings.Get("Port");


			string strTo = To;
			string strSubject = "Batch Close Out From Clover";
			string strBody = data.ToString(); ;
			string strFrom = From;
			using (MailMessage message = new MailMessage(strFrom, strTo))
			{
				message.Subject = strSubject;
				message.Body = strBody;
				message.IsBodyHtml = false;
				SmtpClient smtp = new SmtpClient();
				smtp.Host = Host;
				smtp.EnableSsl = true;
				NetworkCredential Soft = new NetworkCredential(From, Pwd);
				smtp.UseDefaultCredentials = true;
				smtp.Credentials = Soft;
				smtp.Port = Convert.ToInt32(Port);
				smtp.Send(message);
			}

		}



	}
}
