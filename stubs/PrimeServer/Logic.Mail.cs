// Stand-in for the Prime application server, written from this repository's callers: the mail service. Mails go out
// through SMTP (System.Net.Mail) with the server, port, SSL, sender and login of the settings the call carries (the
// stored settings when it carries none); there is no fixed host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using Prime.DataObjects;

namespace PrimeServer
{
    public partial class Logic
    {
        static void SendSmtp(PrimeSettingsData settings, IEnumerable<string> to, string subject, string body)
        {
            if (string.IsNullOrEmpty(settings.MailServer)) throw new InvalidOperationException("No mail server is set in the settings.");
            using (var client = new SmtpClient(settings.MailServer, settings.MailServerPort > 0 ? settings.MailServerPort : 25) { EnableSsl = settings.MailServerEnableSsl })
            using (var message = new MailMessage { From = new MailAddress(settings.MailFrom), Subject = subject, Body = body, IsBodyHtml = settings.MailAsHtml })
            {
                if (!string.IsNullOrEmpty(settings.MailUser)) client.Credentials = new NetworkCredential(settings.MailUser, settings.MailPassword);
                foreach (var address in to) message.To.Add(address);
                client.Send(message);
            }
        }

        /// <summary>MailTestController counts any non-empty answer as sent; a failed send is a fault with SMTP's message.</summary>
        public string MailService_SendMailWithSettings(List<string> to, string subject, string body, PrimeSettingsData primeSettingsData)
        {
            var settings = primeSettingsData ?? Settings;
            SendSmtp(settings, to, subject, body);
            return "Sent to " + string.Join(", ", to) + " via " + settings.MailServer;
        }

        /// <summary>
        /// Reminders of the booking days not finished (the stored UnfinishedBookingDaysData before today) of the active
        /// employees: each goes to the employee's responsibles for finishing (the employee's, else the department's),
        /// to the employee too with AlarmEmployee when the employee wants such mails (EmailSenden), and to the extra
        /// recipient. With LogOnly nothing is sent. Answers the mails as HTML (the settings dialog's preview), empty
        /// when there are none.
        /// </summary>
        public string MailService_SendMissingTimeEntriesMails(string extraRecipient, PrimeSettingsData settings)
        {
            settings = settings ?? Settings;
            var days = store.All<UnfinishedBookingDaysData>().Where(d => d.Day.Date < DateTime.Today).ToLookup(d => d.EmployeeId, d => d.Day.Date);
            var mails = new Dictionary<string, List<EmployeeData>>(StringComparer.OrdinalIgnoreCase);
            string Address(int? employeeId) { return employeeId == null ? null : store.Find<EmployeeData>(employeeId.Value)?.EMail; }
            void To(string address, EmployeeData listed)
            {
                if (string.IsNullOrWhiteSpace(address)) return;
                if (!mails.TryGetValue(address.Trim(), out var list)) mails[address.Trim()] = list = new List<EmployeeData>();
                list.Add(listed);
            }
            foreach (var employee in store.All<EmployeeData>().Where(e => e.IsAktiv && days.Contains(e.Id)).OrderBy(e => e.Name))
            {
                var department = store.Find<DepartmentData>(employee.AbteilungId);
                var own = employee.FinishResponsible1Id != null || employee.FinishResponsible2Id != null;
                To(Address(own ? employee.FinishResponsible1Id : department?.FinishResponsible1Id), employee);
                To(Address(own ? employee.FinishResponsible2Id : department?.FinishResponsible2Id), employee);
                if (settings.AlarmEmployee && employee.EmailSenden) To(employee.EMail, employee);
                To(extraRecipient, employee);
            }

            const string subject = "Nicht abgeschlossene Buchungstage";
            var log = new List<string>();
            foreach (var mail in mails)
            {
                var lines = mail.Value.Distinct().Select(e => e.Name + ": " + string.Join(", ", days[e.Id].Distinct().OrderBy(d => d).Select(d => d.ToString("dd.MM.yyyy")))).ToList();
                var body = settings.MailAsHtml ? string.Join("<br/>", lines.Select(WebUtility.HtmlEncode)) : string.Join(Environment.NewLine, lines);
                if (!settings.LogOnly) SendSmtp(settings, new[] { mail.Key }, subject, body);
                log.Add("<p><b>" + WebUtility.HtmlEncode(mail.Key + ": " + subject) + "</b><br/>" + string.Join("<br/>", lines.Select(WebUtility.HtmlEncode)) + "</p>");
            }
            return log.Count == 0 ? string.Empty : "<html><body>" + string.Concat(log) + "</body></html>";
        }
    }
}
