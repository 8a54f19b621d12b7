using System.Windows;
using System.Windows.Controls;
using Autodesk.Windows;

namespace UIFramework
{
    /// <summary>
    /// Callbacks called at two stages of a tooltip's setup for the given target.
    /// </summary>
    internal interface ITooltipHelper<TTarget>
    {
        /// <summary>
        /// Tooltip has been instantiated, but propperties and Text have not been set
        /// </summary>
        void TooltipInitialized(TTarget target);

        /// <summary>
        /// Tooltip has been instantiated, and propperties have been set
        /// </summary>
        void TooltipOpened(TTarget target);
    }
}
