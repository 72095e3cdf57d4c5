/*
 * Builds a mailto URI from an EmailClientMessage: the To addresses joined by ", ", then the
 * escaped subject and body, then the CC addresses.
 */
namespace TelreRo.Common.Services.EmailClientService;

public class MailToLinkBuilder
{
    private readonly EmailClientMessage _clientMessage;

    public MailToLinkBuilder(EmailClientMessage emailClientMessage)
    {
        _clientMessage = emailClientMessage;
    }

    /// <summary>
    /// This text should be displayed in the body of the email.
    /// </summary>
    public string MailToLinkText
    {
        // Example: To {a@x, b@x}, subject "Hi there", an empty body and no CC give "mailto:a@x,
        // b@x?subject=Hi%20there&body=&CC=". The addresses are inserted as given; only the subject
        // and body go through EscapeDataString.
        get
        {
            const string delimiter = ", ";
            var mailToLink = "mailto:";
            foreach (string item in _clientMessage.EmailTo)
            {
                mailToLink += item + delimiter;
            }
            // Removes the trailing delimiter the loop leaves behind; nothing is removed when the
            // list is empty.
            if (mailToLink.EndsWith(delimiter))
            {
                mailToLink = mailToLink.Remove(mailToLink.Length - delimiter.Length);
            }
            mailToLink += "?subject=" + System.Uri.EscapeDataString(_clientMessage.EmailSubject ?? string.Empty) + "&body=" + System.Uri.EscapeDataString(_clientMessage.EmailBody ?? string.Empty) + "&CC=";
            foreach (string item in _clientMessage.EmailCC)
            {
                mailToLink += item + delimiter;
            }
            if (mailToLink.EndsWith(delimiter))
            {
                mailToLink = mailToLink.Remove(mailToLink.Length - delimiter.Length);
            }
            return mailToLink;
        }
    }
}
