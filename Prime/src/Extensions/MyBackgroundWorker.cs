/*
 * A BackgroundWorker that carries a typed argument and a name, and raises its own Execute and
 * Finish events with the worker itself as the argument. The constructor records the creating stack
 * and passes the worker to Globals.AddBackGroundWorker. On completion the worker runs Finish,
 * passes itself to Globals.RemoveBackGroundWorker, raises the standard completion event and
 * disposes itself. OnDoWork records the thread the work runs on, and PauseAndGetStack and
 * GetThreadId read that recorded thread.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Media;

namespace Prime.Client.Extensions
{
    public class MyBackGroundWorker<T> : BackgroundWorker, IMyBackGroundWorker
    {
        public delegate void ExecuteDelegate(MyBackGroundWorker<T> arg);
        public event ExecuteDelegate Finish;
        public event ExecuteDelegate Execute;

        public string ThreadName
        {
            get;
            set;
        }
        public T Argument
        {
            get;
            set;
        }
        public StackTrace CallingTrace
        {
            get;
            set;
        }

        public MyBackGroundWorker(T arg, string threadName)
        {
            this.ThreadName = threadName;
            this.Argument = arg;
            // The trace is taken on the creating thread and includes file information, so it shows
            // where the worker was started rather than where it runs.
            this.CallingTrace = new StackTrace(true);
            Globals.AddBackGroundWorker(this);
            
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            try
            {
                // Until this runs, Thread is null; GetThreadId then falls back to the caller's
                // thread and PauseAndGetStack returns null.
                this.Thread = Thread.CurrentThread;
                // ISSUE: Setting the name of the thread - gives the opportunity to trace thread in debugger!
                if (this.Thread.Name == null)
                    this.Thread.Name = this.ThreadName;

                // An exception from an Execute handler is handled here and not rethrown, so the
                // completion event's Error will not carry it.
                if (Execute != null)
                {
                    Execute(this);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }

            base.OnDoWork(e);
        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (this.Finish != null)
                {
                    this.Finish(this);
                }
            }
            catch (Exception ex)
            {
                Globals.HandleException(ex, "", false);
            }
            // Finish handlers run before RunWorkerCompleted subscribers, and the worker is
            // disposed only after both.
            Globals.RemoveBackGroundWorker(this);
            base.OnRunWorkerCompleted(e);
            this.Dispose();
        }

        
        public Thread Thread { get; set; }
        public StackTrace GetCallingTrace()
        {
            return this.CallingTrace;
        }

        public StackTrace PauseAndGetStack()
        {
            StackTrace trace = null;
            // The worker's own thread is skipped, because it cannot suspend itself and then take
            // its own trace. A finished thread or one not yet recorded is skipped too, giving
            // null.
            if (this.Thread != null &&
                this.Thread.IsAlive &&
                this.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {

                bool suspended = false;
                try
                {
                    // The thread is resumed once the trace has been taken.
                    this.Thread.Suspend();
                    suspended = true;
                    trace = new StackTrace(this.Thread, true);
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (suspended)
                    {
                        this.Thread.Resume();
                    }
                }
            }
            return trace;
        }
        public string GetName()
        {
            return this.ThreadName;
        }
        public int GetThreadId()
        {
            // Before OnDoWork has recorded the worker thread, the id of whichever thread calls
            // this is returned.
            if (this.Thread == null)
                return Thread.CurrentThread.ManagedThreadId;

            return this.Thread.ManagedThreadId;
        }
    }
    

}
