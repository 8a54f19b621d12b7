using Autodesk.Windows;

namespace UIFramework
{
    public static class ControlHelper
    {
        /// <summary>
        /// Stores the command id as text on the ribbon item.
        /// </summary>
        public static void SetCommandId(RibbonItem item, string commandId)
        {
            item.Id = commandId;
        }
    }
}
