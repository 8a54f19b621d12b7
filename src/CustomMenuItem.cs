using Autodesk.Windows;
using System;
namespace UIFramework
{
    [ System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class CustomMenuItem : RibbonMenuItem, IRvtAPIRibbonItem
    {
        private UInt32 _commandId;

        /// <summary>
        /// Every instance registers the same handler key, so each menu item created adds another
        /// playback registration for it.
        /// </summary>
        public CustomMenuItem()
        {
            this.CommandHandler = new CustomRibbonItemHandler();
            //Resgister Journal Playback event.
            JournalRibbonEvent.registerPlayBackHandler(UIFrameworkServices.ExternalCommandHelper.ExecuteExternalCommandJournalString,new JournalRibbonEvent.EventPlayBackHandler(onCustomMenuItemPlayBack));
            
        }       

        #region "JOURNALING FUNCTIONS"

        /// <summary>
        /// Playback journal handler for custom menu item. Trigger the ExternalEvent to execute the external command.
        /// </summary>
        /// <param name="journalStr">The journal string received.</param>
        public  void onCustomMenuItemPlayBack(string journalStr)
        {
            UIFrameworkServices.ExternalCommandHelper.onJournalPlayback(journalStr);
        }
        #endregion

        /// <summary>
        /// The setter also stores the ID as text on the control through ControlHelper, so both
        /// copies need to change together.
        /// </summary>
        public uint CommandId
        {
            get
            { 
                return _commandId;
            }
            set 
            {
                _commandId = value;
                ControlHelper.SetCommandId(this, value.ToString());
            }
        }
    }
}
