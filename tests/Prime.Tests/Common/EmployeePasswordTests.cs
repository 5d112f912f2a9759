using Prime.DataObjects;
using Prime.Entities;
using Xunit;

namespace Prime.Tests.Common
{
	public class EmployeePasswordTests
	{
		[Fact]
		public void Password_IsStoredAsTheUpperCaseMd5OfItsUtf8Bytes()
		{
			// The login sends this hash, so it must match what the server stored.
			var employee = new Employee(new EmployeeData()) { Password = "Passwort ä" };

			Assert.Equal("885DD82AA74D3F381EB26F35B853A915", employee.Password);
		}
	}
}
