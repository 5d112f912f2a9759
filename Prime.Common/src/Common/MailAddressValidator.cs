/*
 * Validates semicolon-separated address lists by parsing each non-empty piece with MailAddress.
 */
using System;
using System.Net.Mail;

namespace Prime.Common
{
	public class MailAddressValidator
	{
		public static bool IsValidEmail(string email)
		{
			try
			{
				// Spaces are removed before parsing. A null address or any parse exception yields
				// false.
				email = email.Replace(" ", String.Empty);
				var address = new MailAddress(email);
				return !email.Contains(" ");
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool ValidateEmail(string email)
		{
			if (string.IsNullOrEmpty(email))
				return false;

			// Empty pieces are skipped, so a trailing semicolon still passes.
			var elements = email.Split(';');
			foreach (string element in elements)
			{
				if (!string.IsNullOrEmpty(element))
				{
					if (!MailAddressValidator.IsValidEmail(element))
						return false;
				}
			}
			return true;

		}
	}
}
