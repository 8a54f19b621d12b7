// Stand-in for the host application's service layer (namespace UIFrameworkServices), which is not
// rebuilt here: each call writes one line to standard output that names the call and its arguments,
// so a run or a test sees what reached the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UIFrameworkServices
{
    public static class ExternalCommandHelper
    {
        /// <summary>
        /// Key that begins a journal line of an external command.
        /// </summary>
        public const string ExecuteExternalCommandJournalString = "ExecuteExternalCommand";

        public static void executeExternalCommand(uint commandId)
        {
            Console.WriteLine("ExternalCommandHelper.executeExternalCommand(" + commandId + ")");
        }

        public static void onJournalPlayback(string journalStr)
        {
            Console.WriteLine("ExternalCommandHelper.onJournalPlayback(" + journalStr + ")");
        }
    }

    public static class TaskDialogService
    {
        public static void showStdTaskDialog(string dialogId, Dictionary<string, string> parms, bool modal)
        {
            string args = string.Join(", ", parms.Select(p => p.Key + "=" + p.Value));
            Console.WriteLine("TaskDialogService.showStdTaskDialog(" + dialogId + ", {" + args + "}, " + modal + ")");
        }
    }

    public static class JournalService
    {
        public static void beginSyncingJournalPlayback()
        {
            Console.WriteLine("JournalService.beginSyncingJournalPlayback()");
        }

        public static void endSyncingJournalPlayback()
        {
            Console.WriteLine("JournalService.endSyncingJournalPlayback()");
        }

        public static void journalAutomationEvent(string eventStr)
        {
            Console.WriteLine("JournalService.journalAutomationEvent(" + eventStr + ")");
        }

        public static void outputComment(string comment)
        {
            Console.WriteLine("JournalService.outputComment(" + comment + ")");
        }
    }

    public static class DebugWarnService
    {
        public static void warn(string message, string owner, string date)
        {
            Console.WriteLine("DebugWarnService.warn(" + message + ", " + owner + ", " + date + ")");
        }
    }
}
