// Does the host application's part with UIFramework: what the host stand-ins print is the output.
using System;
using System.IO;
using System.Text;
using System.Threading;
using UIFramework;
using UIFrameworkServices;

namespace UIFrameworkExample
{
    static class Program
    {
        static void Main()
        {
            CustomMenuItem menuItem = new CustomMenuItem { CommandId = 101 };
            new CustomRibbonButton { CommandId = 102 };

            // The ribbon runs a clicked item's command handler with the item.
            menuItem.CommandHandler.Execute(menuItem);

            JournalRibbonEvent.playBack(ExternalCommandHelper.ExecuteExternalCommandJournalString + " 102");

            JournalWatcher journal = new JournalWatcher(Console.Out);
            Console.SetOut(journal);
            JournalUIAutomation.registerTarget("ExampleTarget");
            JournalUIAutomation.startJournaling();
            if (!journal.AutomationEventJournaled.WaitOne(TimeSpan.FromSeconds(10)))
                Console.Error.WriteLine("No automation event reached the journal.");
            JournalUIAutomation.stopJournaling();
        }

        /// <summary>
        /// Passes the host stand-ins' output on, and tells when an automation event is journaled.
        /// </summary>
        class JournalWatcher : TextWriter
        {
            readonly TextWriter m_output;
            public readonly ManualResetEvent AutomationEventJournaled = new ManualResetEvent(false);

            public JournalWatcher(TextWriter output)
            {
                m_output = output;
            }

            public override Encoding Encoding
            {
                get { return m_output.Encoding; }
            }

            public override void WriteLine(string value)
            {
                m_output.WriteLine(value);
                if (value.StartsWith("JournalService.journalAutomationEvent(", StringComparison.Ordinal))
                    AutomationEventJournaled.Set();
            }
        }
    }
}
