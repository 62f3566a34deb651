/*
 * Defines a blank form with no controls; only its name and caption are set.
 */
using System.Windows.Forms;

namespace Multimedia_Win
{
    public class FormDefault : Form
    {
        public FormDefault()
        {
            this.Name = "FormDefault";
            this.Text = "FormDefault";
        }
    }
}
