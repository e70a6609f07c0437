/*
 * Sends one HTML email per call through the SMTP server named by the SmtpHost and SmtpPort app
 * settings. The connection uses SSL and fixed network credentials instead of the process identity.
 */
using System.Linq;
using System.Net.Mail;
using ThermoCalc2012.Data;

namespace ThermoCalc2012.Common
{
    public static class EmailSender
    {
        public static void SendEmail(string from, string to, string subject, string body)
        {
                        SmtpClient smtpClient = new SmtpClient();
            smtpClient.Host = System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpHost"];
            // Convert.ToInt32 returns 0 when the setting is missing and throws FormatException
            // when it is not numeric.
            smtpClient.Port = System.Convert.ToInt32(System.Web.Configuration.WebConfigurationManager.AppSettings["SmtpPort"]);
            smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;

            smtpClient.EnableSsl = true; 

            smtpClient.UseDefaultCredentials = false;

            smtpClient.Credentials = new System.Net.NetworkCredential("calc@mailer.example", "PASSWORD_PLACEHOLDER");
            MailMessage mailMessage = new MailMessage(from, to, subject, body);
            mailMessage.IsBodyHtml = true;
            // Both objects are disposed after Send. Any SmtpException from Send reaches the caller
            // uncaught.
            using (smtpClient)
            using (mailMessage)
                smtpClient.Send(mailMessage);
        }
    }
}
