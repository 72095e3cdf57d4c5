/*
 * Opens an email client with the default opener and, if that throws, tries each backup opener in
 * order until one succeeds. Every exception along the way is collected in Errors. If no opener
 * succeeds, all of them are joined into one ApplicationException.
 */
using System;
using System.Collections.Generic;

namespace TelreRo.Common.Services.EmailClientService;

public class EmailClientService : IEmailClientService
{
    private readonly IEMailClientOpener _defaultEmailClientOpener;
    private readonly IList<IEMailClientOpener> _backupEMailClientOpeners;

    /// <summary>
    /// Success and Errors keep their values across calls on the same instance; nothing here clears
    /// them.
    /// </summary>
    public bool Success { get; set; }

    public List<Exception> Errors { get; set; }

    public EmailClientService(IEMailClientOpener defaultEMailClientOpener, IList<IEMailClientOpener> backupEMailClientOpeners)
    {
        _defaultEmailClientOpener = defaultEMailClientOpener;
        _backupEMailClientOpeners = backupEMailClientOpeners;
        Errors = new List<Exception>();
    }

    public void OpenEmailClient(EmailClientMessage message)
    {
        try
        {
            _defaultEmailClientOpener.Open(message);
            Success = true;
        }
        catch (Exception ex)
        {
            Errors.Add(ex);
            foreach (var backupEmailOpener in _backupEMailClientOpeners)
            {
                try
                {
                    backupEmailOpener.Open(message);
                    Success = true;
                    break;
                }
                catch (Exception backupEx)
                {
                    Errors.Add(backupEx);
                }
            }
        }

        if (Success)
        {
            return;
        }

        var errMessage = "Error opening email client.";
        foreach (var exception in Errors)
        {
            // Each exception is appended after a space through its ToString, which includes the
            // type, the message and the stack trace.
            errMessage += " " + exception;
        }

        throw new ApplicationException(errMessage);
    }
}
