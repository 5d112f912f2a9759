using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using Prime.Client.Controller;
using Prime.Client.WebService;
using Prime.Common;
using Xunit;

namespace Prime.Tests.Client
{
	// The stand-in server (stubs/PrimeServer) under mono, once per test class: version 2.0.45, which doesn't fit the
	// client 1.0.0.0, and a seed whose settings forbid the automatic login.
	public sealed class PrimeServerFixture : IDisposable
	{
		public readonly string Url = "http://127.0.0.1:" + FreePort();
		public readonly IsolatedLogin Client;
		readonly AppDomain domain = AppDomain.CreateDomain("login", null, AppDomain.CurrentDomain.SetupInformation);
		readonly Process process;
		readonly string seed = Path.Combine(Path.GetTempPath(), "prime-login-seed-" + Guid.NewGuid().ToString("N") + ".xml");

		public PrimeServerFixture()
		{
			Client = (IsolatedLogin)domain.CreateInstanceAndUnwrap(typeof(IsolatedLogin).Assembly.FullName, typeof(IsolatedLogin).FullName);
			var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while (!Directory.Exists(Path.Combine(dir.FullName, "Prime"))) dir = dir.Parent;
			var serverDir = Path.Combine(dir.FullName, "stubs", "PrimeServer", "bin", "Debug", "net48");
			var doc = XDocument.Load(Path.Combine(serverDir, "seed.xml"));
			doc.Root.Element("PrimeSettingsData").SetAttributeValue("AutoLogin", "false");
			doc.Save(seed);
			process = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" --url {1} --version 2.0.45 --seed \"{2}\"", Path.Combine(serverDir, "PrimeServer.exe"), Url, seed))
				{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = serverDir });
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();
			for (var until = DateTime.UtcNow.AddSeconds(60); ;)
			{
				var request = WebRequest.Create(Url + "/Service/Info.asmx");
				request.Timeout = 2000;
				try { using (request.GetResponse()) return; }
				catch (WebException) when (DateTime.UtcNow < until && !process.HasExited) { System.Threading.Thread.Sleep(250); }
				catch { Dispose(); throw; }
			}
		}

		public static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			try { return ((IPEndPoint)listener.LocalEndpoint).Port; }
			finally { listener.Stop(); }
		}

		public void Dispose()
		{
			if (!process.HasExited) process.Kill();
			process.WaitForExit(5000);
			File.Delete(seed);
			AppDomain.Unload(domain);
		}
	}

	// LoginController in an AppDomain of its own: under Mono the ASMX client loads System.Web, whose configuration
	// system then ignores the test domain's config file (later tests would find AppSettings empty).
	public class IsolatedLogin : MarshalByRefObject
	{
		public Tuple<LoginResult, ServerInfo, string> Login(string url, bool autoLogin)
		{
			var settings = ConnectionSettings.Instance; // set as LoginWindow's login button does
			settings.WebServiceUrl = url; settings.Username = "admin"; settings.Password = "admin";
			var controller = new LoginController();
			var result = controller.Login(autoLogin);
			return controller.LastException == null ? Tuple.Create(result, controller.ServerInfo, (string)null)
				: Tuple.Create(result, (ServerInfo)null, controller.LastException.GetType().FullName);
		}
	}

	// LoginController's checks before the WCF user service (the client's WCF binding can't run under mono, so no case
	// here reaches WebServiceCache.UserService).
	public class LoginTests(PrimeServerFixture server) : IClassFixture<PrimeServerFixture>
	{
		[Fact]
		public void AServerOfAnotherMajorVersionIsAVersionError()
		{
			var login = server.Client.Login(server.Url, false);
			Assert.Equal(LoginResult.VersionError, login.Item1);
			Assert.Equal(2, login.Item2.Major);
		}

		[Fact]
		public void AutomaticLoginIsRefusedWhenTheServerForbidsIt()
		{
			var login = server.Client.Login(server.Url, true);
			Assert.Equal(LoginResult.AutologinDisabled, login.Item1);
			Assert.False(login.Item2.Autologin);
		}

		[Fact]
		public void AClosedPortIsAConnectionError()
		{
			var login = server.Client.Login("http://127.0.0.1:" + PrimeServerFixture.FreePort(), false);
			Assert.Equal(Tuple.Create(LoginResult.ConnectionError, (ServerInfo)null, typeof(WebException).FullName), login);
		}

		/// <summary>The rules LoginController doesn't reach above (it only meets a differing major version).</summary>
		[Theory]
		[InlineData(3, 2, 50, 10, "3.2.12", true)]
		[InlineData(3, 2, 50, 10, "3.3.12", false)]
		[InlineData(3, 2, 50, 10, "3.2.9", false)]
		[InlineData(3, 2, 44, 10, "3.2.12", false)]
		[InlineData(3, 2, 50, 10, null, false)]
		public void VersionsFitByMajorMinorAndBothRevisions(int major, int minor, int revision, int minClientRevision, string client, bool compatible)
		{
			Assert.Equal(compatible, VersionCompatibility.IsCompatible(major, minor, revision, minClientRevision, client == null ? null : Version.Parse(client), 45));
		}
	}
}
