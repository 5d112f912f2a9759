/*
 * Client-side proxy for the mail service, built directly on ClientProxyBase<IMailService> rather
 * than on a separate base proxy. Every method forwards its arguments through Invoke and returns
 * the service's result unchanged, so building and sending the mail is left to the service.
 */
using System.Collections.Generic;
using System.ServiceModel.Channels;
using Prime.DataObjects;
using Prime.ServiceContracts;
using System.ServiceModel;
using Prime.Navision;
using Prime.Navision.Config;

namespace Prime.Client.ServiceProxy.WCF
{
	[System.Diagnostics.DebuggerStepThrough]
	public class MailServiceProxy : ClientProxyBase<IMailService>, IMailService
	{

		/// <summary>
		/// This is a void call, so the result-less form of Invoke is used and no value comes back
		/// to the caller.
		/// </summary>
		public void ReportArchivedTimeRecords(ArchiveSettingsData oldArchiveSettings)
		{
			Invoke(service => service.ReportArchivedTimeRecords(oldArchiveSettings));
		}
		
		public string SendMailWithSettings(List<string> to, string subject, string body, PrimeSettingsData mailSettingsData)
		{
			return Invoke(service => service.SendMailWithSettings(to, subject, body, mailSettingsData));
		}

		public int SendNavisionMail(NavisionLogMessage logMessage, CompanyConfig company)
		{
			return Invoke(service => service.SendNavisionMail(logMessage, company));
		}
		public string SendMissedMileStones()
		{
			return Invoke(service => service.SendMissedMileStones());
		}

		public string SendMail(string to, string subject, string body)
		{
			return Invoke(service => service.SendMail(to, subject, body));
		}

		public string SendMissingTimeEntriesMails(string extraRecipient, PrimeSettingsData settings)
		{
			return Invoke(service => service.SendMissingTimeEntriesMails(extraRecipient, settings));
		}
	}
}
