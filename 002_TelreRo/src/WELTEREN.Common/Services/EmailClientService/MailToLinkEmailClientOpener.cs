/*
 * Opens the default email client with a mailto link built from the message and rejects links
 * longer than 2000 characters. Both that length check and a failed open throw
 * ApplicationException, which lets EmailClientService move on to a backup opener.
 */
using System;

namespace TelreRo.Common.Services.EmailClientService;

public class MailToLinkEmailClientOpener : EmailClientOpenerBase, IEMailClientOpener
{
    private const int MAXIMUM_MAIL_TO_LINK_LENGTH = 2000;

    public override void Open(EmailClientMessage clientMessage)
    {
        var mailToLink = new MailToLinkBuilder(clientMessage).MailToLinkText;
        if (mailToLink.Length > MAXIMUM_MAIL_TO_LINK_LENGTH)
        {
            throw new ApplicationException("MailTo link exceeds the maximum length.");
        }

        try
        {
            DefaultBrowser.Open(mailToLink, false);
        }
        catch (Exception e)
        {
            // The error text, including the full exception, stays in ErrorMessage after the throw.
            ErrorMessage = "Error opening mailto link: " + e;
            throw new ApplicationException(ErrorMessage);
        }
    }
}
