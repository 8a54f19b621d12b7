/*
 * Checks that UIFrameworkResources returns localized strings for English and Chinese. The culture
 * is swapped between lookups of the same key, and the one in use is put back afterwards.
 */
using System.Globalization;
using System.Reflection;
using Xunit;

namespace UIFramework.Tests
{
    public class UIFrameworkResourcesTests
    {
        [Fact]
        public void StringsAreLocalizedForEnglishAndChinese()
        {
            // The class reads the culture once, into a static field, so the test sets that field.
            FieldInfo culture = typeof(UIFrameworkResources).GetField("ci", BindingFlags.NonPublic | BindingFlags.Static);
            // The previous culture is kept so the finally block can put it back for other tests.
            object original = culture.GetValue(null);
            try
            {
                culture.SetValue(null, new CultureInfo("en-US"));
                Assert.Equal("Select a resolution.", UIFrameworkResources.GetString("PdfImport_NoResolutionSelected"));

                culture.SetValue(null, new CultureInfo("zh-CN"));
                Assert.Equal("请选择分辨率。", UIFrameworkResources.GetString("PdfImport_NoResolutionSelected"));
            }
            finally
            {
                // Restoring the field keeps later tests from running under the Chinese culture.
                culture.SetValue(null, original);
            }
        }
    }
}
