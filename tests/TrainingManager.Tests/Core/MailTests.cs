using System;
using System.Collections.Generic;
using System.IO;
using TelreRo.Common.Mail;
using TelreRo.Common.Services.EmailClientService;
using Xunit;

namespace TrainingManager.Tests.Core
{
    // A stand-in xdg-open on PATH records what the program asks the desktop to open (mailto: refused on demand).
    public class MailTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "tm-open-" + Guid.NewGuid().ToString("N"));
        readonly string _path = System.Environment.GetEnvironmentVariable("PATH");
        string Log => Path.Combine(_dir, "opened.txt");

        public MailTests()
        {
            Directory.CreateDirectory(_dir);
            var script = Path.Combine(_dir, "xdg-open");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"" + Log + "\"\ncase \"$1\" in mailto:*) [ -f \"" + _dir + "/refuse\" ] && exit 3;; esac\nexit 0\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            System.Environment.SetEnvironmentVariable("PATH", _dir + ":" + _path);
        }

        public void Dispose() => System.Environment.SetEnvironmentVariable("PATH", _path);

        static KZMail Mail() => new KZMail { EmailSubject = "Health & Safety", EmailBody = "Line 1\r\nLine 2", EmailTo = { "a@x.org", "b@x.org" }, EmailCC = { "c@x.org" } };

        [Fact]
        public void KZMailOpensMailtoLink()
        {
            Mail().Send();
            Assert.Equal("mailto:a@x.org, b@x.org?subject=Health %26 Safety&body=Line 1%0d%0aLine 2&CC=c@x.org", File.ReadAllText(Log).Trim());
        }

        [Fact]
        public void RefusedMailtoFallsBackToEmlFile()
        {
            File.WriteAllText(Path.Combine(_dir, "refuse"), "");
            Mail().Send();
            var opened = File.ReadAllLines(Log);
            Assert.Equal(3, opened.Length); // KZMail's link, the service's link, then the .eml file
            Assert.StartsWith("mailto:a@x.org, b@x.org?subject=Health%20%26%20Safety&body=Line%201%0D%0ALine%202&CC=c@x.org", opened[1]);
            var eml = File.ReadAllText(opened[2]);
            Assert.Contains("X-Unsent: 1", eml);
            Assert.DoesNotContain("From:", eml);
            Assert.Contains("Subject: Health & Safety", eml);
            Assert.Contains("c@x.org", eml);
            Assert.Contains("Line 2", eml);
        }

        [Fact]
        public void TooLongLinkGoesToBackupOpener()
        {
            var service = new EmailClientService(new MailToLinkEmailClientOpener(), new List<IEMailClientOpener> { new EmlFileEmailClientOpener() });
            service.OpenEmailClient(new EmailClientMessage { EmailTo = { "a@x.org" }, EmailBody = new string('x', 2500) });
            Assert.True(service.Success);
            Assert.IsType<ApplicationException>(Assert.Single(service.Errors));
            Assert.EndsWith(".eml", File.ReadAllText(Log).Trim());
        }
    }
}
