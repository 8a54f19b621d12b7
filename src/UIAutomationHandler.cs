/*
 * Connects this process to an external automation client process and to the event player.
 * startHandling launches the client executable found beside this assembly, passing this process id
 * and the target names, and relays each non-empty line the client prints to the journal service as
 * a recorded event. stopHandling sends the client "exit" on standard input and drops the process
 * and target list. playBack works separately from the client: it creates one
 * UIAutomationEventPlayer on first use and passes each journal string to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UIFramework
{
    class UIAutomationHandler
    {
        Process m_automationClientProc;
        List<string> m_targets = new List<string>();
        UIAutomationEventPlayer m_player;

        internal UIAutomationHandler(List<string> targets)
        {
            // The caller's list is kept by reference, so targets added to that shared list after
            // construction still appear when startHandling builds the arguments.
            m_targets = targets;
            m_player = null;
        }

        internal void startHandling()
        {
            execAutomationClient(m_targets);
        }

        private void execAutomationClient(List<string> targets)
        {
            int revitProcessID = Process.GetCurrentProcess().Id;

            string frameworkPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string workingDir = System.IO.Path.GetDirectoryName(frameworkPath);
            string fileName = System.IO.Path.Combine(workingDir, "RevitUIAutomationClient.exe");

            // Example: process id 4120 with targets "foo" and "bar" gives "4120 foo bar". A name
            // containing spaces would be split into separate arguments.
            String arguments = revitProcessID.ToString();
            foreach (string target in targets)
            {
                arguments += " " + target;
            }

            m_automationClientProc = new Process();
            m_automationClientProc.StartInfo.Arguments = arguments;
            m_automationClientProc.StartInfo.FileName = fileName;
            m_automationClientProc.StartInfo.UseShellExecute = false;
            m_automationClientProc.StartInfo.CreateNoWindow = true;
            // Both streams are redirected: standard output brings recorded events back, and
            // standard input carries the exit command.
            m_automationClientProc.StartInfo.RedirectStandardOutput = true;
            m_automationClientProc.StartInfo.RedirectStandardInput = true;
            m_automationClientProc.OutputDataReceived += new DataReceivedEventHandler(onAutomationEvent);
            m_automationClientProc.Start();
            // BeginOutputReadLine can only follow Start. After it, each line arrives
            // asynchronously at onAutomationEvent.
            m_automationClientProc.BeginOutputReadLine();
        }

        internal void stopHandling()
        {
            if (m_automationClientProc != null)
            {
                // Reading is cancelled first, so no further events are journaled while the client
                // shuts down.
                m_automationClientProc.CancelOutputRead();
                m_automationClientProc.StandardInput.WriteLine("exit");
                m_automationClientProc.StandardInput.Flush();
                m_automationClientProc.Close();
                m_automationClientProc = null;
                m_targets = null;
            }
        }

        internal void playBack(string playBackStr)
        {
            if (m_player == null)
            {
                m_player = new UIAutomationEventPlayer();
            }
            m_player.startPlaying(playBackStr);
        }

        private void onAutomationEvent(object sendingProcess, DataReceivedEventArgs outLine)
        {
            // Empty lines are skipped, as is the null that signals the end of the stream.
            if (outLine.Data != null && outLine.Data.Length > 0)
            {
                UIFrameworkServices.JournalService.journalAutomationEvent(outLine.Data);
            }
        }
    }
}
