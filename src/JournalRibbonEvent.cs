using System.Collections.Generic;

namespace UIFramework
{
    /// <summary>
    /// Routes journal lines played back by the host to the handlers that ribbon items registered.
    /// </summary>
    public static class JournalRibbonEvent
    {
        public delegate void EventPlayBackHandler(string journalStr);

        static Dictionary<string, List<EventPlayBackHandler>> m_handlers = new Dictionary<string, List<EventPlayBackHandler>>();

        /// <summary>
        /// Adds a handler for journal lines that begin with the key.
        /// </summary>
        public static void registerPlayBackHandler(string key, EventPlayBackHandler handler)
        {
            if (!m_handlers.ContainsKey(key))
            {
                m_handlers[key] = new List<EventPlayBackHandler>();
            }
            m_handlers[key].Add(handler);
        }

        /// <summary>
        /// Plays back a journal line through one handler registered for the key it begins with, so
        /// the line runs once however many items registered that key; a line with no registered key
        /// does nothing.
        /// </summary>
        public static void playBack(string journalStr)
        {
            foreach (KeyValuePair<string, List<EventPlayBackHandler>> entry in m_handlers)
            {
                if (journalStr.StartsWith(entry.Key, System.StringComparison.Ordinal))
                {
                    entry.Value[0](journalStr);
                    return;
                }
            }
        }
    }
}
