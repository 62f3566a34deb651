/*
 * Defines an empty form whose only setup is its name and caption.
 */
using System.Windows.Forms;

namespace Multimedia_Win
{
    public class FormPanel04_03 : Form
    {
        public FormPanel04_03()
        {
            this.Name = "FormPanel04_03";
            this.Text = "FormPanel04_03";
        }
    }
}
