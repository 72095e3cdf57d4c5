/*
 * Collects a reply address, subject and message, and when Send is clicked builds a KZMail from the
 * boxes' current text and sends it to the fixed support address. The constructor lays the three
 * text boxes on the inherited middle panel with AddRow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.Mail;

namespace TelreRo.Common.Forms
{
    public class FeedbackForm : TwoPanelFormBase
    {
        private const string SupportAddress = "support@software-vendor.example";
        private readonly KryptonTextBox textBoxEmail = new KryptonTextBox { Name = "textBoxEmail" };
        private readonly KryptonTextBox textBoxSubject = new KryptonTextBox { Name = "textBoxSubject" };
        private readonly KryptonTextBox textBoxMessage = new KryptonTextBox { Name = "textBoxMessage", Multiline = true, ScrollBars = ScrollBars.Vertical, Height = 150 };

        public FeedbackForm()
        {
            Text = "Ask a Question / Send Feedback";
            ClientSize = new Size(460, 300);
            panelMiddle.AddRow("Your e-mail address:", textBoxEmail, 10, 300);
            panelMiddle.AddRow("Subject:", textBoxSubject, 40, 300);
            panelMiddle.AddRow("Message:", textBoxMessage, 70, 300);
            buttonOk.Text = "Send";
            // The inherited OK button keeps DialogResult OK, so a modal dialog closes once the
            // mail has been sent.
            buttonOk.Click += (s, e) => CreateMail().Send();
        }

        public string EmailAddress { get => textBoxEmail.Text; set => textBoxEmail.Text = value; }

        private KZMail CreateMail()
        {
            var mail = new KZMail
            {
                EmailSubject = Application.ProductName + " " + Application.ProductVersion + ": " + textBoxSubject.Text,
                EmailBody = textBoxMessage.Text + System.Environment.NewLine + System.Environment.NewLine + "Reply to: " + EmailAddress,
            };
            mail.EmailTo.Add(SupportAddress);
            // A CC is added only for a non-empty address, but the body always ends with a "Reply
            // to:" line, which may be blank.
            if (EmailAddress.Length > 0) mail.EmailCC.Add(EmailAddress);
            return mail;
        }
    }
}
