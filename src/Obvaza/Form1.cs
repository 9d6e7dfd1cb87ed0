using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using tortatix;

namespace Obvaza
{
    /// <summary>
    /// The main window: a toolbar with one button per line of the toolbar description, labelled in
    /// the configured language. It records its position in FormLayout as "Form1".
    /// </summary>
    public class Form1 : Form
    {
        private ToolStrip toolStrip1;

        public Form1()
        {
            // An absent Language key leaves Localizer.Language as it is.
            string language = ConfigurationManager.AppSettings["Language"];
            if (language != null)
                Localizer.Language = language;
            Localizer.InitializeToolLabels();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // Each top-level entry is a list of key pair, value pair and depth pair. The value
            // names the Resources image for the button and keeps its leading space.
            foreach (ArrayList entry in TreeParser.Parse(Properties.Resources.toolbar_yaml))
            {
                string key = ((StringPair)entry[0]).Value;
                string imageName = ((StringPair)entry[1]).Value.Trim();
                ToolStripButton button = new ToolStripButton();
                button.Name = key;
                button.Text = Localizer.PickByLanguage((string[])Localizer.ToolLabels[key]);
                if (imageName.Length != 0)
                    button.Image = (Image)Properties.Resources.ResourceManager.GetObject(imageName, Properties.Resources.Culture);
                this.toolStrip1.Items.Add(button);
            }
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolStrip1.Name = "toolStrip1";
            this.ClientSize = new Size(1024, 640);
            this.Controls.Add(this.toolStrip1);
            this.Icon = Properties.Resources.icon_e;
            this.Name = "Form1";
            this.Text = "Obvaza";
            this.Move += new EventHandler(this.Form1_LayoutChanged);
            this.Resize += new EventHandler(this.Form1_LayoutChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Form1_LayoutChanged(object sender, EventArgs e)
        {
            FormLayout.BasePoints["Form1"] = this.Location;
            FormLayout.ShiftPoints["Form1"] = new Point(this.Width, this.Height);
            FormLayout.UpdateOffsets("Form1");
        }
    }
}
