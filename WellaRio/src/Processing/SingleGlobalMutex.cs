/*
 * Holds a named machine-wide mutex while the object lives: the constructor creates or opens it
 * under the Global prefix, lets every user open it, then waits for ownership, and Dispose releases
 * and closes it.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace WellaRio.Processing
{
    public class SingleGlobalMutex : IDisposable
    {
        private volatile bool
            m_Disposed = false;
        private readonly bool m_HasHandle = false;
        private Mutex m_Mutex = null;

        public SingleGlobalMutex(string mutexGUID, int timeout = 0)
        {
            InitializeMutex(mutexGUID);

            try
            {
                // Zero or a negative timeout waits forever; a positive one, say 3000, waits up to
                // three seconds and then throws TimeoutException.
                m_HasHandle = m_Mutex.WaitOne(timeout <= 0 ? System.Threading.Timeout.Infinite : timeout, false);
                if (!m_HasHandle)
                {
                    // No object reaches the caller to dispose, so the handle is closed here.
                    m_Mutex.Dispose();
                    throw new TimeoutException("Timeout waiting for exclusive access on SingleGlobalMutex");
                }
            }
            catch (AbandonedMutexException)
            {
                // An earlier owner ended without releasing, and ownership still passes to this
                // thread.
                m_HasHandle = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void InitializeMutex(string applicationGUID)
        {
            m_Mutex = new Mutex(false, @"Global\" + applicationGUID);

            var sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            var rule = new MutexAccessRule(sid, MutexRights.FullControl, AccessControlType.Allow);
            var security = new MutexSecurity();
            security.AddAccessRule(rule);
            m_Mutex.SetAccessControl(security);
        }

        private void Dispose(bool disposing)
        {
            if (m_Disposed) return;
            if (disposing)
            {
                // Release only when owned, and from the thread that acquired it, or ReleaseMutex
                // throws.
                if (m_HasHandle) m_Mutex?.ReleaseMutex();
                m_Mutex?.Dispose();
            }

            m_Disposed = true;
        }
    }
}
