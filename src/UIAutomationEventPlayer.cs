/*
 * Replays one journaled UI Automation action on a worker thread against this process's main
 * window. startPlaying splits the journal string, treats the first field as an event name if it
 * contains "Event" and otherwise as a property name, and hands the fields to handleEvent or
 * handlePropertyChange. Both resolve the second field as a '/'-separated path. findElement walks
 * named children from the cached app root through getParentElement, then searches that parent's
 * descendants for an on-screen element whose automation id is the last segment.
 * validateElementPath rejects paths that don't resolve or that resolve to disabled elements, and
 * the matching pattern (invoke, select or toggle) is then applied.
 */
using System;
using System.Threading;
using System.Windows.Automation;
using System.Diagnostics;
using System.Windows;
using System.Windows.Automation.Provider;

namespace UIFramework
{
    class UIAutomationEventPlayer
    {
        AutomationElement m_appRoot;

        internal UIAutomationEventPlayer()
        {
        }

        internal void startPlaying(string journalStr)
        {
            // Example: "InvokedEvent:A/B/btn" splits into ["InvokedEvent", "A/B/btn"]. Because '#'
            // is also a separator, any further fields land at index 2 onward, which the handlers
            // never read.
            char[] seperator = {':', '#'};
            string[] journalSplitStr = journalStr.Split(seperator);
            // A first field without "Event", such as "ToggleStateProperty", takes the
            // property-change path.
            bool isEvent = journalSplitStr[0].IndexOf("Event") != -1;
            ParameterizedThreadStart par = isEvent ? new ParameterizedThreadStart(handleEvent) : new ParameterizedThreadStart(handlePropertyChange);
            // The worker thread ends playback syncing however its replay ends.
            Thread playBackThread = new Thread(journalFields =>
            {
                try
                {
                    par(journalFields);
                }
                finally
                {
                    UIFrameworkServices.JournalService.endSyncingJournalPlayback();
                }
            });
            
            // Playback syncing begins here.
            UIFrameworkServices.JournalService.beginSyncingJournalPlayback();
            // Begin-syncing runs before Start, so the worker's finally block can't end syncing
            // before it has begun. The split array is the thread argument, which the handlers cast
            // back to string[].
            playBackThread.Start(journalSplitStr);
        }

        private AutomationElement validateElementPath(string automationPath)
        {
            AutomationElement element = findElement(automationPath);
            
            // Null here covers both a missing parent segment and the absence of a matching visible
            // descendant.
            if (element == null)
            {
                string errorMsg = automationPath + " could not be found";
                
                UIFrameworkServices.DebugWarnService.warn(errorMsg, "Sam Placeholder", "08-26-2008");
                return null;
            }
            
            //a few fail safes
            if (!((bool)element.GetCurrentPropertyValue(AutomationElement.IsEnabledProperty)))
            {
                // Disabled elements are refused as well, so the action is skipped instead of being
                // sent to a control that can't respond.
                UIFrameworkServices.DebugWarnService.warn("Element not enabled.", "Sam Placeholder", "08-26-2008");
                return null;
            }
            return element;
        }

        private void handleEvent(object journalSplitStr)
        {
            String automationEventName = ((string[])journalSplitStr)[0];
            AutomationElement element = validateElementPath(((String[])journalSplitStr)[1]);
            if (element == null)
            {
                return;
            }
            // Event names other than these two are ignored once the element is found.
            if (automationEventName == "InvokedEvent")
            { 
                invoke(element);
            }
            else if (automationEventName == "ElementSelectedEvent")
            {
                elementSelected(element);
            }
        }

        private void handlePropertyChange(object journalSplitStr)
        {
            String propertyID = ((string[])journalSplitStr)[0];
            AutomationElement element = validateElementPath(((String[])journalSplitStr)[1]);
            if (element == null)
            { 
                return;
            }
            // Only toggle-state changes are replayed; any other property name does nothing.
            if (propertyID == "ToggleStateProperty")
            {
                toggle(element);
            }
        }

        private void elementSelected(AutomationElement element)
        {
            SelectionItemPattern selectedPattern = element.GetCurrentPattern(SelectionItemPattern.Pattern) as SelectionItemPattern;
            selectedPattern.Select();
        }

        private void toggle(AutomationElement element)
        {
            TogglePattern toggledPattern = element.GetCurrentPattern(TogglePattern.Pattern) as TogglePattern;
            toggledPattern.Toggle();
        }

        /*compenent getters*/
        private AutomationElement getAppRoot()
        {
            // The root is looked up once per player and then cached. The handler keeps a single
            // player, so later playbacks reuse this root.
            if (m_appRoot == null)
            {
                Process proc = Process.GetCurrentProcess();
                m_appRoot = AutomationElement.FromHandle(proc.MainWindowHandle);
                proc.Close();
            }
            return m_appRoot;
        }

        private AutomationElement getParentElement(string[] elementTree)
        {
            AutomationElement parent = getAppRoot();
            int limit = elementTree.Length - 1; //dont wanna give it the control id
            int index = 0;
            foreach (String parentElement in elementTree)
            {
                // For a path "A/B/id", limit is 2, so the walk stops at B; a one-segment path
                // gives limit 0, so the search starts from the app root.
                if (index == limit)
                {
                    break;
                }
                PropertyCondition pc = new PropertyCondition(AutomationElement.NameProperty, parentElement);
                // Each step matches by Name among direct children only, so each segment before the
                // last must name an immediate child of the previous one.
                parent = parent.FindFirst(TreeScope.Children, pc);
              
                index ++;
                
                if (parent == null)
                {
                    // A segment with no match ends the walk with null, which findElement reports
                    // as not found.
                    break;
                }
            }
            return parent;
        }

        internal void invoke(AutomationElement element)
        {
            InvokePattern invokePattern = element.GetCurrentPattern(InvokePattern.Pattern) as InvokePattern;
            invokePattern.Invoke();
        }

        private AutomationElement findElement(string automationPath)
        {
            // For "A/B/btn", aId is "btn" and getParentElement walks through A and then B.
            String[] elementTree = automationPath.Split('/');
            String aId = elementTree[elementTree.Length - 1];

            AutomationElement parent = getParentElement(elementTree);
            if (parent != null)
            {
                // The descendant search requires IsOffscreen to be false, so among several
                // elements sharing the id, the first visible one is chosen.
                PropertyCondition[] searchConditions = 
                {
                    /*we want the one that isnt offscreen*/            
                    new PropertyCondition(AutomationElement.AutomationIdProperty, aId),
                    new PropertyCondition(AutomationElement.IsOffscreenProperty, false),
                };
                return parent.FindFirst(TreeScope.Descendants, new AndCondition(searchConditions));
            }
            
            return null;
        }
    }
}
