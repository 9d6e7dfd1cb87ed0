/*
 * Builds the real main window with Language "en", checks its toolbar against the toolbar
 * description resource, and then restores "sc".
 */
using System.Linq;
using System.Windows.Forms;
using Obvaza;
using Xunit;

// Localizer and FormLayout are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obvaza.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ToolbarHasOneButtonPerDescriptionLineLabelledInLanguage()
        {
            Localizer.Language = "en";
            try
            {
                // The expected names are the text before the first colon of each non-blank line,
                // so this holds only while every such line is a top-level entry.
                string[] keys = Properties.Resources.toolbar_yaml.Split('\n')
                    .Where(line => line.Trim().Length != 0)
                    .Select(line => line.Substring(0, line.IndexOf(':'))).ToArray();
                using (Form1 form = new Form1())
                {
                    ToolStrip toolbar = form.Controls.OfType<ToolStrip>().Single();
                    Assert.Equal(keys, toolbar.Items.Cast<ToolStripItem>().Select(item => item.Name));
                    Assert.Equal("Ruler", toolbar.Items["tool_Ruler"].Text);
                    // tool_Pause names an image resource, while tool_Ruler has an empty image
                    // name, so its button gets none.
                    Assert.NotNull(toolbar.Items["tool_Pause"].Image);
                    Assert.Null(toolbar.Items["tool_Ruler"].Image);
                }
            }
            finally
            {
                Localizer.Language = "sc";
            }
        }
    }
}
