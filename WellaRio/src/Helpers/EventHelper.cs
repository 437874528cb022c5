/*
 * Suppresses re-entrant calls: while one action runs through Once, any nested Once call on that
 * thread is skipped, and other threads wait on the lock and then run their own action.
 */
using System;

namespace WellaRio.Helpers
{
    public static class EventHelper
    {
        private static readonly object m_Lock = new object();
        private static bool m_Skip = false;
        public static void Once(Action function)
        {
            lock (m_Lock)
            {
                if (m_Skip)
                {
                    return;
                }
                // The flag is shared by all callers, and finally clears it even when the action
                // throws.
                m_Skip = true;
                try
                {
                    function.Invoke();
                }
                finally
                {
                    m_Skip = false;
                }
            }
        }
    }
}
