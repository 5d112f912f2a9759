/*
 * Tests ExceptionHandler's text report and its mail delivery. SaveFailure throws and catches a
 * three-level exception chain, so the exception carries a stack trace. The tests check that chain
 * in FullDescription and the reporting assembly in Component. The sending tests start
 * ReceiveOneMail, a one-mail SMTP sink on the port from App.config, before they call
 * SendToErrorWebService. The failure test relies on nothing listening on that port.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prime.ErrorHandler;
using Xunit;

namespace Prime.Tests.ErrorHandler
{
	public class ExceptionHandlerTests
	{
		// App.config points the error mail at this port of 127.0.0.1, where nothing listens unless
		// a test opens its sink there.
		private static readonly int MailPort = int.Parse(ConfigurationManager.AppSettings["ErrorMailPort"]);

		private static Exception SaveFailure()
		{
			// The exception is thrown rather than just constructed so it gets a stack trace naming
			// this method. The check on where it was thrown needs that.
			try
			{
				throw new InvalidOperationException("Speichern fehlgeschlagen", new IOException("Platte voll", new UnauthorizedAccessException("kein Zugriff")));
			}
			catch (Exception e)
			{
				return e;
			}
		}

		[Fact]
		public void FullDescription_HoldsTheExceptionChainAndWhereItWasThrown()
		{
			var handler = new ExceptionHandler(SaveFailure(), null);

			Assert.Contains("Speichern fehlgeschlagen", handler.FullDescription);
			Assert.Contains(nameof(ExceptionHandlerTests) + "." + nameof(SaveFailure), handler.FullDescription);
			// Inner exceptions are numbered from the outside in: the IOException is 0 and the
			// UnauthorizedAccessException is 1.
			Assert.Contains("Inner Exception: 0", handler.FullDescription);
			Assert.Contains("Platte voll", handler.FullDescription);
			Assert.Contains("Inner Exception: 1", handler.FullDescription);
			Assert.Contains("kein Zugriff", handler.FullDescription);
		}

		[Fact]
		public void ComponentIsTheAssemblyThatReportsTheError()
		{
			var handler = new ExceptionHandler(SaveFailure(), null);

			// Component begins with the name of the test assembly followed by a space.
			Assert.StartsWith(typeof(ExceptionHandlerTests).Assembly.GetName().Name + " ", handler.Component);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void SendToErrorWebService_MailsTheReportWithMachineDetailsOnlyWhenAllowed(bool sendEmployee)
		{
			// The sink is started first, so its listener is bound before the handler connects.
			Task<string> mail = ReceiveOneMail();

			WebServiceResult result = new ExceptionHandler(SaveFailure(), null).SendToErrorWebService(sendEmployee);

			// A Result of 0 stands for sent. The failure test expects any other value.
			Assert.Equal(0, result.Result);
			Assert.True(mail.Wait(TimeSpan.FromSeconds(30)));
			Assert.Contains("Speichern fehlgeschlagen", mail.Result);
			Assert.Contains("kein Zugriff", mail.Result);
			// The machine name must appear after "MachineName:" only when sendEmployee is true.
			// The \b stops a longer name that merely starts with it from counting.
			Assert.Equal(sendEmployee, Regex.IsMatch(mail.Result, "MachineName: *" + Regex.Escape(Environment.MachineName) + "\\b"));
		}

		[Fact]
		public void SendToErrorWebService_ReportsFailureWhenTheMailCannotBeSent()
		{
			// With no sink open on the port, sending has to report a non-zero result.
			Assert.NotEqual(0, new ExceptionHandler(SaveFailure(), null).SendToErrorWebService(false).Result);
		}

		/// <summary>
		/// A minimal SMTP server for one mail on the configured port; answers with the message
		/// text, quoted-printable soft line breaks joined.
		/// </summary>
		private static Task<string> ReceiveOneMail()
		{
			var listener = new TcpListener(IPAddress.Loopback, MailPort);
			// The listener starts before the task is returned, so the port is already open when
			// the caller sends.
			listener.Start();
			return Task.Run(() =>
			{
				using (TcpClient client = listener.AcceptTcpClient())
				using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
				using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
				{
					// The listener stops once the first client is accepted. That limits it to one
					// mail and frees the port for the next test.
					listener.Stop();
					var message = new StringBuilder();
					bool inData = false;
					writer.WriteLine("220 localhost");
					for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
					{
						if (inData)
						{
							// A line holding only "." ends the DATA section and gets 250.
							inData = line != ".";
							// A trailing "=" is a quoted-printable soft line break, so it is
							// removed and the next line joins on directly. For example, "Speichern
							// fehl=" followed by "geschlagen" gives "Speichern fehlgeschlagen\n".
							if (inData) message.Append(line.EndsWith("=") ? line.Substring(0, line.Length - 1) : line + "\n");
							else writer.WriteLine("250 OK");
						}
						else if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
						{
							inData = true;
							writer.WriteLine("354 go on");
						}
						else
						{
							// QUIT gets 221. Every other command outside DATA, such as HELO, MAIL
							// or RCPT, gets 250.
							writer.WriteLine(line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase) ? "221 bye" : "250 OK");
						}
					}
					return message.ToString();
				}
			});
		}
	}
}
