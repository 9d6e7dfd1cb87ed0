/*
 * Checks how Localizer picks a label slot from Language and how Translate maps whole terms to
 * English. Each test restores Language to "sc" in a finally block, because the setting is static
 * and later tests rely on it.
 */
using Obvaza;
using Xunit;

namespace Obvaza.Tests
{
    public class LocalizerTests
    {
        [Fact]
        public void PickByLanguageChoosesTheSlotOfTheLanguage()
        {
            Localizer.InitializeToolLabels();
            string[] ruler = (string[])Localizer.ToolLabels["tool_Ruler"];
            try
            {
                Localizer.Language = "en";
                Assert.Equal("Ruler", Localizer.PickByLanguage(ruler));
                Localizer.Language = "tc";
                Assert.Equal("標尺", Localizer.PickByLanguage(ruler));
                // Matching is case-sensitive, so "EN" yields an empty string, yet a one-element
                // array still returns its entry and an empty array gives empty.
                Localizer.Language = "EN";
                Assert.Equal("", Localizer.PickByLanguage(ruler));
                Assert.Equal("only", Localizer.PickByLanguage(new string[] { "only" }));
                Assert.Equal("", Localizer.PickByLanguage(new string[0]));
            }
            finally
            {
                Localizer.Language = "sc";
            }
            Assert.Equal("标尺", Localizer.PickByLanguage(ruler));
        }

        [Fact]
        public void TranslateGivesEnglishForExactTermsOnly()
        {
            Localizer.InitializeToolLabels();
            Assert.Equal("面积", Localizer.Translate("面积"));
            Localizer.Language = "en";
            try
            {
                Assert.Equal("Area", Localizer.Translate("面积"));
                // Only an exact term is translated; a term with a suffix, or an unknown one, comes
                // back unchanged.
                Assert.Equal("面积 mm", Localizer.Translate("面积 mm"));
                Assert.Equal("未知", Localizer.Translate("未知"));
            }
            finally
            {
                Localizer.Language = "sc";
            }
        }
    }
}
