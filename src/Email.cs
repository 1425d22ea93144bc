/*
 * Sends mail over SMTP with System.Net.Mail and shows a Windows Forms message box on failure
 * instead of throwing. One overload mails an override password, logging in with the sender address
 * and a password decoded from config84. The other mails a report with the file at
 * processdata.EmailFileLocation attached. If that send fails, it retries once with sender,
 * credentials and host read from the GUI.GlobalResources resources. Both overloads add the
 * optional second recipient the same way.
 */
using System;
using System.Linq;
using System.Resources;
using System.Text;
using Processdata;

class Email
{
    public Email()
    {
    }

    //Email for override password
    public static void email(string email,
                             String overridepassword,
                             bool same,
                             String sameemail,
                             String config84)
    {
        // Any exception thrown while building or sending the message is caught here and reported,
        // never rethrown to the caller.
        try
        {
            System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
            System.Net.Mail.MailMessage mailMessage = new System.Net.Mail.MailMessage();
           
            // Take first argument use it for email 
            smtpClient.Credentials = new System.Net.NetworkCredential(email, Processdata.processdata.decoder(config84));
            // SMTP port
            smtpClient.Port = 587;
            // Host address for SMTP server
            smtpClient.Host = ConfigValue.Get_smtpserver();
            //Enable SSL
            smtpClient.EnableSsl = true;

            // Taking first argument and setting it to email sender	
            mailMessage.From = new System.Net.Mail.MailAddress(email);
            // To send the email to same person
            if (email.Length != 0)
            {
                mailMessage.To.Add(email);
            }
            else
            {
                mailMessage.To.Add("mailbox@sender.example");
            }


            // Add address for same email
            if (same)
                if (sameemail.Length != 0)
                {
                    // The second address is added only when same is true and sameemail is
                    // non-empty. A null sameemail with same true throws, which ends in the error
                    // box.
                    mailMessage.To.Add(sameemail);
                }

            mailMessage.Subject = "Override Password";

            mailMessage.Body = overridepassword;

            // Send blocks until the server accepts the message or an exception is thrown.
            smtpClient.Send(mailMessage);

            mailMessage.Dispose();

        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message + "\nReport emailing failed!", "Email Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

        }

    }

    //Emailer Function
    public static void email(string reportname,
                             string startdate,
                             string enddate,
                             string email,
                             string report,
                             bool same,
                             string sameemail,
                             object config84)
    {
        ResourceManager R1 = null;
        Exception E2 = null, E1 = null;
        
        //Create Email Attachment
        System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment("" + String.Format("{0}", Processdata.processdata.EmailFileLocation) + "");
        System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient();
        System.Net.Mail.MailMessage mailMessage = new System.Net.Mail.MailMessage();
        //Attach 
        mailMessage.Attachments.Add(attachment);

        //Set sender
        mailMessage.From = new System.Net.Mail.MailAddress(email);

        //Send To
        try
        {
            // To send the email to same person
            if (email.Length != 0)
            {
                mailMessage.To.Add(email);
            }
            else
            {
                mailMessage.To.Add("mailbox@sender.example");
            }

            // Add address for same email
            if (same)
                if (sameemail.Length != 0)
                {
                    mailMessage.To.Add(sameemail);
                }

            // For example, reportname "Weekly", startdate "s" and enddate "e" give the subject
            // "Lotto report Weekly s e".
            mailMessage.Subject = "Lotto report " + reportname + " " + startdate + " " + enddate;

            // The body holds the report text, a blank line, three address lines from
            // ConfigValue.Get_Address(1) to (3), a blank line and fixed closing text.
            mailMessage.Body = report + "\n\n" + ConfigValue.Get_Address(1) + "\n"
                                      + ConfigValue.Get_Address(2) + "\n"
                                      + ConfigValue.Get_Address(3) + "\n\n"
                                      + "Thank you for using LT System Software... \n\nYour report is in the attachment.";

            //remove rn from email
            email = email.Replace('\r', ' ').Replace('\n', ' ');

            // This runs after From and To were set, so the CR/LF replacement above changes only
            // the login user name. The first attempt uses port 587 with SSL.
            smtpClient.Credentials = new System.Net.NetworkCredential(email, ConfigValue.Get_PriPass());
            // SMTP port
            smtpClient.Port = 587;
            // Host address for SMTP server
            smtpClient.Host = ConfigValue.Get_smtpserver();
            //Enable SSL
            smtpClient.EnableSsl = true;
            //Send email
            smtpClient.Send(mailMessage);
        }
        catch (Exception e)
        {
            E1 = e;
            try
            {

                // The fallback attempt reuses the same message and client, changing only the
                // sender, login, host and port, and turning SSL off. A resource key that is
                // missing gives null from GetString, which makes the setup below fail into the
                // inner catch.
                R1 = new ResourceManager("GUI.GlobalResources", System.Reflection.Assembly.GetExecutingAssembly());
                //Set From email
                mailMessage.From = new System.Net.Mail.MailAddress(R1.GetString("priemail"));
                //Set to email login password
                smtpClient.Credentials = new System.Net.NetworkCredential(R1.GetString("priemail"), R1.GetString("emailpass"));
                //Set Host
                smtpClient.Host = R1.GetString("prihost");
                //Set port
                smtpClient.Port = 26;
                //Enable SSL
                smtpClient.EnableSsl = false;
                //Send email
                smtpClient.Send(mailMessage);
            }
            catch (Exception x)
            {

                E2 = x;
                // Both the first and the second error message are shown together in one box.
                System.Windows.Forms.MessageBox.Show(e.Message + "\nAttempt 2" + E2.Message + "\nReport emailing failed!", "Email Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }//catch
        // Disposing the message also disposes its attachment, which releases the report file after
        // either attempt.
        mailMessage.Dispose();
    }//Function

}//Class
