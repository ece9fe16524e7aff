/*
 * Request holds a request number fixed at construction. AutoReleaseMutex takes a Mutex through
 * Wait and releases it in Dispose, so a using block after Wait frees the mutex even if the guarded
 * work throws.
 */
using System;
using System.Threading;

namespace nasservices.nmsjobmanager
{
    public class Request
    {
        private long m_nRequestNumber;

        public Request(long n)
        {
            m_nRequestNumber = n;
        }

        public long RequestNumber
        {
            get
            {
                return m_nRequestNumber;
            }
        }
    }

    class AutoReleaseMutex : IDisposable
    {
        private Mutex m_Mutex;

        public AutoReleaseMutex(Mutex m)
        {
            m_Mutex = m;
        }

        /// <summary>
        /// Tries once without waiting, then retries with tsIn as the timeout until the mutex is
        /// taken, so it never returns without ownership.
        /// </summary>
        public void Wait(System.TimeSpan tsIn)
        {
            TimeSpan tsIt = new TimeSpan(0, 0, 0);
            while (!m_Mutex.WaitOne(tsIt))
            {
                if (tsIt.CompareTo(tsIn) != 0)
                {
                    tsIt = tsIn;
                }
            }
        }

        /// <summary>
        /// ReleaseMutex throws unless the calling thread owns the mutex, so call Wait first, on the
        /// same thread.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            m_Mutex.ReleaseMutex();
        }
    }
}
