using System;
using System.Resources;
using System.Text;
using System.Globalization;
using UIFrameworkServices;

namespace UIFramework
{
    /// <summary>
    /// This class provides a way to get localized string from managed code by "Key".
    /// C# support above was already provided by Windows Form via "Form.resx" files.
    /// But the "C# style" does not work under VC++ + CLI.
    /// C++ resource bundles are static method without the instane.
    /// Override the static method doesn't work too.
    /// And the project built for default culture does not work either,
    /// because it checks current culture before fallback to default.
    /// Therefore we have to deal with
    /// all resources manaully in "code"
    /// </summary>    
    /// <seealso cref="http://social.msdn.microsoft.com/forums/en-US/ncl/thread/629b2223-ce47-4d0b-81a5-50d6aca0fa44" />
    /// <seealso cref="http://social.msdn.microsoft.com/forums/en-US/clr/thread/f05ffab0-caae-4d3f-9862-7463ccda331b/#0a0df593-4c0c-475b-88dd-cd5896ec69ac" />
    /// <seealso cref="http://www.codeproject.com/KB/dotnet/customcultures1.aspx" />
    internal class UIFrameworkResources
    {
        /// <summary>
        /// Created lazily on the first GetString call and then reused for every later lookup.
        /// </summary>
        private static ResourceManager rm_;

        /// <summary>
        /// Localized Design
        /// we use the default way handle the settings and documents
        /// therefore, we only need to bundle in "en-us" and "zh-cn"
        /// </summary>
        static CultureInfo ci = System.Windows.Forms.Application.CurrentCulture;
        
        /// <summary>
        /// Get localized string under current culture.
        /// </summary>
        /// <returns>localized string for currect culture</returns>
        public static string GetString(string name)
        {
            // A null key or culture yields null instead of an exception, so callers must handle a
            // null result.
            if (name == null || ci == null || typeof(UIFrameworkResources).Assembly == null)
            {
                return null;
            }
            if (rm_ == null)
            { 
                rm_ = new ResourceManager("UIFramework.Resources.UIFrameworkResources", typeof(UIFrameworkResources).Assembly);
            }

            // A missing resource set is logged to the journal and returns null, the same as an
            // unknown key; any other exception propagates to the caller.
            try
            {
                return rm_.GetString(name, ci);
            }
            catch (Exception e)
            {
                if (e is MissingManifestResourceException || e is InvalidOperationException)
                {
                    StringBuilder msg_ = new StringBuilder();
                    msg_.Append("Resource not found exception: ");
                    msg_.Append(name);
                    msg_.Append("\n");
                    msg_.Append(e.Message);
                    JournalService.outputComment(msg_.ToString());
                    return null;
                }
                else
                {
                    // Rethrows with the original stack trace intact.
                    throw;
                }
            }
        }
    }
}
