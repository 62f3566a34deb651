/*
 * Defines an empty form that only sets its name and caption.
 */
using System.Windows.Forms;

namespace Multimedia_Win
{
    public class Exchange : Form
    {
        public Exchange()
        {
            this.Name = "Exchange";
            this.Text = "Exchange";
        }
    }
}
