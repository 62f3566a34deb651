/*
 * Drives a four-slot status board for one panel. Load only reads SetDefault.txt; refreshes come
 * from timer ticks that call Show_Init. Show_Init blanks the slots with INIT_DISPLAY, runs
 * GET_PANELSTATUS for _PANEL_NO, and writes the page's rows into labels through DisplayData.
 * _PageQty and _NowPage are the state shared by Show_Init and the two tick handlers, and they
 * decide which page a tick shows. Callers choose the panel through the LabeLNumber setter.
 */
namespace Multimedia_Win
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class FormPanel04_01 : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private Label label_Service1;
        private Label label_Service2;
        private Label label_Service3;
        private Label label_Service4;
        public Label label_Count1;
        public Label label_Count2;
        private Label label_Count3;
        private Label label_Count4;
        public Label label_Number1;
        public Label label_Number2;
        private Label label_Number3;
        private Label label_Number4;
        public Label label_Title1;
        private Label label_Title2;
        private Timer timer1;
        private Timer timer_ChangePage;
        public Label label_Wait1;
        public Label label_Wait2;
        public Label label3;
        public Label label4;
        private Label label_Wait3;
        private Label label_Wait4;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Sets WS_EX_COMPOSITED so the whole window is painted double-buffered, which
                // keeps the large labels from flickering when all of them are rewritten on each
                // refresh.
                createParams.ExStyle |= 0x2000000;
                return createParams;
            }
        }

        public string _PANEL_NO = "INIT";
        public string _MSSQL = "";
        public string _DB = "";
        public string _Login = "";
        public string _Passwd = "";
        public string _WebSite = "";
        public string _ConnectString = "";
        public string _SystemMode = "";
        public string _UploadDir = "";
        public string _UploadDirHsty = "";
        public string _PName = "";
        public string _PANELID = "";
        public string _PANELID01 = "";
        public string _PANELID02 = "";
        public string _PANELID03 = "";
        public string _PANELID04 = "";
        public string _PANELID05 = "";
        public string _PANELID06 = "";
        public string _LEDDISPLAY = "";
        public string _LEDCOMPORT = "";
        public string _LEDBAUDRATE = "";
        public string _LEDCARDID = "";
        public string _LEDIP = "";
        public string _LEDIPPORT = "";
        public string _LEDIPMASK = "";
        public string _NWIDTH = "";
        public string _NHEIGHT = "";
        /// <summary>
        /// _PageQty is the page count from the last query that returned rows, and _NowPage is the
        /// page on screen. Both start at 1. Within this class only Show_Init and
        /// timer_ChangePage_Tick change them.
        /// </summary>
        public int _PageQty = 1;
        public int _NowPage = 1;
        public string _TXT = "";
        private IContainer components = null;

        public FormPanel04_01()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only settings are read here, so the first query waits for the first timer1 tick.
        /// </summary>
        private void FormPanel04_01_Load(object sender, EventArgs e)
        {
            this.Load_Default();
        }

        private void Load_Default()
        {
            string line;
            // Each line is read as "KEY|value" and split on the first '|'. Unknown keys are
            // ignored, and a later line with the same key overwrites an earlier one. A known key
            // with no '|' throws. The relative path resolves against the working directory.
            using (StreamReader reader = new StreamReader("SetDefault.txt", Encoding.Default))
            while ((line = reader.ReadLine()) != null)
            {
                switch (line.Split('|')[0].ToString())
                {
                    case "MSSQL":
                        this._MSSQL = line.Split('|')[1].ToString();
                        break;
                    case "DB":
                        this._DB = line.Split('|')[1].ToString();
                        break;
                    case "Login":
                        this._Login = line.Split('|')[1].ToString();
                        break;
                    case "Passwd":
                        this._Passwd = line.Split('|')[1].ToString();
                        break;
                    case "WebSite":
                        this._WebSite = line.Split('|')[1].ToString();
                        break;
                    case "SystemMode":
                        this._SystemMode = line.Split('|')[1].ToString();
                        break;
                    case "UploadDir":
                        this._UploadDir = line.Split('|')[1].ToString();
                        // For example, "D:\Up" gives "D:\Up\HstyFiles".
                        this._UploadDirHsty = string.Format("{0}\\HstyFiles", line.Split('|')[1].ToString());
                        break;
                    case "PName":
                        this._PName = line.Split('|')[1].ToString();
                        break;
                    case "PANELID":
                        this._PANELID = line.Split('|')[1].ToString();
                        break;
                    case "PANELID01":
                        this._PANELID01 = line.Split('|')[1].ToString();
                        break;
                    case "PANELID02":
                        this._PANELID02 = line.Split('|')[1].ToString();
                        break;
                    case "PANELID03":
                        this._PANELID03 = line.Split('|')[1].ToString();
                        break;
                    case "PANELID04":
                        this._PANELID04 = line.Split('|')[1].ToString();
                        break;
                    case "PANELID05":
                        this._PANELID05 = line.Split('|')[1].ToString();
                        break;
                    case "PANELID06":
                        this._PANELID06 = line.Split('|')[1].ToString();
                        break;
                    case "LEDDISPLAY":
                        this._LEDDISPLAY = line.Split('|')[1].ToString();
                        break;
                    case "LEDCOMPORT":
                        this._LEDCOMPORT = line.Split('|')[1].ToString();
                        break;
                    case "LEDBAUDRATE":
                        this._LEDBAUDRATE = line.Split('|')[1].ToString();
                        break;
                    case "LEDCARDID":
                        this._LEDCARDID = line.Split('|')[1].ToString();
                        break;
                    case "LEDIP":
                        this._LEDIP = line.Split('|')[1].ToString();
                        break;
                    case "LEDIPPORT":
                        this._LEDIPPORT = line.Split('|')[1].ToString();
                        break;
                    case "LEDIPMASK":
                        this._LEDIPMASK = line.Split('|')[1].ToString();
                        break;
                    case "NWIDTH":
                        this._NWIDTH = line.Split('|')[1].ToString();
                        break;
                    case "NHEIGHT":
                        this._NHEIGHT = line.Split('|')[1].ToString();
                        break;
                }
            }
            // The connection string is built only after the whole file is read, so key order in
            // the file does not matter.
            this._ConnectString = string.Format("server = {0}; database = {1}; UID = {2}; PWD = {3}", this._MSSQL, this._DB, this._Login, this._Passwd);
        }

        /// <summary>
        /// The setter expects "panelNo|connectString". Load_Default runs on Load and reassigns
        /// _ConnectString, so a value set here before the form loads is replaced by the file's
        /// value.
        /// </summary>
        public string LabeLNumber
        {
            get
            {
                // Returns only the panel number, not the connection string.
                return this._PANEL_NO;
            }
            set
            {
                // A value without '|' throws IndexOutOfRangeException at the second split, and
                // text after a second '|' is ignored. For example, "P01|server = db1; ..." sets
                // _PANEL_NO to P01.
                this._PANEL_NO = value.Split('|')[0];
                this._ConnectString = value.Split('|')[1];
            }
        }

        private delegate void DisplayDataHandler(int _i, string _CountName, string _NP_NAME, string _NOW_NP_NAME, string _NOW_NUMBER, string _WAITQTY);

        /// <summary>
        /// Clears all four slots, queries every counter for the panel, then shows the four rows
        /// belonging to _PAGE. Runs on the UI thread from a timer tick.
        /// </summary>
        private void Show_Init(int _PAGE)
        {
            this.INIT_DISPLAY();
            // _PAGE counts from 1, so page 1 starts at row 0.
            int lastRow = _PAGE * 4;
            // Row window for the page. Page 2 gives firstRow = 4 and lastRow = 8, and slot index =
            // i - firstRow.
            int firstRow = lastRow - 4;
            string cmdText = " EXEC GET_PANELSTATUS @PANEL_NO ";
            SqlConnection connection = new SqlConnection(this._ConnectString);
            // With an empty connection string nothing is queried. The slots stay cleared and both
            // timers keep their current state.
            if (this._ConnectString == "")
                return;
            connection.Open();
            SqlCommand selectCommand = new SqlCommand(cmdText, connection);
            // The panel number goes in as a parameter, so its text is not spliced into the SQL.
            selectCommand.Parameters.AddWithValue("@PANEL_NO", this._PANEL_NO);
            // Zero means no timeout, so a stalled query blocks the UI thread indefinitely.
            selectCommand.CommandTimeout = 0;
            SqlDataAdapter adapter = new SqlDataAdapter();
            DataTable dataTable = new DataTable();
            adapter.SelectCommand = selectCommand;
            // Fill loads every row the procedure returns, so the paging below works on the full
            // list rather than on a single page.
            adapter.Fill(dataTable);
            selectCommand.Dispose();
            // The connection is closed right after Fill, so nothing is held open between ticks.
            connection.Close();
            if (dataTable.Rows.Count > 0)
            {
                // Page count is the row count divided by four, rounded up. For example, 9 rows
                // give 3 pages. _PageQty keeps its old value when the query returns no rows.
                this._PageQty = (int)Math.Ceiling(dataTable.Rows.Count / 4.0);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    if ((i >= firstRow) && (i <= lastRow))
                    {
                        this._TXT = string.Format("{0},{1},{2},{3},{4},{5}", i - firstRow, dataTable.Rows[i]["ANUMBER"].ToString(), dataTable.Rows[i]["NP_NAME"].ToString(), dataTable.Rows[i]["NOW_NP_NAME"].ToString(), dataTable.Rows[i]["NOW_NUMBER"].ToString(), dataTable.Rows[i]["WAITQTY"].ToString());
                        // ANUMBER becomes the counter text and NOW_NUMBER the called number.
                        // NP_NAME and NOW_NP_NAME are both passed so DisplayData can choose which
                        // service name to show.
                        this.DisplayData(i - firstRow, dataTable.Rows[i]["ANUMBER"].ToString(), dataTable.Rows[i]["NP_NAME"].ToString(), dataTable.Rows[i]["NOW_NP_NAME"].ToString(), dataTable.Rows[i]["NOW_NUMBER"].ToString(), dataTable.Rows[i]["WAITQTY"].ToString());
                    }
                }
            }
            // Only one timer runs at a time. With several pages, timer_ChangePage both advances
            // and refreshes. Otherwise timer1 refreshes page 1 in place. Both fire every 5000 ms.
            if (this._PageQty > 1)
            {
                // The mode is chosen again after every refresh, so a page count that grows or
                // shrinks switches timers straight away.
                this.timer1.Enabled = false;
                this.timer_ChangePage.Enabled = true;
            }
            else
            {
                // timer1_Tick passes _NowPage, so resetting it here keeps the single-page refresh
                // on page 1 even if paging had moved past it.
                this._NowPage = 1;
                this.timer1.Enabled = true;
                this.timer_ChangePage.Enabled = false;
            }
        }

        /// <summary>
        /// Writes one result row into slot _i, where 0 to 3 run from top to bottom, and any other
        /// index updates nothing. For example, _i = 2 fills label_Service3, label_Wait3,
        /// label_Count3 and label_Number3.
        /// </summary>
        private void DisplayData(int _i, string _CountName, string _NP_NAME, string _NOW_NP_NAME, string _NOW_NUMBER, string _WAITQTY)
        {
            if (_i == 0)
            {
                // "NONE" in NOW_NP_NAME means no current service name, so the counter's own
                // NP_NAME is shown instead.
                if (_NOW_NP_NAME == "NONE")
                    label_Service1.Text = _NP_NAME;
                else
                    label_Service1.Text = _NOW_NP_NAME;
                // The waiting count, counter and number are shown exactly as the query returned
                // them, with no padding or formatting.
                label_Wait1.Text = _WAITQTY;
                label_Count1.Text = _CountName;
                label_Number1.Text = _NOW_NUMBER;
            }
            if (_i == 1)
            {
                if (_NOW_NP_NAME=="NONE")
                    label_Service2.Text = _NP_NAME;
                else
                    label_Service2.Text = _NOW_NP_NAME;
                label_Wait2.Text = _WAITQTY;
                label_Count2.Text = _CountName;
                label_Number2.Text = _NOW_NUMBER;
            }
            if (_i == 2)
            {
                if (_NOW_NP_NAME=="NONE")
                    label_Service3.Text = _NP_NAME;
                else
                    label_Service3.Text = _NOW_NP_NAME;
                label_Wait3.Text = _WAITQTY;
                label_Count3.Text = _CountName;
                label_Number3.Text = _NOW_NUMBER;
            }
            if (_i == 3)
            {
                if (_NOW_NP_NAME=="NONE")
                    label_Service4.Text = _NP_NAME;
                else
                    label_Service4.Text = _NOW_NP_NAME;
                label_Wait4.Text = _WAITQTY;
                label_Count4.Text = _CountName;
                label_Number4.Text = _NOW_NUMBER;
            }
        }
        /// <summary>
        /// Resets every slot so a page with fewer than four rows shows blanks and "00000" in unused
        /// slots rather than stale data.
        /// </summary>
        private void INIT_DISPLAY()
        {
            label_Service1.Text = "";
            label_Service2.Text = "";
            label_Service3.Text = "";
            label_Service4.Text = "";
            label_Wait1.Text = "";
            label_Wait2.Text = "";
            label_Wait3.Text = "";
            label_Wait4.Text = "";
            label_Count1.Text = "";
            label_Count2.Text = "";
            label_Count3.Text = "";
            label_Count4.Text = "";
            label_Number1.Text = "00000";
            label_Number2.Text = "00000";
            label_Number3.Text = "00000";
            label_Number4.Text = "00000";
        }
        /// <summary>
        /// Refreshes the current page without moving it, which is page 1 whenever there is only one
        /// page.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Show_Init(this._NowPage);
        }

        private void timer_ChangePage_Tick(object sender, EventArgs e)
        {
            // Advances until the last page, then wraps. With 3 pages the sequence is 1, 2, 3, 1.
            // If _PageQty drops below _NowPage, the next tick resets to page 1.
            if (this._PageQty >= (this._NowPage + 1))
            {
                this._NowPage++;
            }
            else
            {
                this._NowPage = 1;
            }
            // The refresh comes after the page step, so each tick shows the new page at once.
            this.Show_Init(this._NowPage);
        }

        /// <summary>
        /// components owns timer1 and timer_ChangePage, so disposing the form also disposes both
        /// timers and stops their ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 9-column, 10-row grid. Row 0 holds the titles, row 1 the headers, and the four
        /// slots sit on rows 2, 4, 6 and 8 with thin spacer rows between. In each slot, column 1 is
        /// the service, column 3 the wait count, column 5 the counter and column 7 the number.
        /// timer1 starts enabled at 5000 ms and timer_ChangePage does not, so refreshing begins
        /// without any call. The placeholder texts stay until the first tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPanel04_01));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Service1 = new System.Windows.Forms.Label();
            this.label_Service2 = new System.Windows.Forms.Label();
            this.label_Service3 = new System.Windows.Forms.Label();
            this.label_Service4 = new System.Windows.Forms.Label();
            this.label_Count1 = new System.Windows.Forms.Label();
            this.label_Count2 = new System.Windows.Forms.Label();
            this.label_Count3 = new System.Windows.Forms.Label();
            this.label_Count4 = new System.Windows.Forms.Label();
            this.label_Number1 = new System.Windows.Forms.Label();
            this.label_Number2 = new System.Windows.Forms.Label();
            this.label_Number3 = new System.Windows.Forms.Label();
            this.label_Number4 = new System.Windows.Forms.Label();
            this.label_Title1 = new System.Windows.Forms.Label();
            this.label_Title2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer_ChangePage = new System.Windows.Forms.Timer(this.components);
            this.label_Wait1 = new System.Windows.Forms.Label();
            this.label_Wait2 = new System.Windows.Forms.Label();
            this.label_Wait3 = new System.Windows.Forms.Label();
            this.label_Wait4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLayoutPanel1.BackgroundImage")));
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.194614F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.58547F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.4994026F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.785615F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.495914F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.78059F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.999307F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.45458F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.204512F));
            this.tableLayoutPanel1.Controls.Add(this.label_Service1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Service2, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_Service3, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_Service4, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label_Count1, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Count2, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_Count3, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_Count4, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.label_Number1, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Number2, 7, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_Number3, 7, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_Number4, 7, 8);
            this.tableLayoutPanel1.Controls.Add(this.label_Title1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Title2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_Wait1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Wait2, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_Wait3, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.label_Wait4, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 1);
            this.tableLayoutPanel1.Cursor = System.Windows.Forms.Cursors.No;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.350167F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.34045F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.14147F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 3.070263F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.14089F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.570133F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.14163F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.570245F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.64301F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.031744F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1896, 1016);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label_Service1
            // 
            this.label_Service1.AutoSize = true;
            this.label_Service1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Service1.Font = new System.Drawing.Font("標楷體", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Service1.ForeColor = System.Drawing.Color.Red;
            this.label_Service1.Location = new System.Drawing.Point(25, 209);
            this.label_Service1.Name = "label_Service1";
            this.label_Service1.Size = new System.Drawing.Size(858, 174);
            this.label_Service1.TabIndex = 0;
            this.label_Service1.Text = "服務暫停服務暫停";
            this.label_Service1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Service2
            // 
            this.label_Service2.AutoSize = true;
            this.label_Service2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Service2.Font = new System.Drawing.Font("標楷體", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Service2.ForeColor = System.Drawing.Color.Red;
            this.label_Service2.Location = new System.Drawing.Point(25, 414);
            this.label_Service2.Name = "label_Service2";
            this.label_Service2.Size = new System.Drawing.Size(858, 174);
            this.label_Service2.TabIndex = 1;
            this.label_Service2.Text = "服務暫停服務暫停";
            this.label_Service2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Service3
            // 
            this.label_Service3.AutoSize = true;
            this.label_Service3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Service3.Font = new System.Drawing.Font("標楷體", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Service3.ForeColor = System.Drawing.Color.Red;
            this.label_Service3.Location = new System.Drawing.Point(25, 614);
            this.label_Service3.Name = "label_Service3";
            this.label_Service3.Size = new System.Drawing.Size(858, 174);
            this.label_Service3.TabIndex = 2;
            this.label_Service3.Text = "服務暫停服務暫停";
            this.label_Service3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Service4
            // 
            this.label_Service4.AutoSize = true;
            this.label_Service4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Service4.Font = new System.Drawing.Font("標楷體", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Service4.ForeColor = System.Drawing.Color.Red;
            this.label_Service4.Location = new System.Drawing.Point(25, 814);
            this.label_Service4.Name = "label_Service4";
            this.label_Service4.Size = new System.Drawing.Size(858, 179);
            this.label_Service4.TabIndex = 3;
            this.label_Service4.Text = "服務暫停服務暫停";
            this.label_Service4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Count1
            // 
            this.label_Count1.AutoSize = true;
            this.label_Count1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Count1.Font = new System.Drawing.Font("Courier New", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Count1.ForeColor = System.Drawing.Color.Red;
            this.label_Count1.Location = new System.Drawing.Point(1111, 209);
            this.label_Count1.Name = "label_Count1";
            this.label_Count1.Size = new System.Drawing.Size(198, 174);
            this.label_Count1.TabIndex = 4;
            this.label_Count1.Text = "00";
            this.label_Count1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Count2
            // 
            this.label_Count2.AutoSize = true;
            this.label_Count2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Count2.Font = new System.Drawing.Font("Courier New", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Count2.ForeColor = System.Drawing.Color.Red;
            this.label_Count2.Location = new System.Drawing.Point(1111, 414);
            this.label_Count2.Name = "label_Count2";
            this.label_Count2.Size = new System.Drawing.Size(198, 174);
            this.label_Count2.TabIndex = 5;
            this.label_Count2.Text = "00";
            this.label_Count2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Count3
            // 
            this.label_Count3.AutoSize = true;
            this.label_Count3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Count3.Font = new System.Drawing.Font("Courier New", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Count3.ForeColor = System.Drawing.Color.Red;
            this.label_Count3.Location = new System.Drawing.Point(1111, 614);
            this.label_Count3.Name = "label_Count3";
            this.label_Count3.Size = new System.Drawing.Size(198, 174);
            this.label_Count3.TabIndex = 6;
            this.label_Count3.Text = "00";
            this.label_Count3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Count4
            // 
            this.label_Count4.AutoSize = true;
            this.label_Count4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Count4.Font = new System.Drawing.Font("Courier New", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Count4.ForeColor = System.Drawing.Color.Red;
            this.label_Count4.Location = new System.Drawing.Point(1111, 814);
            this.label_Count4.Name = "label_Count4";
            this.label_Count4.Size = new System.Drawing.Size(198, 179);
            this.label_Count4.TabIndex = 7;
            this.label_Count4.Text = "00";
            this.label_Count4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Number1
            // 
            this.label_Number1.AutoSize = true;
            this.label_Number1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Number1.Font = new System.Drawing.Font("Courier New", 64F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Number1.ForeColor = System.Drawing.Color.Red;
            this.label_Number1.Location = new System.Drawing.Point(1371, 209);
            this.label_Number1.Name = "label_Number1";
            this.label_Number1.Size = new System.Drawing.Size(438, 174);
            this.label_Number1.TabIndex = 8;
            this.label_Number1.Text = "00000";
            this.label_Number1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Number2
            // 
            this.label_Number2.AutoSize = true;
            this.label_Number2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Number2.Font = new System.Drawing.Font("Courier New", 64F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Number2.ForeColor = System.Drawing.Color.Red;
            this.label_Number2.Location = new System.Drawing.Point(1371, 414);
            this.label_Number2.Name = "label_Number2";
            this.label_Number2.Size = new System.Drawing.Size(438, 174);
            this.label_Number2.TabIndex = 9;
            this.label_Number2.Text = "00000";
            this.label_Number2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Number3
            // 
            this.label_Number3.AutoSize = true;
            this.label_Number3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Number3.Font = new System.Drawing.Font("Courier New", 64F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Number3.ForeColor = System.Drawing.Color.Red;
            this.label_Number3.Location = new System.Drawing.Point(1371, 614);
            this.label_Number3.Name = "label_Number3";
            this.label_Number3.Size = new System.Drawing.Size(438, 174);
            this.label_Number3.TabIndex = 10;
            this.label_Number3.Text = "00000";
            this.label_Number3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Number4
            // 
            this.label_Number4.AutoSize = true;
            this.label_Number4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Number4.Font = new System.Drawing.Font("Courier New", 64F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Number4.ForeColor = System.Drawing.Color.Red;
            this.label_Number4.Location = new System.Drawing.Point(1371, 814);
            this.label_Number4.Name = "label_Number4";
            this.label_Number4.Size = new System.Drawing.Size(438, 179);
            this.label_Number4.TabIndex = 11;
            this.label_Number4.Text = "00000";
            this.label_Number4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Title1
            // 
            this.label_Title1.AutoSize = true;
            this.label_Title1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Title1.Font = new System.Drawing.Font("標楷體", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Title1.ForeColor = System.Drawing.Color.Red;
            this.label_Title1.Location = new System.Drawing.Point(25, 0);
            this.label_Title1.Name = "label_Title1";
            this.label_Title1.Size = new System.Drawing.Size(858, 94);
            this.label_Title1.TabIndex = 12;
            this.label_Title1.Text = "公司公司公司公司";
            this.label_Title1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Title2
            // 
            this.label_Title2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label_Title2, 5);
            this.label_Title2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Title2.Font = new System.Drawing.Font("標楷體", 32F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Title2.ForeColor = System.Drawing.Color.White;
            this.label_Title2.Location = new System.Drawing.Point(1064, 0);
            this.label_Title2.Name = "label_Title2";
            this.label_Title2.Size = new System.Drawing.Size(829, 94);
            this.label_Title2.TabIndex = 13;
            this.label_Title2.Text = "抬頭2抬頭2抬頭2抬頭2";
            this.label_Title2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer_ChangePage
            // 
            this.timer_ChangePage.Interval = 5000;
            this.timer_ChangePage.Tick += new System.EventHandler(this.timer_ChangePage_Tick);
            // 
            // label_Wait1
            // 
            this.label_Wait1.AutoSize = true;
            this.label_Wait1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Wait1.Font = new System.Drawing.Font("Courier New", 56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Wait1.ForeColor = System.Drawing.Color.White;
            this.label_Wait1.Location = new System.Drawing.Point(898, 209);
            this.label_Wait1.Name = "label_Wait1";
            this.label_Wait1.Size = new System.Drawing.Size(160, 174);
            this.label_Wait1.TabIndex = 14;
            this.label_Wait1.Text = "000";
            this.label_Wait1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_Wait2
            // 
            this.label_Wait2.AutoSize = true;
            this.label_Wait2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Wait2.Font = new System.Drawing.Font("Courier New", 56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Wait2.ForeColor = System.Drawing.Color.White;
            this.label_Wait2.Location = new System.Drawing.Point(898, 414);
            this.label_Wait2.Name = "label_Wait2";
            this.label_Wait2.Size = new System.Drawing.Size(160, 174);
            this.label_Wait2.TabIndex = 15;
            this.label_Wait2.Text = "000";
            this.label_Wait2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_Wait3
            // 
            this.label_Wait3.AutoSize = true;
            this.label_Wait3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Wait3.Font = new System.Drawing.Font("Courier New", 56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Wait3.ForeColor = System.Drawing.Color.White;
            this.label_Wait3.Location = new System.Drawing.Point(898, 614);
            this.label_Wait3.Name = "label_Wait3";
            this.label_Wait3.Size = new System.Drawing.Size(160, 174);
            this.label_Wait3.TabIndex = 16;
            this.label_Wait3.Text = "000";
            this.label_Wait3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label_Wait4
            // 
            this.label_Wait4.AutoSize = true;
            this.label_Wait4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Wait4.Font = new System.Drawing.Font("Courier New", 56F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label_Wait4.ForeColor = System.Drawing.Color.White;
            this.label_Wait4.Location = new System.Drawing.Point(898, 814);
            this.label_Wait4.Name = "label_Wait4";
            this.label_Wait4.Size = new System.Drawing.Size(160, 179);
            this.label_Wait4.TabIndex = 17;
            this.label_Wait4.Text = "000";
            this.label_Wait4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("標楷體", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            this.label3.TabIndex = 18;
            this.label3.Text = "服務項目";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label4, 5);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("標楷體", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            this.label4.TabIndex = 19;
            this.label4.Text = "等待　　櫃台　　　號碼";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormPanel04_01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1896, 1016);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormPanel04_01";
            this.Text = "FormPanel04_01";
            this.Load += new System.EventHandler(this.FormPanel04_01_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
