using System;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;

namespace TelreRo.Common.Services.EmailClientService;

public class EmlFileEmailClientOpener : EmailClientOpenerBase, IEMailClientOpener
{
    public override void Open(EmailClientMessage clientMessage)
    {
        // Set up the temp file folder path
        TempFileManager.SubFolderName = "KZTEMP";
        TempFileManager.TempFileIdentifier = "kztmp";

        // If the folder exists, clear it of all .eml files. If it does not exist, create it.
        if (Directory.Exists(TempFileManager.FolderPath))
        {
            TempFileManager.ClearFiles("*.eml");
        }
        else
        {
            Directory.CreateDirectory(TempFileManager.FolderPath);
        }

        // Create and send the message before searching. The from line is defaulted; to, CC, subject and body
        //  are the message's.
        using var msg = new MailMessage("remove@temp.com", string.Join(",", clientMessage.EmailTo.ToArray()), clientMessage.EmailSubject, clientMessage.EmailBody);
        foreach (string cc in clientMessage.EmailCC) msg.CC.Add(cc);
        // Create and send it to the temp folder
        using (var client = new SmtpClient())
        {
            client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
            client.PickupDirectoryLocation = TempFileManager.FolderPath;
            client.Send(msg);
            msg.Attachments.Dispose();

            // Find the file in the temp folder. Should only find one file.
            string[] files = Directory.GetFiles(TempFileManager.FolderPath, "*.eml");
            if (files.Length > 0)
            {
                // There should only be one file in the folder.
                string oldFileFullPathName = files[0];

                string newFileFullPathName = TempFileManager.AddTempFileIdentifier(oldFileFullPathName);
                // Rename the temp file to the destination filename, adding a prefix to delete this file.
                File.Move(oldFileFullPathName, newFileFullPathName);

                // Change the newly created file so that Outlook will open as a new email message.
                // Read the file's contents to a string, look for "From:" and replace it.
                string emlFile = File.ReadAllText(newFileFullPathName);
                emlFile = Regex.Replace(emlFile, "From: .*?\r\n", "X-Unsent: 1\r\n");
                
                using (var stream = File.Open(newFileFullPathName, FileMode.Create))
                {
                    using (var writer = new BinaryWriter(stream))
                    {
                        writer.Write(System.Text.Encoding.UTF8.GetBytes(emlFile));
                    }
                }

                Utilities.OpenFile(newFileFullPathName);
            }
        } // using (SmtpClient client = new SmtpClient())
    }
}
