/*
 * Shows one called number on a full-window board. The LabeLNumber setter splits a comma string
 * into the number, the project name and an optional counter. On Load the background is read
 * through BoardImage, which subclasses also use.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Multimedia_Win
{
    //號碼看板(無服務員)
    public class FormPanel01B : Form
    {
        protected TableLayoutPanel tableLayoutPanel1;
        public Label label_NP_NAME;
        protected Label label_Number;
        protected Label label_Counter;

        public FormPanel01B()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a two-column grid split 25/75 percent, with rows of 20, 45, 20 and 15 percent.
        /// The counter goes top right, the number spans row 1 and the name spans row 2. Row 3 and
        /// cell (0,0) are left for subclasses.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, BackgroundImageLayout = ImageLayout.Stretch };
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));

            this.label_Counter = new Label { Dock = DockStyle.Fill, BackColor = Color.Transparent, ForeColor = Color.White, Font = new Font("標楷體", 48F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleRight };
            this.label_Number = new Label { Dock = DockStyle.Fill, BackColor = Color.Transparent, ForeColor = Color.Red, Font = new Font("Courier New", 160F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter, Text = "00000" };
            this.label_NP_NAME = new Label { Dock = DockStyle.Fill, BackColor = Color.Transparent, ForeColor = Color.Yellow, Font = new Font("標楷體", 60F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            this.tableLayoutPanel1.Controls.Add(this.label_Counter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Number, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.label_Number, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_NP_NAME, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.label_NP_NAME, 2);

            this.ClientSize = new Size(1280, 720);
            this.BackColor = Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormPanel01B";
            this.Text = "號碼看板(FormPanel01B)";
            this.Load += new EventHandler(this.FormPanel01_Load);
        }

        /// <summary>
        /// Takes "number,name,counter" from a call or "number,name" when the board is shown
        /// again, which keeps the counter already shown.
        /// </summary>
        public virtual string LabeLNumber
        {
            get
            {
                return label_Number.Text;
            }
            set
            {
                string[] fields = value.Split(',');
                label_Number.Text = fields[0];
                label_NP_NAME.Text = fields[1];
                if (fields.Length > 2)
                    label_Counter.Text = string.Format("{0} 號櫃台", fields[2]);
            }
        }

        protected virtual void FormPanel01_Load(object sender, EventArgs e)
        {
            tableLayoutPanel1.BackgroundImage = BoardImage("BackGround.png");
        }

        /// <summary>
        /// The board images are the ones MainForm.DownLoadImage saved before the board is shown.
        /// </summary>
        protected static Image BoardImage(string _FileName)
        {
            // The path is relative to the working directory, and a missing file makes ReadAllBytes
            // throw.
            return FormPanel03A.byteArrayToImage(File.ReadAllBytes(Path.Combine("ImageFiles", "BoardDisplay", _FileName)));
        }
    }
}
