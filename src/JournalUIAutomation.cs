using System.Collections.Generic;
using System.Windows.Automation;


namespace UIFramework
{
    /// <summary>
    /// Manages the recording and playback of UIAutomation events
    /// </summary>
    public class JournalUIAutomation
    {
        /// <summary>
        /// Created lazily, and dropped on stop so the next start launches a new helper process.
        /// </summary>
        static UIAutomationHandler m_uiAutomationHandler;
        /// <summary>
        /// Passed by reference to each new handler, so registrations made before startJournaling
        /// are included.
        /// </summary>
        static List<string> m_targets = new List<string>();

        /// <summary>
        /// Start journaling UIAutomation events.
        /// </summary>
        public static void startJournaling()
        {
            getAutomationHandler().startHandling();
        }

        /// <summary>
        /// Stop journaling UIAutomation events.
        /// </summary>
        public static void stopJournaling()
        {
            // Calling this with no handler creates one first; stopHandling then does nothing
            // because no process was ever started.
            getAutomationHandler().stopHandling();
            m_uiAutomationHandler = null;
        }

        /// <summary>
        /// Register a target to be journalized.
        /// </summary>
        /// <param name="targetName">Process name of target application.</param>
        public static void registerTarget(string targetName)
        {
            m_targets.Add(targetName);
        }

        /// <summary>
        /// Remove a target from being journalized.
        /// </summary>
        /// <param name="targetName">Process name of target application.</param>
        public static void unregisterTarget(string targetName)
        {
            m_targets.Remove(targetName);
        }

        /// <summary>
        /// Play back a journal string
        /// </summary>
        /// <param name="journalStr">Journal string to play back</param>
        public static void playBack(string journalStr)
        {
            // Playback uses the same handler as recording, which creates it if journaling was
            // never started.
            getAutomationHandler().playBack(journalStr);
        }

        internal static UIAutomationHandler getAutomationHandler()
        {
            if (m_uiAutomationHandler == null)
            {
                m_uiAutomationHandler = new UIAutomationHandler(m_targets);
            }
            return m_uiAutomationHandler;
        }
    }
}
