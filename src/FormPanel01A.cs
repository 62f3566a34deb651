/*
 * Extends the FormPanel01B number board with a logo in the top-left cell and a staff line along
 * the bottom row. It intercepts the display string, moves the staff field into label6, and passes
 * the remaining fields on in the base format.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Multimedia_Win
{
    //號碼看板(含服務員與標誌)
    public class FormPanel01A : FormPanel01B
    {
        public Label label6;
        private PictureBox pictureBox_LOGO;

        public FormPanel01A()
        {
            this.pictureBox_LOGO = new PictureBox { Dock = DockStyle.Fill, BackColor = Color.Transparent, SizeMode = PictureBoxSizeMode.Zoom };
            this.label6 = new Label { Dock = DockStyle.Fill, BackColor = Color.Transparent, ForeColor = Color.White, Font = new Font("微軟正黑體", 40F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            // Cell (0,0) is free in the base layout, because the counter label sits in column 1 of
            // that row.
            this.tableLayoutPanel1.Controls.Add(this.pictureBox_LOGO, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.label6, 2);
            this.Name = "FormPanel01A";
            this.Text = "號碼看板(FormPanel01A)";
        }

        /// <summary>
        /// Takes "number,name,staff,counter" from a call or "number,name" when the board is shown
        /// again, which keeps the staff and counter already shown.
        /// </summary>
        public override string LabeLNumber
        {
            get
            {
                return base.LabeLNumber;
            }
            set
            {
                string[] fields = value.Split(',');
                if (fields.Length > 2)
                {
                    label6.Text = fields[2];
                    // For example, "0123,Loans,DeskA,5" shows DeskA here and hands "0123,Loans,5"
                    // to the base.
                    base.LabeLNumber = string.Format("{0},{1},{2}", fields[0], fields[1], fields[3]);
                }
                else
                {
                    base.LabeLNumber = value;
                }
            }
        }

        /// <summary>
        /// The base handler runs first so the background is set, and then the logo is loaded
        /// through the same BoardImage helper.
        /// </summary>
        protected override void FormPanel01_Load(object sender, EventArgs e)
        {
            base.FormPanel01_Load(sender, e);
            pictureBox_LOGO.Image = BoardImage("LOGO.png");
        }
    }
}
