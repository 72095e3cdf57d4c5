/*
 * Holds the data for an email that is handed to a client opener; every property starts non-null,
 * with empty text and empty recipient lists.
 */
using System.Collections;

namespace TelreRo.Common.Services.EmailClientService;

public class EmailClientMessage
{
    public string EmailSubject { get; set; } = string.Empty;
    public string EmailBody { get; set; } = string.Empty;
    public ArrayList EmailTo { get; set; } = new ArrayList();
    public ArrayList EmailCC { get; set; } = new ArrayList();
}
