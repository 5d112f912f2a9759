using System.Threading;
using Prime.Client.Extensions;
using Xunit;

namespace Prime.Tests.Client
{
	public class MyBackGroundWorkerTests
	{
		[Fact]
		public void WorkerRunsOnAfterItsStackWasTaken()
		{
			// The worker completes outside the test's synchronization context, so the test doesn't
			// end on another thread than the WinForms tests that follow.
			SynchronizationContext context = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			try
			{
				using (var started = new ManualResetEventSlim())
				using (var go = new ManualResetEventSlim())
				using (var done = new ManualResetEventSlim())
				{
					var worker = new MyBackGroundWorker<int>(0, "Laden");
					worker.Execute += w => { started.Set(); go.Wait(); done.Set(); };
					worker.RunWorkerAsync();
					Assert.True(started.Wait(5000));

					// The error report takes the stack of every other worker.
					worker.PauseAndGetStack();
					go.Set();

					Assert.True(done.Wait(5000));
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
			}
		}
	}
}
