/*
 * Tests that registered targets are journaled through a helper process until journaling stops.
 * Targets are registered with JournalUIAutomation, and starting journaling should both report each
 * still-registered target to the host and launch a helper whose command line holds that target.
 * Stopping journaling should then end the helper. Helper processes are detected by scanning /proc,
 * so the check only works on Linux.
 */
using System;
using System.IO;
using Xunit;

namespace UIFramework.Tests
{
    public class JournalUIAutomationTests
    {
        [Fact]
        public void RegisteredTargetsAreJournaledThroughTheHelperUntilStop()
        {
            // A fresh GUID suffix makes both names unique, so the /proc scan and the registry
            // cannot match anything left by other runs.
            string removed = "Removed" + Guid.NewGuid().ToString("N");
            string target = "Target" + Guid.NewGuid().ToString("N");
            JournalUIAutomation.registerTarget(removed);
            JournalUIAutomation.registerTarget(target);
            // Unregistering before the start means the removed name must never reach the host
            // output.
            JournalUIAutomation.unregisterTarget(removed);
            try
            {
                using (HostOutput host = new HostOutput())
                {
                    JournalUIAutomation.startJournaling();
                    Assert.True(HostOutput.WaitUntil(() => host.Text.Contains("JournalService.journalAutomationEvent(Watching " + target + " for process")));
                    Assert.True(HelperIsRunning(target));
                    Assert.DoesNotContain(removed, host.Text);

                    JournalUIAutomation.stopJournaling();
                    Assert.True(HostOutput.WaitUntil(() => !HelperIsRunning(target)));
                }
            }
            finally
            {
                // Registration outlives the test, so the target is removed even when an assertion
                // fails.
                JournalUIAutomation.unregisterTarget(target);
            }
        }

        /// <summary>
        /// Whether a process on this machine was started with the target among its arguments.
        /// </summary>
        static bool HelperIsRunning(string target)
        {
            foreach (string process in Directory.GetDirectories("/proc"))
            {
                try
                {
                    // Processes can exit or deny access between listing and reading, so those
                    // errors just skip that entry.
                    if (File.ReadAllText(Path.Combine(process, "cmdline")).Contains(target))
                        return true;
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return false;
        }
    }
}
