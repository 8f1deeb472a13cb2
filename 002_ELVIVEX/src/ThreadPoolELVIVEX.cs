/*
 * Wraps thread-pool work items so each one runs with the UI culture held in SQL.userUICulture and
 * is counted in a shared total while it runs. Each public entry point queues one of three static
 * wrapper delegates. The user's callback, plus its argument or a report callback, goes in as the
 * pool state object, which the wrapper unpacks.
 */
using System;
using System.Threading;

namespace ELVIVEX
{
    public static class ThreadPoolELVIVEX
    {
        /// <summary>
        /// Count of wrapped work items now running; changed only through Interlocked so concurrent
        /// pool threads don't lose updates.
        /// </summary>
        static private int totalCount;
        public static void QueueUserWorkItem(WaitCallback wcb)
        {
            // The user callback itself is the pool state; the wrapper casts it back and invokes it
            // with null.
            ThreadPool.QueueUserWorkItem(call_another_thread, wcb);
        }
        static WaitCallback call_another_thread = new WaitCallback(o =>
        {
            ThreadStarted();
            // Pool threads are reused, so the culture is set again on every run rather than once
            // per thread.
            Thread.CurrentThread.CurrentUICulture = SQL.userUICulture;
            (o as WaitCallback).Invoke(null);
            ThreadFinished();
        });
        public static void QueueUserWorkItemWithParam(WaitCallback wcb, object state)
        {
            // Packed as [callback, state]; the wrapper reads the slots in that order.
            ThreadPool.QueueUserWorkItem(call_another_thread_with_parameter, new object[] { wcb, state });
        }
        static WaitCallback call_another_thread_with_parameter = new WaitCallback(o =>
        {
            ThreadStarted();
            Thread.CurrentThread.CurrentUICulture = SQL.userUICulture;
            object[] objArray = (object[])o;
            (objArray[0] as WaitCallback).Invoke(objArray[1]);
            ThreadFinished();
        });
        public static void QueueUserWorkItemAndReport(WaitCallback wcb, WaitCallback report)
        {
            ThreadPool.QueueUserWorkItem(call_another_thread_and_callback, new object[] { wcb, report });
        }
        static WaitCallback call_another_thread_and_callback = new WaitCallback(o =>
        {
            ThreadStarted();
            Thread.CurrentThread.CurrentUICulture = SQL.userUICulture;
            object[] objArray = (object[])o;
            WaitCallback wcb = objArray[0] as WaitCallback;
            // Either callback may be null and is then skipped; the report runs on the same pool
            // thread, only after wcb returns.
            if (wcb != null)
                wcb.Invoke(null);
            WaitCallback report = objArray[1] as WaitCallback;
            if (report != null)
                report.Invoke(null);
            ThreadFinished();
        });
        private static void ThreadStarted()
        {
            Interlocked.Increment(ref totalCount);
        }
        private static void ThreadFinished()
        {
            Interlocked.Decrement(ref totalCount);
        }
    }
    public class LockTimeoutException : Exception
    {
        public LockTimeoutException() : base("Timeout waiting for lock") { }
    }
}
