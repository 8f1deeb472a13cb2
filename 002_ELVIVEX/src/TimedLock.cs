using System;
using System.Threading;

namespace ELVIVEX
{
    /// <summary>
    /// Zaključavanje s vremenskim ograničenjem: using (TimedLock.Lock(o, 30)) { ... }.
    /// Ako se objekt ne zaključa u zadanom broju sekundi, baca LockTimeoutException
    /// umjesto da nit čeka zauvijek. Dispose otpušta zaključavanje.
    /// </summary>
    public struct TimedLock : IDisposable
    {
        /// <summary>Sekunde čekanja kad pozivatelj ne zada svoje.</summary>
        const int zadanoSekundi = 10;

        private readonly object cilj;

        private TimedLock(object o)
        {
            cilj = o;
        }

        public static TimedLock Lock(object o)
        {
            return Lock(o, zadanoSekundi);
        }

        /// <param name="sekunde">Najdulje čekanje, u sekundama.</param>
        public static TimedLock Lock(object o, int sekunde)
        {
            if (!Monitor.TryEnter(o, TimeSpan.FromSeconds(sekunde)))
                throw new LockTimeoutException();
            return new TimedLock(o);
        }

        public void Dispose()
        {
            Monitor.Exit(cilj);
        }
    }
}
