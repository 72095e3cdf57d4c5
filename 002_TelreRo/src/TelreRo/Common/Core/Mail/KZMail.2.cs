using System;
using System.Collections.Generic;
using TelreRo.Common.Services.EmailClientService;

namespace TelreRo.Common.Mail;

public partial class KZMail
{
    // When the mailto link can't be opened: the e-mail client service (mailto within its length limit, else an .eml file).
    private bool SendViaEmailClientService()
    {
        var message = new EmailClientMessage { EmailSubject = EmailSubject, EmailBody = EmailBody, EmailTo = EmailTo, EmailCC = EmailCC };
        try
        {
            new EmailClientService(new MailToLinkEmailClientOpener(), new List<IEMailClientOpener> { new EmlFileEmailClientOpener() }).OpenEmailClient(message);
            return true;
        }
        catch (Exception ex)
        {
            ErrorMessage += Environment.NewLine + ex.Message;
            return false;
        }
    }
}
