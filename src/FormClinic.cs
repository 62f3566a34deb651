/*
 * Defines an empty form that only sets its name and caption.
 */
using System.Windows.Forms;

namespace Multimedia_Win
{
    public class FormClinic : Form
    {
        public FormClinic()
        {
            this.Name = "FormClinic";
            this.Text = "FormClinic";
        }
    }
}
