using PrimeServer;
using Prime.Common;
using Prime.DataObjects;
using Prime.ServiceContracts;
using Xunit;

namespace Prime.Tests.Server
{
	// The stand-in server's save checks, resolved as its dispatcher resolves an operation without a Logic method of its own.
	public class SaveCheckTests
	{
		[Fact]
		public void ASecondBranchNamedLikeAStoredOneIsANameConflict()
		{
			var store = new DataStore();
			store.Insert(new BranchData { Bezeichnung = "Zentrale" });
			var canInsert = new GenericOperations(store).Resolve(new Operation { ServiceName = "BranchService", Contract = typeof(IBranchService), Method = typeof(IBranchService).GetMethod("CanInsert") });

			Assert.Equal(InsertResultType.NameConflict, canInsert(new object[] { new BranchData { Bezeichnung = "Zentrale" } }));
		}
	}
}
