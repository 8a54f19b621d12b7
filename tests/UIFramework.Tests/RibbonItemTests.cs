/*
 * Tests custom ribbon buttons and menu items that run external commands. HostOutput captures the
 * text the host receives, so each test compares that text with the exact host call expected.
 * Setting CommandId should also store its text form in Id. Clicking an item or playing back its
 * journal line should reach ExternalCommandHelper once.
 */
using System;
using UIFrameworkServices;
using Xunit;

namespace UIFramework.Tests
{
    public class RibbonItemTests
    {
        [Fact]
        public void CommandIdIsAlsoStoredAsTextOnTheItem()
        {
            CustomMenuItem menuItem = new CustomMenuItem { CommandId = 12 };
            CustomRibbonButton button = new CustomRibbonButton { CommandId = 34 };

            Assert.Equal("12", menuItem.Id);
            Assert.Equal("34", button.Id);
        }

        [Fact]
        public void ClickingAMenuItemRunsItsExternalCommand()
        {
            CustomMenuItem menuItem = new CustomMenuItem { CommandId = 42 };
            using (HostOutput host = new HostOutput())
            {
                menuItem.CommandHandler.Execute(menuItem);

                // Only the one call with the item's id, 42, should reach the host.
                Assert.Equal("ExternalCommandHelper.executeExternalCommand(42)" + Environment.NewLine, host.Text);
            }
        }

        [Fact]
        public void JournalPlaybackRunsTheCommandOnceAndIgnoresOtherKeys()
        {
            new CustomMenuItem();
            new CustomRibbonButton();
            // A journal line is the helper's journal key, a space, then the command id.
            string line = ExternalCommandHelper.ExecuteExternalCommandJournalString + " 42";
            using (HostOutput host = new HostOutput())
            {
                JournalRibbonEvent.playBack(line);
                // A line with any other key must produce no host output, so the whole line goes to
                // onJournalPlayback exactly once.
                JournalRibbonEvent.playBack("OtherJournalKey 42");

                Assert.Equal("ExternalCommandHelper.onJournalPlayback(" + line + ")" + Environment.NewLine, host.Text);
            }
        }
    }
}
