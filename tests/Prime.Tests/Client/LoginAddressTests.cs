using Prime.Client.Controller;
using Prime.Common;
using Xunit;

namespace Prime.Tests.Client
{
	// The address typed into the login window, as its login button stores it in ConnectionSettings.
	public class LoginAddressTests(PrimeServerFixture server) : IClassFixture<PrimeServerFixture>
	{
		[Fact]
		public void AnAddressWithoutSchemeThatPassesTheCheckReachesTheServer()
		{
			var address = server.Url.Replace("http://127.0.0.1", "localhost") + "/";
			Assert.True(LoginController.IsValidUrl(address));

			Assert.Equal(LoginResult.VersionError, server.Client.Login(address, false).Item1);
		}
	}
}
