/*
 * Base for email client openers: subclasses implement Open, and ErrorMessage starts as an empty
 * string.
 */
namespace TelreRo.Common.Services.EmailClientService;

public abstract class EmailClientOpenerBase : IEMailClientOpener
{
    public abstract void Open(EmailClientMessage clientMessage);
    public string ErrorMessage { get; set; } = string.Empty;
}
