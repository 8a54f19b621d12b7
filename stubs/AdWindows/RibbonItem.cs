// Stand-in for the host's ribbon library (namespace Autodesk.Windows), which is not rebuilt here:
// plain item classes with only the members that UIFramework uses, so they run under Mono.
using System.Windows.Input;

namespace Autodesk.Windows
{
    public class RibbonItem
    {
        /// <summary>
        /// Text id of the item; UIFramework's ControlHelper writes the command id here.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The ribbon calls Execute on this with the clicked item as parameter.
        /// </summary>
        public ICommand CommandHandler { get; set; }
    }

    public class RibbonButton : RibbonItem
    {
    }

    public class RibbonMenuItem : RibbonItem
    {
    }
}
