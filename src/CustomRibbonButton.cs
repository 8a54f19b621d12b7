using Autodesk.Windows;

namespace UIFramework
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class CustomRibbonButton : RibbonButton, IRvtAPIRibbonItem
    {
        private uint _commandId;

        /// <summary>
        /// Registers under the same external-command journal key that CustomMenuItem uses, and
        /// registration happens again for every button instance.
        /// </summary>
        public CustomRibbonButton()
        {
          //Resgister Journal Playback event.
          JournalRibbonEvent.registerPlayBackHandler(UIFrameworkServices.ExternalCommandHelper.ExecuteExternalCommandJournalString,new JournalRibbonEvent.EventPlayBackHandler(onCustomRibbonButtonPlayBack)); 
        }       

        #region Property
        /// <summary>
        /// Changing the ID also updates the string form kept by ControlHelper on this button.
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
        #endregion

        #region "JOURNALING FUNCTIONS"

        /// <summary>
        /// Playback journal handler for custom ribbon button. Trigger the ExternalEvent to execute the external command.
        /// </summary>
        /// <param name="journalStr">The journal string received.</param>
        public void onCustomRibbonButtonPlayBack(string journalStr)
        {
            UIFrameworkServices.ExternalCommandHelper.onJournalPlayback(journalStr);
        }
        #endregion
    }
}
