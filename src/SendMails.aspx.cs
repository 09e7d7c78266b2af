/*
 * Sends two test HTML emails through one SMTP client on port 25 each time the page loads, reusing
 * a single message and changing only its recipient between sends.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Net;
using System.Configuration;

public partial class Forms_SendMails : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The host comes from the SmtpHost app setting; the using block disposes the client after
        // both sends.
        using (SmtpClient sm = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"], 25))
        {
            sm.Credentials = new NetworkCredential("notification@mail.example", "<SMTP_PASSWORD>");
            MailMessage msg = new MailMessage();
            msg.From = new MailAddress("notify@mail.example");

            //Mail to External users/Recipients
            msg.To.Clear();
            msg.To.Add("recipient1@mail.example");
            msg.Subject = "Testing Mail server";
            msg.IsBodyHtml = true;
            msg.Body = "Test Success";
            // Send is synchronous, so an exception here skips the second send and leaves
            // Page_Load.
            sm.Send(msg);
            // Clearing first makes the second send go to one recipient only, not to both.
            msg.To.Clear();
            msg.To.Add("recipient2@mail.example");
            msg.Subject = "Testing Mail server";
            msg.IsBodyHtml = true;
            msg.Body = "Test Success";
            sm.Send(msg);
        }
    }
}
