/*
 * Runs a ticket kiosk. On load it reads database and panel settings from SetDefault.txt and builds
 * a connection string. It then calls RETURN_NUMBERPROJECT for the panel and assigns up to six
 * projects to stacked buttons. A press reads today's highest number for that project from
 * RUN_GETRECORD, adds one and inserts the new record. It then prints a slip through
 * Lib.RemotePrinter1. SetButtons must run after Load_Default, since it connects with the string
 * Load_Default builds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Multimedia_Win
{
    //取號機
    public class FGetNumber : Form
    {
        TableLayoutPanel tableLayoutPanel1;
        Button button1;
        Button button2;
        Button button3;
        Button button4;
        public Button button5;
        public Button button6;
        ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// Load_Default fills these from matching keys in SetDefault.txt, and a key absent from the
        /// file leaves its field empty.
        /// </summary>
        public string _MSSQL = "";
        public string _DB = "";
        public string _Login = "";
        public string _Passwd = "";
        public string _ConnectString = "";
        public string _PName = "";
        public string _PANELID = "";

        public FGetNumber()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stacks six buttons in equal one-sixth rows of a single-column grid and sends every click
        /// to button_Click. It attaches the shutdown and speech rate menu to the grid, so a
        /// right-click on it opens those dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 6 };
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            foreach (Button button in new Button[] { button1, button2, button3, button4, button5, button6 })
            {
                // A button is enabled only once a project is assigned to it on load.
                button.Dock = DockStyle.Fill;
                button.Font = new Font("標楷體", 36F, FontStyle.Bold);
                button.Enabled = false;
                button.Click += button_Click;
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 6));
                this.tableLayoutPanel1.Controls.Add(button);
            }

            this.contextMenuStrip1 = new ContextMenuStrip();
            this.contextMenuStrip1.Items.Add("關機與停用設定", null, (s, e) => { new FShutdownSettings().ShowDialog(this); });
            this.contextMenuStrip1.Items.Add("語速設定", null, (s, e) => { new FSpeechRateSet().ShowDialog(this); });
            this.tableLayoutPanel1.ContextMenuStrip = this.contextMenuStrip1;

            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FGetNumber";
            this.Text = "取號機(FGetNumber)";
            this.Load += new EventHandler(this.FGetNumber_Load);
        }

        private void FGetNumber_Load(object sender, EventArgs e)
        {
            Load_Default();
            SetButtons();
        }

        private void Load_Default()
        {
            string line;
            // The text before the first '|' picks the field and the text after it is the value.
            // For example, DB|Queue sets _DB to Queue, text after a second '|' is dropped, and an
            // unknown key is ignored.
            using (System.IO.StreamReader file = new System.IO.StreamReader("SetDefault.txt", Encoding.Default))
            while ((line = file.ReadLine()) != null)
            {
                switch (line.Split('|')[0].ToString())
                {
                    case "MSSQL":
                        _MSSQL = line.Split('|')[1].ToString();
                        break;
                    case "DB":
                        _DB = line.Split('|')[1].ToString();
                        break;
                    case "Login":
                        _Login = line.Split('|')[1].ToString();
                        break;
                    case "Passwd":
                        _Passwd = line.Split('|')[1].ToString();
                        break;
                    case "PName":
                        _PName = line.Split('|')[1].ToString();
                        break;
                    case "PANELID":
                        _PANELID = line.Split('|')[1].ToString();
                        break;
                }
            }
            _ConnectString = string.Format("server = {0}; database = {1}; UID = {2}; PWD = {3}", _MSSQL, _DB, _Login, _Passwd);
        }

        /// <summary>
        /// Captions the buttons in order with the panel's projects; a button beyond the last
        /// project stays disabled.
        /// </summary>
        private void SetButtons()
        {
            SqlConnection SC = new SqlConnection(_ConnectString);
            SC.Open();
            SqlCommand cmd = new SqlCommand(" EXEC RETURN_NUMBERPROJECT @PANELID ", SC);
            cmd.Parameters.AddWithValue("@PANELID", _PANELID);
            // Zero disables the command timeout, so loading the form waits for as long as the
            // procedure runs.
            cmd.CommandTimeout = 0;
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable _dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(_dt);
            cmd.Dispose();
            SC.Close();

            Button[] buttons = { button1, button2, button3, button4, button5, button6 };
            // Rows beyond six are not shown. For example, eight rows fill all six buttons, and
            // rows seven and eight get no button.
            for (int i = 0; i < _dt.Rows.Count && i < buttons.Length; i++)
            {
                // Tag carries NP_ID for button_Click to look up. The caption is NP_NAME, which is
                // also printed on the ticket.
                buttons[i].Tag = _dt.Rows[i]["NP_ID"].ToString();
                buttons[i].Text = _dt.Rows[i]["NP_NAME"].ToString();
                buttons[i].Enabled = true;
            }
        }

        /// <summary>
        /// Takes today's next number of the button's project as a waiting ticket and prints it.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // The date is kept as yyyy-MM-dd text, and numbering restarts each day because the
            // lookup filters on it.
            string SDATE = DateTime.Now.ToString("yyyy-MM-dd");

            SqlConnection SC = new SqlConnection(_ConnectString);
            SC.Open();

            // ISNULL turns a day with no records into 0, so the first ticket of the day for a
            // project is 1. If 41 is the highest so far, this returns 42.
            SqlCommand cmd = new SqlCommand(@" SELECT ISNULL(MAX(SNUMBER),0)+1 SNUMBER
    FROM RUN_GETRECORD
   WHERE NP_ID = @NP_ID
     AND GET_DATE = @GET_DATE ", SC);
            cmd.Parameters.AddWithValue("@NP_ID", button.Tag.ToString());
            cmd.Parameters.AddWithValue("@GET_DATE", SDATE);
            int _SNUMBER = Convert.ToInt32(cmd.ExecuteScalar());
            cmd.Dispose();

            cmd = new SqlCommand(@" INSERT INTO RUN_GETRECORD (NP_ID, SNUMBER, GET_DATE, GET_TIME, USE_CODE)
  VALUES (@NP_ID, @SNUMBER, @GET_DATE, @GET_TIME, 0) ", SC);
            cmd.Parameters.AddWithValue("@NP_ID", button.Tag.ToString());
            cmd.Parameters.AddWithValue("@SNUMBER", _SNUMBER);
            cmd.Parameters.AddWithValue("@GET_DATE", SDATE);
            cmd.Parameters.AddWithValue("@GET_TIME", DateTime.Now.ToString("HH:mm:ss.fff"));
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            SC.Close();

            Lib.RemotePrinter1 printer = new Lib.RemotePrinter1();
            // The record is stored before printing, so a printer that fails to connect still uses
            // up the number and no slip comes out.
            if (printer.connectRemotePrinter())
            {
                // The slip has four lines: the place name, the project caption, the number as
                // returned by Comm_Class.Return_Number, and the current date and time.
                printer.print(string.Format("{0}\n{1}\n號碼：{2}\n{3:yyyy-MM-dd HH:mm:ss}\n", _PName, button.Text, Comm_Class.Return_Number(_SNUMBER.ToString()), DateTime.Now));
            }
            printer.close();
        }
    }
}
