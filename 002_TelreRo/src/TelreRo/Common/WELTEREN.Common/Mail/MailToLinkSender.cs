/*
 * Builds a mailto link from the recipients, subject and body and passes it to DefaultBrowser. The
 * subject and body are URL-encoded and then have their plus signs turned back into spaces, while
 * the addresses are inserted as given. On failure it either shows a message box or throws,
 * depending on displayErrorMessages.
 */
using System;
using System.Collections;
using System.Web;
using TelreRo.Common.Forms;

namespace TelreRo.Common.Mail;

public class MailToLinkSender
{
    public string ErrorMessage { get; set; }
    private string _emailBody = string.Empty;
    public string EmailSubject { get; set; } = string.Empty;

    public string EmailBody
    {
        get => _emailBody;
        // The body is encoded when it is set, so the getter returns the encoded form. Example: "a
        // b&c" becomes "a+b%26c" and then "a b%26c".
        set
        {
            _emailBody = HttpUtility.UrlEncode(value);
            _emailBody = _emailBody.Replace("+", " ");
        }
    }

    public ArrayList EmailTo { get; set; } = new ArrayList();
    public ArrayList EmailCC { get; set; } = new ArrayList();

    public virtual void Send(bool displayErrorMessages)
    {
        // ErrorMessage is reset on each call, so it only holds the text of the latest failure.
        ErrorMessage = string.Empty;
        const string delimiter = ", ";
        var mailToLink = "mailto:";
        foreach (string item in EmailTo)
        {
            mailToLink += item + delimiter;
        }
        if (mailToLink.EndsWith(delimiter))
        {
            mailToLink = mailToLink.Remove(mailToLink.Length - delimiter.Length);
        }
        mailToLink += "?subject=" + HttpUtility.UrlEncode(EmailSubject)?.Replace("+", " ") + "&body=" + EmailBody + "&CC=";
        foreach (string item in EmailCC)
        {
            mailToLink += item + delimiter;
        }
        if (mailToLink.EndsWith(delimiter))
        {
            mailToLink = mailToLink.Remove(mailToLink.Length - delimiter.Length);
        }

        try
        {
            DefaultBrowser.Open(mailToLink, displayErrorMessages);
        }
        catch(Exception e)
        {
            ErrorMessage = "Mail To Error:" + Environment.NewLine;
            ErrorMessage += e.Message;
            // When messages are not displayed, the failure is thrown again as an
            // ApplicationException that carries the same text stored in ErrorMessage.
            if (displayErrorMessages)
            {
                MessageBoxInformation.Show("The message could not be sent. Check to confirm that you have a default email client set in your internet settings.  In Internet Explorer, go to Tools --> Internet Options, and then check the Programs tab." + Environment.NewLine + "Additional Details: " + e.Message, "Message not sent");
            }
            else
            {
                throw new ApplicationException(ErrorMessage);
            }
        }
    }
}
