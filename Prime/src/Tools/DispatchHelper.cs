/*
 * Runs a delegate either on the calling thread or synchronously through a WPF Dispatcher at a
 * given priority, which defaults to SystemIdle. The Invoke overloads return nothing and the
 * Invoke2 overloads return the delegate's object result. Each generic overload wraps its arguments
 * in a closure and forwards to the non-generic overload of the same family, which decides where to
 * run. Invoke3 never makes that decision and goes through the dispatcher every time.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using Action = System.Action;

namespace Prime.Client.Tools
{
	public static class DispatchHelper
	{
		public static object Invoke2(Dispatcher dispatcher, Func<object> action, DispatcherPriority priority = DispatcherPriority.SystemIdle)
		{
			// Runs inline when there is no dispatcher, or when the caller owns the dispatcher's
			// thread and that thread is not a background thread. A null dispatcher therefore means
			// "run here".
			if (dispatcher == null || (dispatcher.CheckAccess() && !Thread.CurrentThread.IsBackground))
				return action();

			// Otherwise Dispatcher.Invoke blocks the caller until the delegate has run, then
			// returns its result.
			return dispatcher.Invoke(action, priority);
		}

		public static void Invoke3(Dispatcher dispatcher, Action action, DispatcherPriority priority = DispatcherPriority.SystemIdle)
		{
			// There is no null or access check here, so a null dispatcher throws instead of
			// running the action inline.
			dispatcher.Invoke(action, priority);
		}

		public static void Invoke(Dispatcher dispatcher, Action action, DispatcherPriority priority = DispatcherPriority.SystemIdle)
		{
			// This is the same test as in Invoke2, inverted: it marshals only when a dispatcher
			// exists and the caller either lacks access to it or is on a background thread.
			if (dispatcher != null && (!dispatcher.CheckAccess() || Thread.CurrentThread.IsBackground))
				dispatcher.Invoke(action, priority);
			else
				action();
		}

		public static void Invoke<T>(Dispatcher dispatcher, Action<T> action, T arg, DispatcherPriority priority = DispatcherPriority.SystemIdle)
		{
			// The argument values are captured when the closure is built, so the action receives
			// exactly what was passed to this call.
			Invoke(dispatcher, () => action(arg), priority);
		}

		public static void Invoke<T, T2>(Dispatcher dispatcher, Action<T, T2> action, T arg, T2 arg2, DispatcherPriority priority = DispatcherPriority.SystemIdle)
		{
			Invoke(dispatcher, () => action(arg, arg2), priority);
		}

		public static void Invoke<T, T2, T3>(Dispatcher dispatcher, Action<T, T2, T3> action, T arg, T2 arg2, T3 arg3, DispatcherPriority priority = DispatcherPriority.SystemIdle)
		{
			Invoke(dispatcher, () => action(arg, arg2, arg3), priority);
		}

		public static object Invoke2<T>(Dispatcher dispatcher, Func<T, object> action, T arg, DispatcherPriority priority = DispatcherPriority.SystemIdle)
		{
			return Invoke2(dispatcher, () => action(arg), priority);
		}

		public static object Invoke2<T, T2>(Dispatcher dispatcher, Func<T, T2, object> action, T arg, T2 arg2, DispatcherPriority priority = DispatcherPriority.SystemIdle)
		{
			return Invoke2(dispatcher, () => action(arg, arg2), priority);
		}

		public static object Invoke2<T, T2, T3>(Dispatcher dispatcher, Func<T, T2, T3, object> action, T arg, T2 arg2, T3 arg3, DispatcherPriority priority = DispatcherPriority.SystemIdle)
		{
			return Invoke2(dispatcher, () => action(arg, arg2, arg3), priority);
		}
	}
}
