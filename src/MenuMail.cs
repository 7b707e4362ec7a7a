/*
 * Builds a fixed test message and sends it through Gmail's SMTP server on port 587 with SSL and
 * explicit network credentials.
 */
using UnityEngine;
using System.Net.Mail;

public class MenuMail : MonoBehaviour {
	void SendEmaill()
             {
             System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
            mail.To.Add("recipient@mail.example");
            mail.Subject = "Email message from Alex sent by Unity";
            mail.Body = "Test email";
            mail.From = new System.Net.Mail.MailAddress("sender@mail.example", "YOUR_PASSWORD");

           System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("smtp.gmail.com", 587);
          client.Credentials = new System.Net.NetworkCredential("sender@mail.example", "YOUR_PASSWORD");
          client.EnableSsl = true;
           client.UseDefaultCredentials = false;
          // Send blocks until the server replies and throws an SmtpException on failure.
          client.Send(mail);
 }
}
