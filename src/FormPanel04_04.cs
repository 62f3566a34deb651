/*
 * Builds a message board: a red title label over a web browser that fills the rest of a 1280×720
 * client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Multimedia_Win
{
    //訊息看板
    public class FormPanel04_04 : Form
    {
        public Label label_Title1;
        public WebBrowser webBrowser2;

        public FormPanel04_04()
        {
            this.webBrowser2 = new WebBrowser { Dock = DockStyle.Fill, ScrollBarsEnabled = false, ScriptErrorsSuppressed = true };
            this.label_Title1 = new Label { Dock = DockStyle.Top, Height = 80, ForeColor = Color.Red, Font = new Font("標楷體", 36F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            // The browser is added before the label so the top-docked label claims its strip first
            // and the browser fills only what is left.
            this.Controls.Add(this.webBrowser2);
            this.Controls.Add(this.label_Title1);
            this.ClientSize = new Size(1280, 720);
            this.Name = "FormPanel04_04";
            this.Text = "FormPanel04_04";
        }
    }
}
