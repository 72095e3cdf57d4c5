/*
 * Gathers the subject, body and recipients and sends them through one of two senders: a mailto
 * link, which Send uses, or a MAPI dialog. Each send method copies the fields into its sender.
 * Whether or not the sender throws, its error text is appended to ErrorMessage, with a blank line
 * between it and any earlier text. Send catches failures, shows the accumulated ErrorMessage and
 * logs the exception.
 */
using System;
using System.Collections;

namespace TelreRo.Common.Mail;

public class KZMail
{
    public void Send()
    {
        try
        {
            // Send only ever takes the mailto path; SendViaMAPIMail has to be called directly.
            SendViaMailToLink();
        }
        catch (Exception ex)
        {
            Forms.MessageBoxInformation.Show(ErrorMessage, "Unable to send email");
            ExceptionLogger.Log(ex);
        }
    }

    public string ErrorMessage { get; set; } = string.Empty;

    public string EmailSubject { get; set; } = string.Empty;

    public string EmailBody { get; set; } = string.Empty;

    public ArrayList EmailTo { get; set; } = new ArrayList();
    public ArrayList EmailCC { get; set; } = new ArrayList();

    public virtual void SendViaMailToLink()
    {
        var mailToLink = new MailToLinkSender();
        mailToLink.EmailSubject = EmailSubject;
        mailToLink.EmailBody = EmailBody;
        foreach (string item in EmailTo)
        {
            mailToLink.EmailTo.Add(item);
        }
        foreach (string item in EmailCC)
        {
            mailToLink.EmailCC.Add(item);
        }
        try
        {
            // With false, MailToLinkSender throws on failure instead of showing its own message
            // box, so the failure reaches Send's handler.
            mailToLink.Send(false);
        }
        finally
        {
            // Example: an existing "A" plus a sender error "B" becomes "A", two newlines, then
            // "B"; an empty ErrorMessage simply becomes "B".
            if (!string.IsNullOrEmpty(ErrorMessage))
            {
                //terminate line and add an extra line.
                ErrorMessage = ErrorMessage + Environment.NewLine + Environment.NewLine;
            }
            ErrorMessage += mailToLink.ErrorMessage;
        }
    }

    public void SendViaMAPIMail()
    {
        var mailSender = new MapiMail
        {
            Subject = EmailSubject,
            Body = EmailBody
        };
        foreach (string item in EmailTo)
        {
            mailSender.Recipients.Add(item, MapiMail.RecipientType.To);
        }
        foreach (string item in EmailCC)
        {
            mailSender.Recipients.Add(item, MapiMail.RecipientType.CC);
        }
        try
        {
            mailSender.ShowDialog();
        }
        finally
        {
            if (!string.IsNullOrEmpty(ErrorMessage))
            {
                //terminate line and add an extra line.
                ErrorMessage = ErrorMessage + Environment.NewLine + Environment.NewLine;
            }
            ErrorMessage += mailSender.ErrorMessage;
        }
    }
}
