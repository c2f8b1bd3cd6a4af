/*
 * Sends HTML mail over SMTP with SSL, logging in with the sender address and the password given to
 * the constructor. One SmtpClient is created up front and reused by every SendEmail call, and
 * failures show up as a false return plus LastError instead of exceptions.
 */
using System;
using System.Text;
using System.Net.Mail;
using System.Net;


namespace DaoLiteMappingTool
{
    public class EmailSender
    {
        SmtpClient sender;
        string from;
        string lastError = "";

        public EmailSender(string host,string from,int port, string pwd)
        {
            this.from = from;
            sender = new SmtpClient(host, port);
            sender.EnableSsl = true;
            sender.Credentials = new NetworkCredential(from, pwd);
        }

        public string LastError
        {
            get { return lastError; }
        }

        public bool SendEmail(string to, string title, string body)
        {
            try
            {
                MailMessage message = new MailMessage(from,to, title,body);
                message.IsBodyHtml = true;
                message.BodyEncoding = System.Text.Encoding.Default;//这里需要注意
                message.SubjectEncoding = System.Text.Encoding.Default;//这里需要注意
                sender.Send(message);
                return true;
            }
            catch (Exception ex)
            {
                // lastError is written only here and never cleared, so after a later success it
                // still holds the previous failure.
                lastError = ex.Message;
                return false;
            }
        }
    }
}
