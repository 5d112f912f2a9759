using System.Security.Principal;
using Prime.Common;
using Prime.DataObjects;
using Prime.Security;
using Xunit;

namespace Prime.Tests.Common
{
	public class PrimePrincipalTests
	{
		private static PrimePrincipal Principal(EmployeePrivilegeFlags flags) =>
			new PrimePrincipal(new GenericIdentity("mueller"), new EmployeeData { FlagBerechtigung = (int)flags });

		[Fact]
		public void IsInRole_AnswersTheAskedRolesPrivilege()
		{
			// A user who may edit employees but has no admin menu; an admin without price rights.
			Assert.True(Principal(EmployeePrivilegeFlags.EditEmployees).IsInRole(PrimeRoles.EditEmployees));
			Assert.False(Principal(EmployeePrivilegeFlags.UseAdmin).IsInRole(PrimeRoles.ViewPrices));
		}
	}
}
