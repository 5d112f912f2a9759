/*
 * Sends a fixed test mail to a single address through the mail service, using the settings given
 * to the constructor, and reports whether the service answered with a non-empty result.
 */
using System.Collections.Generic;
using Prime.Client.Caching;
using Prime.Client.WebService;
using Prime.Entities;

namespace Prime.Client.Controller
  {
  public class MailTestController
    {
    private readonly PrimeSettings primeSettings;

    public MailTestController(PrimeSettings settings)
      {
      primeSettings = settings;
      }

    public bool SendMail(string mailTo)
      {
      List<string> mailAddresses = new List<string>();
      mailAddresses.Add(mailTo);
      string result = WebServiceCache.MailService.SendMailWithSettings(mailAddresses,
        "PRIME Test", "Test Mail von Prime", primeSettings.GetInternalData());
      // Only a reply equal to string.Empty returns false; any other value, null included, returns
      // true.
      return result != string.Empty;
      }
    }
  }
