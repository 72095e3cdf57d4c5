using System.Collections.Generic;

namespace TelreRo.Common.Mail;

// Simple MAPI is a Windows mail interface that is not available here: ShowDialog only reports that.
public class MapiMail
{
    public enum RecipientType
    {
        To,
        CC
    }

    public string Subject { get; set; }
    public string Body { get; set; }
    public RecipientCollection Recipients { get; } = new RecipientCollection();
    public string ErrorMessage { get; private set; } = string.Empty;

    public void ShowDialog()
    {
        ErrorMessage = "MAPI mail is not available on this system.";
    }

    public class RecipientCollection : List<KeyValuePair<string, RecipientType>>
    {
        public void Add(string address, RecipientType type) => Add(new KeyValuePair<string, RecipientType>(address, type));
    }
}
