/*
 * Runs one counter station of a number-calling system. At load it reads KEY|value settings from
 * SetDefault.txt and builds a SQL Server connection string from them. It then uses the panel's
 * SHOW_KIND row in BS_DISPLAYSET to open either a board form, an FGetNumber form with its board,
 * or the _Exchange form. The two call buttons run a GET_NUMBERRECORD stored procedure, write the
 * returned project, number and wait count to the labels and the board form, and can send the
 * number to an LED sign through CP5200 calls. Two one-second timers refresh the clock label and
 * the waiting counts. Load_Default must run before any query, because every query opens its own
 * connection from _ConnectString.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Runtime.InteropServices;

namespace Multimedia_Win
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended style. Windows then paints the form and
        /// all its child controls bottom-to-top in one double-buffered pass, which cuts flicker
        /// when the labels, buttons and browser control repaint every second.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED 
                return cp;
            }
        }

        #region ..設定值

        #region ..設定值宣告

        /// <summary>
        /// Main-window rectangle, read from the MainX, MainY, MainW and MainH keys and applied by
        /// SetMonitor for index 0. If the keys are absent, all four stay 0.
        /// </summary>
        public int MainX = 0;
        public int MainY = 0;
        public int MainW = 0;
        public int MainH = 0;

        /// <summary>
        /// Second rectangle, read from the SubX, SubY, SubW and SubH keys and applied by SetMonitor
        /// for index 1. InitWebSite uses it for the C01 board.
        /// </summary>
        public int SubX = 0;
        public int SubY = 0;
        public int SubW = 0;
        public int SubH = 0;

        /// <summary>
        /// Run_CALL copies Wait1 or Wait2 into label_LastQty as its last step, picking by Service.
        /// That overwrites the count it wrote a moment earlier.
        /// </summary>
        public string Wait1;
        public string Wait2;
        /// <summary>
        /// Holds "Main" or "Sup". The two call buttons set it before calling Run_CALL.
        /// </summary>
        public string Service;
        /// <summary>
        /// Stays null until InitWebSite meets SHOW_KIND 04 with PANEL_KIND C01 and creates the
        /// form. That is why InitWebSite checks it for null before touching its labels.
        /// </summary>
        public FormPanel04_01 _FormPanel04_01;


        /// <summary>
        /// Most fields below are filled from the SetDefault.txt key of the same name without the
        /// underscore; COUNTERNO fills _ANUMBER. Values stay strings until used. Where one goes
        /// through Convert.ToInt32, the key must be present, because the empty default makes the
        /// conversion throw a FormatException.
        /// </summary>
        public string _MSSQL = "";
        public string _DB = "";
        public string _Login = "";
        public string _Passwd = "";
        public string _WebSite = "";
        /// <summary>
        /// Built once at the end of Load_Default and shared by every query. Each method opens and
        /// closes its own connection with it.
        /// </summary>
        public string _ConnectString = "";
        public string _SystemMode = "";
        /// <summary>
        /// _UploadDirHsty is derived from UploadDir as soon as that key is read, so it always ends
        /// in \HstyFiles.
        /// </summary>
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
        /// <summary>
        /// Selects the LED sign path. "NONO" skips the sign in Run_CALL, "COM" uses the serial
        /// calls, and any other value uses the network calls with LEDIP, LEDIPPORT and LEDIPMASK.
        /// </summary>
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
        /// Defaults to BoardDisplay01 until InitWebSite replaces it with the BOARDKIND column for
        /// SHOW_KIND 01 or 02. Run_CALL and the two display buttons choose _FormPanel01A or
        /// _FormPanel01B by it; any other value updates neither form.
        /// </summary>
        public string _BOARDDISPLAY = "BoardDisplay01";
        public string _PANEL01_CHARSIZE = "";
        public string _PANEL04_CHARSIZE = "";
        /// <summary>
        /// One project id whose waiting rows timer1 counts each second for label_LastQty and the
        /// main call button. "NONO" turns the count off.
        /// </summary>
        public string _GETSERVICE = "";
        /// <summary>
        /// Holds two to six project ids, each 10 characters long and followed by one separator
        /// character, so id k starts at 11×(k−1). timer1 splits the string by its length.
        /// </summary>
        public string _GETSUPSERVICE = "";
        public string _PANEL04_WAITHEIGHT = "";
        /// <summary>
        /// "5" hides button6 on FGetNumber, and "4" hides both button5 and button6. Any other value
        /// leaves all buttons visible.
        /// </summary>
        public string _BUTTONNUMBER = "";
        /// <summary>
        /// For the C01 and C02 boards, "0" shows the board and "2" shows the board and hides
        /// FGetNumber. Any other value leaves the board unshown.
        /// </summary>
        public string _ALLOWBROADCAST = "";
        public string _MAINSCREEN = "";
        public string _VIEWSCREEN = "";
        public string _FORM04LABELTITLE = "";
        /// <summary>
        /// Starts as "0", can be replaced by the COUNTERNO key, and is overwritten again by the
        /// ANUMBER column when InitWebSite handles SHOW_KIND 01 or 02.
        /// </summary>
        public string _ANUMBER = "0";
        /// <summary>
        /// Replaced by the USER_NAME column in InitWebSite. That column itself falls back to '服務員'
        /// when USE_UID is NULL.
        /// </summary>
        public string _ACCOUNTUSER = "服務員";
        public string _AUSERSIZE = "";
        /// <summary>
        /// Only "1" lets TWvoice and TWvoiceO play any clip; every other value makes them return
        /// silently.
        /// </summary>
        public string _TWvoice = "";

        /// <summary>
        /// All board forms are built together with MainForm. This lets handlers such as
        /// checkBox1_CheckedChanged write to their labels even in modes that never show them.
        /// </summary>
        public FormPanel01A _FormPanel01A = new FormPanel01A();
        public FormPanel01B _FormPanel01B = new FormPanel01B();
        public FormDefault _FormDefault = new FormDefault();
        public FormPanel04_02 _FormPanel04_02 = new FormPanel04_02();
        public FormPanel04_03 _FormPanel04_03 = new FormPanel04_03();
        public FormPanel04_04 _FormPanel04_04 = new FormPanel04_04();
        public FormClinic _FormClinic = new FormClinic();

        public Exchange _Exchange = new Exchange();

        public System.Speech.Synthesis.SpeechSynthesizer synthesizer = new System.Speech.Synthesis.SpeechSynthesizer();

        /// <summary>
        /// A relative path, resolved against the process working directory by GetFullPath in
        /// DownLoadImage.
        /// </summary>
        public string UploadDirectory = @"ImageFiles\BoardDisplay";

        #region 跑馬燈設定

        byte m_nPort = 0;
        int m_nBaudrate = 0;
        /// <summary>
        /// m_nTimeout stays 0 and is the timeout passed to both sign init calls in InitComm.
        /// </summary>
        int m_nTimeout = 0;
        int m_nCardID = 0;
        byte m_nCommType = 0;
        int m_nIPPort = 0;
        /// <summary>
        /// Hold the byte-swapped sign address and mask that GetIP returns, kept between InitComm
        /// calls.
        /// </summary>
        uint m_dwIPAddr = 0;
        uint m_dwIDCode = 0;
        int m_nWidth = 0;
        int m_nHeight = 0;
        long[] m_baudtbl = { 115200, 57600, 38400, 19200, 9600, 4800 };

        #endregion

        #endregion

        #region ..設定值設定

        //讀取檔案

        private void Load_Default()
        {
            // Reads SetDefault.txt from the working directory, line by line, in the system ANSI
            // code page. Each line is split on '|'; field 0 picks the setting and field 1 is its
            // value. Unknown keys and blank lines are skipped, a later duplicate key overwrites an
            // earlier one, and extra '|' fields are ignored. A known key without a '|' throws
            // IndexOutOfRangeException, a missing file throws FileNotFoundException, and a
            // non-numeric Main or Sub value throws FormatException. Each of these propagates out
            // of MainForm_Load.
            string line;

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

                    case "WebSite":

                        _WebSite = line.Split('|')[1].ToString();

                        break;

                    case "SystemMode":

                        _SystemMode = line.Split('|')[1].ToString();

                        break;

                    case "UploadDir":

                        _UploadDir = line.Split('|')[1].ToString();
                        // For example, UploadDir|Up gives _UploadDir "Up" and _UploadDirHsty
                        // "Up\HstyFiles".
                        _UploadDirHsty = _UploadDir + @"\HstyFiles";

                        break;

                    case "PName":

                        _PName = line.Split('|')[1].ToString();

                        break;

                    case "PANELID":

                        _PANELID = line.Split('|')[1].ToString();

                        break;

                    case "PANELID01":

                        _PANELID01 = line.Split('|')[1].ToString();

                        break;

                    case "PANELID02":

                        _PANELID02 = line.Split('|')[1].ToString();

                        break;

                    case "PANELID03":

                        _PANELID03 = line.Split('|')[1].ToString();

                        break;

                    case "PANELID04":

                        _PANELID04 = line.Split('|')[1].ToString();

                        break;

                    case "PANELID05":

                        _PANELID05 = line.Split('|')[1].ToString();

                        break;

                    case "PANELID06":

                        _PANELID06 = line.Split('|')[1].ToString();

                        break;

                    case "LEDDISPLAY":

                        _LEDDISPLAY = line.Split('|')[1].ToString();

                        break;

                    case "LEDCOMPORT":

                        _LEDCOMPORT = line.Split('|')[1].ToString();

                        break;

                    case "LEDBAUDRATE":

                        _LEDBAUDRATE = line.Split('|')[1].ToString();

                        break;

                    case "LEDCARDID":

                        _LEDCARDID = line.Split('|')[1].ToString();

                        break;

                    case "LEDIP":

                        _LEDIP = line.Split('|')[1].ToString();

                        break;

                    case "LEDIPPORT":

                        _LEDIPPORT = line.Split('|')[1].ToString();

                        break;

                    case "LEDIPMASK":

                        _LEDIPMASK = line.Split('|')[1].ToString();

                        break;

                    case "NWIDTH":

                        _NWIDTH = line.Split('|')[1].ToString();

                        break;

                    case "NHEIGHT":

                        _NHEIGHT = line.Split('|')[1].ToString();

                        break;

                    case "PANEL01_CHARSIZE":

                        _PANEL01_CHARSIZE = line.Split('|')[1].ToString();

                        break;

                    case "PANEL04_CHARSIZE":

                        _PANEL04_CHARSIZE = line.Split('|')[1].ToString();

                        break;

                    case "GETSERVICE":

                        _GETSERVICE = line.Split('|')[1].ToString();

                        break;

                    case "GETSUPSERVICE":

                        _GETSUPSERVICE = line.Split('|')[1].ToString();

                        break;

                    case "PANEL04_WAITHEIGHT":

                        _PANEL04_WAITHEIGHT = line.Split('|')[1].ToString();

                        break;

                    case "BUTTONNUMBER":

                        _BUTTONNUMBER = line.Split('|')[1].ToString();

                        break;

                    case "ALLOWBROADCAST":

                        _ALLOWBROADCAST = line.Split('|')[1].ToString();

                        break;

                    case "MAINSCREEN":

                        _MAINSCREEN = line.Split('|')[1].ToString();

                        break;

                    case "VIEWSCREEN":

                        _VIEWSCREEN = line.Split('|')[1].ToString();

                        break;

                    case "FORM04LABELTITLE":

                        _FORM04LABELTITLE = line.Split('|')[1].ToString();

                        break;

                    // The COUNTERNO key, not ANUMBER, fills _ANUMBER.
                    case "COUNTERNO":

                        _ANUMBER = line.Split('|')[1].ToString();

                        break;

                    case "AUSERSIZE":

                        _AUSERSIZE = line.Split('|')[1].ToString();

                        break;

                    case "TWvoice":

                        _TWvoice = line.Split('|')[1].ToString();

                        break;

                    case "MainX":

                        MainX = Convert.ToInt32(line.Split('|')[1]);

                        break;

                    case "MainY":

                        MainY = Convert.ToInt32(line.Split('|')[1]);

                        break;

                    case "MainW":

                        MainW = Convert.ToInt32(line.Split('|')[1]);

                        break;

                    case "MainH":

                        MainH = Convert.ToInt32(line.Split('|')[1]);

                        break;

                    case "SubX":

                        SubX = Convert.ToInt32(line.Split('|')[1]);

                        break;

                    case "SubY":

                        SubY = Convert.ToInt32(line.Split('|')[1]);

                        break;

                    case "SubW":

                        SubW = Convert.ToInt32(line.Split('|')[1]);

                        break;

                    case "SubH":

                        SubH = Convert.ToInt32(line.Split('|')[1]);

                        break;
                }


            }
            // Built after the loop, so the key order in the file does not matter. For example,
            // MSSQL|srv, DB|NumberM, Login|u and Passwd|p give "server = srv; database = NumberM;
            // UID = u; PWD = p". A missing key leaves its part empty.
            _ConnectString = string.Format("server = {0}; database = {1}; UID = {2}; PWD = {3}", _MSSQL, _DB, _Login, _Passwd);

        }

        //顯示預設值
        private void Display_Default()
        {
            // Fills the station labels at load from today's newest USE_CODE 1 record for this
            // panel. GetSNumber returns "NP_ID,NP_NAME,SNUMBER", or "NODATA,暫停中,0" when there is
            // no such row. The date is formatted yyyy-MM-dd to match GET_DATE.
            string NEW_NUM = GetSNumber(DateTime.Now.ToString("yyyy-MM-dd"), _PANELID.ToString());

            labelControl_PANELID.Text = string.Format("站台編號：{0}", _PANELID);

            // When there is no record yet, the name comes from the panel's configured project in
            // BS_DISPLAYSET and the number shows 0.
            if (NEW_NUM.Split(',')[0] == "NODATA")
            {
                labelControl_NAME.Text = string.Format("站台名稱：{0}", Get_NPNAME_PANEL(_PANELID.ToString()));
                labelControl_APP.Text = string.Format("面板號碼：{0}", "0");
            }
            else
            {
                // Fields are read back by position: index 1 is NP_NAME and index 2 is SNUMBER. For
                // example, "P01,Desk,12" shows Desk and 12.
                labelControl_NAME.Text = string.Format("站台名稱：{0}", NEW_NUM.Split(',')[1].ToString());
                labelControl_APP.Text = string.Format("面板號碼：{0}", NEW_NUM.Split(',')[2].ToString());
            }

            // Must run after the labels are set, because it also writes label_SUPPORT and enables
            // or disables the support button.
            CheckSupportBtn(_PANELID);

        }

        /// <summary>
        /// Returns the name of the project whose NP_ID equals the NPID of the panel's BS_DISPLAYSET
        /// row. ISNULL gives '綜合服務' when no project matches; an empty string comes back when the
        /// panel has no row. CommandTimeout 0 lets this query, like every query here, wait with no
        /// time limit.
        /// </summary>
        private string Get_NPNAME_PANEL(string _ID)
        {
            string RETURN_RESULT = "";

            string SQLCmd = @" SELECT A.*, 
        ISNULL((SELECT NP_NAME FROM BS_NUMBERPROJECT WHERE NP_ID=A.NPID),'綜合服務')NP_NAME
    FROM BS_DISPLAYSET A
   WHERE PANEL_NO=@PANEL_NO ";

            SqlConnection SC = new SqlConnection(_ConnectString);
            SC.Open();

            SqlCommand cmd = new SqlCommand(SQLCmd, SC);
            cmd.Parameters.AddWithValue("@PANEL_NO", _ID.ToString());

            cmd.CommandTimeout = 0;

            SqlDataAdapter da = new SqlDataAdapter();
            DataTable _dt = new DataTable();
            da.SelectCommand = cmd;

            // Fill runs the query and loads every row, but only the first row is read.
            da.Fill(_dt);
            cmd.Dispose();
            SC.Close();

            if (_dt.Rows.Count > 0)
            {
                RETURN_RESULT = _dt.Rows[0]["NP_NAME"].ToString();
            }

            return RETURN_RESULT;
        }

        /// <summary>
        /// Returns NP_NAME of the BS_NUMBERPROJECT row with this NP_ID, or an empty string when no
        /// row matches.
        /// </summary>
        private string Get_NPNAME(string _ID)
        {
            string RETURN_RESULT = "";

            string SQLCmd = @" SELECT A.*
    FROM BS_NUMBERPROJECT A
   WHERE NP_ID=@NP_ID ";

            SqlConnection SC = new SqlConnection(_ConnectString);
            SC.Open();

            SqlCommand cmd = new SqlCommand(SQLCmd, SC);
            cmd.Parameters.AddWithValue("@NP_ID", _ID.ToString());

            cmd.CommandTimeout = 0;

            SqlDataAdapter da = new SqlDataAdapter();
            DataTable _dt = new DataTable();
            da.SelectCommand = cmd;

            da.Fill(_dt);
            cmd.Dispose();
            SC.Close();

            if (_dt.Rows.Count > 0)
            {
                RETURN_RESULT = _dt.Rows[0]["NP_NAME"].ToString();
            }

            return RETURN_RESULT;
        }

        /// <summary>
        /// Finds the latest RUN_GETRECORD row for the given date and panel whose USE_CODE is 1, and
        /// returns its project id, project name and number joined by commas. The default string
        /// keeps the same three-field shape, so callers can split it the same way in either case.
        /// </summary>
        private string GetSNumber(string _DATE, string _ID)
        {
            string RETURN_RESULT = "NODATA,暫停中,0";

            // TOP 1 with ORDER BY GET_TIME DESC picks the newest row. ISNULL turns a NULL SNUMBER
            // into 0.
            string SQLCmd = @" SELECT TOP 1 NP_ID,(SELECT NP_NAME FROM BS_NUMBERPROJECT WHERE NP_ID=A.NP_ID)NP_NAME,
        ISNULL(SNUMBER,0)SNUMBER
    FROM RUN_GETRECORD A
   WHERE GET_DATE = @GET_DATE 
     AND USE_PANEL_NO = @USE_PANEL_NO 
     AND USE_CODE = 1
   ORDER BY GET_TIME DESC ";

            SqlConnection SC = new SqlConnection(_ConnectString);
            SC.Open();

            SqlCommand cmd = new SqlCommand(SQLCmd, SC);
            // A null argument is sent as DBNull.Value, which matches no row, so the default comes
            // back.
            cmd.Parameters.AddWithValue("@GET_DATE", (object)_DATE ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@USE_PANEL_NO", (object)_ID ?? DBNull.Value);

            cmd.CommandTimeout = 0;

            SqlDataAdapter da = new SqlDataAdapter();
            DataTable _dt = new DataTable();
            da.SelectCommand = cmd;

            da.Fill(_dt);
            cmd.Dispose();
            SC.Close();

            if (_dt.Rows.Count > 0)
            {
                // A NULL NP_NAME (no matching project) prints as an empty string, because
                // DBNull.ToString returns an empty string.
                RETURN_RESULT = String.Format("{0},{1},{2}", _dt.Rows[0]["NP_ID"].ToString(),
                                                             _dt.Rows[0]["NP_NAME"].ToString(),
                                                             _dt.Rows[0]["SNUMBER"].ToString());
            }

            return RETURN_RESULT;
        }

        /// <summary>
        ///  UPDATE  RUN_PROCESS
        /// </summary>
        /// <param name="_PANEL_NO"></param>
        /// <returns></returns>
        /// 
        protected string RUN_PROCESS(string _PANEL_NO, string _DATE, string _KIND)
        {
            // Calls a GET_NUMBERRECORD procedure for the panel and date and returns
            // "GET_NPID,GET_SNUMBER,WAITQTY" from its first result row, or "NODATA" when it
            // returns no rows.
            string RETURN_RESULT = "NODATA";

            // _KIND is spliced into the command text: "" calls GET_NUMBERRECORD and "_SUPPORT"
            // calls GET_NUMBERRECORD_SUPPORT. Because it is text rather than a parameter, callers
            // pass only those literals. The panel number is bound to both the first and third
            // arguments.
            string SQLCmd = string.Format(@"EXEC GET_NUMBERRECORD{0} @PANEL_NO,@DATE,@PANEL_NO ", _KIND);

            SqlConnection SC = new SqlConnection(_ConnectString);
            SC.Open();

            SqlCommand cmd = new SqlCommand(SQLCmd, SC);
            cmd.Parameters.AddWithValue("@PANEL_NO", (object)_PANEL_NO ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DATE", (object)_DATE ?? DBNull.Value);

            cmd.CommandTimeout = 0;

            SqlDataAdapter da = new SqlDataAdapter();
            DataTable _dt = new DataTable();
            da.SelectCommand = cmd;

            // Fill is what executes the procedure, so whatever the procedure changes happens on
            // every call.
            da.Fill(_dt);
            cmd.Dispose();
            SC.Close();


            if (_dt.Rows.Count > 0)
            {
                // Run_CALL reads these fields back by position: 0 is the project id, 1 the number
                // and 2 the wait count.
                RETURN_RESULT = String.Format("{0},{1},{2}", _dt.Rows[0]["GET_NPID"].ToString(),
                                                             _dt.Rows[0]["GET_SNUMBER"].ToString(),
                                                             _dt.Rows[0]["WAITQTY"].ToString()); ;
            }

            return RETURN_RESULT;
        }


        #region ..錯誤訊息



        #endregion

        #endregion

        #endregion


        #region ..常數宣告

        #endregion

        #region ..變數宣告

        #endregion


        #region ..函數

        public MainForm()
        {
            // Only builds the designer controls. Settings and database work wait for the Load
            // event.
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The order matters: settings first, because every later step needs _ConnectString and
            // the keys. InitWebSite may then hide this form and open the board forms before the
            // main form is placed on its screen.
            Load_Default();

            Display_Default();

            InitWebSite(_PANELID);

            // MAINSCREEN must be numeric. An index past the screen count keeps the current
            // position but still maximizes the form.
            ChangeScreen(this, Convert.ToInt32(_MAINSCREEN));

            // Both wait labels sit at the same spot in the group box. The call buttons show one
            // and hide the other.
            label_LastQty2.Hide();
        }

        private void timer_Date_Tick(object sender, EventArgs e)
        {
            // Fires every 1000 ms and shows the current time in the current culture's default
            // format.
            labelControl_Status.Text = string.Format("{0}", DateTime.Now);
        }

        private void LoadMessageTXT()
        {
        }

        private void LoadMessageTXT2()
        {
            // Fills _FormPanel04_04's webBrowser2 with the message page. Navigate with false loads
            // it in that control, not a new window.
            _FormPanel04_04.webBrowser2.Visible = true;
            _FormPanel04_04.webBrowser2.Dock = DockStyle.Fill;

            string URLCmd = string.Format("{0}/APPMessageTXT.aspx?MESSAGE_TYPE=01&BTN_GROUP=01", _WebSite);
            _FormPanel04_04.webBrowser2.Navigate(URLCmd, false);
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Service must be set before Run_CALL, which reads it in its last step.
            Service = "Main";
            Run_CALL("");
            label_LastQty2.Hide();
            label_LastQty.Show();

        }

        /// <summary>
        /// Plays VOICE\{s1}.wav from the working directory, but only for 0 to 10 and for 100; any
        /// other value plays nothing. PlaySync blocks the UI thread until the clip ends.
        /// </summary>
        private void TWvoice(int s1)
        {
            if (_TWvoice == "1")
            {
                if (s1 == 0)
                {
                    System.Media.SoundPlayer TWvoice0 = new System.Media.SoundPlayer();
                    TWvoice0.SoundLocation = @".\VOICE\0.wav";
                    TWvoice0.PlaySync();
                }
                else if (s1 == 1)
                {
                    System.Media.SoundPlayer TWvoice1 = new System.Media.SoundPlayer();
                    TWvoice1.SoundLocation = @".\VOICE\1.wav";
                    TWvoice1.PlaySync();

                }
                else if (s1 == 2)
                {
                    System.Media.SoundPlayer TWvoice2 = new System.Media.SoundPlayer();
                    TWvoice2.SoundLocation = @".\VOICE\2.wav";
                    TWvoice2.PlaySync();

                }
                else if (s1 == 3)
                {
                    System.Media.SoundPlayer TWvoice3 = new System.Media.SoundPlayer();
                    TWvoice3.SoundLocation = @".\VOICE\3.wav";
                    TWvoice3.PlaySync();

                }
                else if (s1 == 4)
                {
                    System.Media.SoundPlayer TWvoice4 = new System.Media.SoundPlayer();
                    TWvoice4.SoundLocation = @".\VOICE\4.wav";
                    TWvoice4.PlaySync();

                }
                else if (s1 == 5)
                {
                    System.Media.SoundPlayer TWvoice5 = new System.Media.SoundPlayer();
                    TWvoice5.SoundLocation = @".\VOICE\5.wav";
                    TWvoice5.PlaySync();

                }
                else if (s1 == 6)
                {
                    System.Media.SoundPlayer TWvoice6 = new System.Media.SoundPlayer();
                    TWvoice6.SoundLocation = @".\VOICE\6.wav";
                    TWvoice6.PlaySync();

                }
                else if (s1 == 7)
                {
                    System.Media.SoundPlayer TWvoice7 = new System.Media.SoundPlayer();
                    TWvoice7.SoundLocation = @".\VOICE\7.wav";
                    TWvoice7.PlaySync();

                }
                else if (s1 == 8)
                {
                    System.Media.SoundPlayer TWvoice8 = new System.Media.SoundPlayer();
                    TWvoice8.SoundLocation = @".\VOICE\8.wav";
                    TWvoice8.PlaySync();

                }
                else if (s1 == 9)
                {
                    System.Media.SoundPlayer TWvoice9 = new System.Media.SoundPlayer();
                    TWvoice9.SoundLocation = @".\VOICE\9.wav";
                    TWvoice9.PlaySync();

                }
                else if (s1 == 10)
                {
                    System.Media.SoundPlayer TWvoice10 = new System.Media.SoundPlayer();
                    TWvoice10.SoundLocation = @".\VOICE\10.wav";
                    TWvoice10.PlaySync();

                }
                else if (s1 == 100)
                {
                    System.Media.SoundPlayer TWvoice100 = new System.Media.SoundPlayer();
                    TWvoice100.SoundLocation = @".\VOICE\100.wav";
                    TWvoice100.PlaySync();

                }

            }

        }

        /// <summary>
        /// Plays the five clips for n1 to n5 in order, then 號.wav. The last player is created first
        /// but only played after the other five. Every clip blocks the UI thread while it plays.
        /// </summary>
        private void TWvoiceO(int n1, int n2, int n3, int n4, int n5)
        {
            if (_TWvoice == "1")
            {
                System.Media.SoundPlayer TWvoiceO = new System.Media.SoundPlayer();
                TWvoiceO.SoundLocation = @".\VOICE\號.wav";

                TWvoice(n1);
                TWvoice(n2);
                TWvoice(n3);
                TWvoice(n4);
                TWvoice(n5);

                TWvoiceO.PlaySync();
            }

        }

        public static void Sleep(int I)
        {
            System.Threading.Thread.Sleep(I);
        }

        private void Run_CALL(string _KIND)
        {
            // Gets the next number for this panel and today from RUN_PROCESS. If the result is not
            // NODATA, it updates the station labels and the active board form, beeps, and sends
            // the number to the LED sign unless the sign is off.
            string S_NUMBER = "NODATA";

            S_NUMBER = RUN_PROCESS(_PANELID, DateTime.Now.ToString("yyyy-MM-dd"), _KIND);

            if (S_NUMBER != "NODATA")
            {
                // For example, "P01,0005,3" shows P01 as the name, 0005 as the number and 3
                // waiting.
                labelControl_NAME.Text = string.Format("站台名稱：{0}", S_NUMBER.ToString().Split(',')[0]);
                labelControl_APP.Text = string.Format("面板號碼：{0}", S_NUMBER.ToString().Split(',')[1]);
                label_LastQty.Text = string.Format("等待人數：{0}", S_NUMBER.ToString().Split(',')[2]);

                if (_BOARDDISPLAY.ToString() == "BoardDisplay01")
                {
                    // The BoardDisplay01 board gets four fields: the formatted number, the project
                    // id, the clerk name and the counter number. It is shown again in case it was
                    // hidden.
                    _FormPanel01A.LabeLNumber = string.Format("{0},{1},{2},{3}", Comm_Class.Return_Number(S_NUMBER.ToString().Split(',')[1])
                                                                               , S_NUMBER.ToString().Split(',')[0]
                                                                               , _ACCOUNTUSER.ToString(), _ANUMBER.ToString());

                    _FormPanel01A.Show();
                }

                if (_BOARDDISPLAY.ToString() == "BoardDisplay02")
                {
                    // The BoardDisplay02 board gets three fields and is not shown here; only its
                    // text changes.
                    _FormPanel01B.LabeLNumber = string.Format("{0},{1},{2}", Comm_Class.Return_Number(S_NUMBER.ToString().Split(',')[1])
                                                                               , S_NUMBER.ToString().Split(',')[0], _ANUMBER.ToString());
                }

                Comm_Class.BeepUp.Beep(500, 700);

                // NONO switches the LED sign off. Send_LED takes the sign's size and the
                // LEDDISPLAY, LEDCOMPORT, LEDBAUDRATE, LEDIP, LEDIPPORT, LEDIPMASK and LEDCARDID
                // keys itself.
                if (_LEDDISPLAY != "NONO") Send_LED(S_NUMBER.ToString().Split(',')[1]);

            }

            // Runs even when RUN_PROCESS returned NODATA, so label_LastQty always ends with Wait1
            // or Wait2.
            if (Service == "Main")
            {
                label_LastQty.Text = Wait1;
            }
            if (Service == "Sup")
            {
                label_LastQty.Text = Wait2;
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire once per frame. Checking ReadyState resizes only when the
            // whole page has loaded, setting the control to the body's rendered width and height.
            if (webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                System.Drawing.Size newSize = new System.Drawing.Size(webBrowser1.Document.Body.OffsetRectangle.Width,
                    webBrowser1.Document.Body.OffsetRectangle.Height);
                webBrowser1.Size = newSize;
                webBrowser1.Invalidate();
            }
        }

        private void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the script error handled stops the browser from showing its own error
            // dialog.
            e.Handled = true;
        }

        private void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
            // Instead of opening a pop-up, navigates this control to the status-bar text, which
            // holds the hovered link, then cancels the new window.
            string newUrl = ((WebBrowser)sender).StatusText;
            webBrowser1.Navigate(newUrl);
            e.Cancel = true;
        }

        protected void InitWebSite(string _ID)
        {

            // Reads the panel's BS_DISPLAYSET row. USER_NAME falls back to '服務員'. BOARDKIND comes
            // from CONDITION01 of the PANEL_KIND argument row, or 'NONE' when no argument row
            // matches. SHOW_KIND then picks the mode: 01 or 02 for the board, 03 or 04 for
            // FGetNumber with a board, 05 for _Exchange.
            string SQLCmd = @" SELECT A.*,ISNULL(USE_UID,'服務員')USER_NAME,
        ISNULL((SELECT CONDITION01 FROM BS_ARGUMENT_DETAIL 
                 WHERE QKIND = 'PANEL_KIND'
                   AND QNO = A.PANEL_KIND), 'NONE')BOARDKIND
    FROM BS_DISPLAYSET A
   WHERE PANEL_NO = @PANEL_NO ";

            SqlConnection SC = new SqlConnection(_ConnectString);

            SC.Open();

            SqlCommand cmd = new SqlCommand(SQLCmd, SC);
            cmd.Parameters.AddWithValue("@PANEL_NO", (object)_ID ?? DBNull.Value);
            cmd.CommandTimeout = 0;
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable _dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(_dt);
            cmd.Dispose();
            SC.Close();

            // With no row for the panel, nothing below runs and the main form stays as it is.
            if (_dt.Rows.Count > 0)
            {
                //佈告秀號碼
                if (_dt.Rows[0]["SHOW_KIND"].ToString() == "01" || _dt.Rows[0]["SHOW_KIND"].ToString() == "02")
                {
                    // These three must be set before DownLoadImage and the board texts, which read
                    // them.
                    _ACCOUNTUSER = _dt.Rows[0]["USER_NAME"].ToString();
                    _ANUMBER = _dt.Rows[0]["ANUMBER"].ToString();
                    _BOARDDISPLAY = _dt.Rows[0]["BOARDKIND"].ToString();
                    DownLoadImage(_BOARDDISPLAY.ToString());

                    _FormPanel01A.label6.Text = _ACCOUNTUSER;

                    // Null here unless a previous SHOW_KIND 04 run created the form.
                    if (_FormPanel04_01 != null)
                    {
                        _FormPanel04_01.label_Title1.Text = _PName.ToString();
                    }
                    _FormPanel04_04.label_Title1.Text = _FORM04LABELTITLE.ToString();

                    string URLCmd = string.Format("{0}/AppShowDisplay.aspx?PANEL_NO={2}", _WebSite, _dt.Rows[0]["SHOW_KIND"].ToString(), _ID);
                    webBrowser1.Visible = true;
                    webBrowser1.Dock = DockStyle.Fill;
                    webBrowser1.Navigate(URLCmd, false);

                    string NEW_NUM = GetSNumber(DateTime.Now.ToString("yyyy-MM-dd"), _PANELID.ToString());

                    if (_BOARDDISPLAY.ToString() == "BoardDisplay01")
                    {
                        // Here the number comes from field 2 and the name from field 1 of
                        // GetSNumber. With NODATA, that is the formatted "0" and 暫停中.
                        _FormPanel01A.LabeLNumber = string.Format("{0},{1},{2},{3}", Comm_Class.Return_Number(NEW_NUM.ToString().Split(',')[2])
                                                                                       , NEW_NUM.ToString().Split(',')[1]
                                                                                       , _ACCOUNTUSER.ToString(), _ANUMBER.ToString());
                        // ChangeScreen first maximizes the board on screen 1. The code below then
                        // moves it to the VIEWSCREEN screen when that index exists.
                        ChangeScreen(_FormPanel01A, 1);
                        _FormPanel01A.StartPosition = FormStartPosition.Manual;

                        // VIEWSCREEN must be numeric. An index equal to or above the screen count
                        // leaves the location unchanged.
                        if (Convert.ToInt32(_VIEWSCREEN) < Screen.AllScreens.Length)
                        {
                            _FormPanel01A.Location = Screen.AllScreens[Convert.ToInt32(_VIEWSCREEN)].WorkingArea.Location;
                        }

                        _FormPanel01A.Show();

                    }

                    if (_BOARDDISPLAY.ToString() == "BoardDisplay02")
                    {
                        _FormPanel01B.LabeLNumber = string.Format("{0},{1},{2}", Comm_Class.Return_Number(NEW_NUM.ToString().Split(',')[2])
                                                                               , NEW_NUM.ToString().Split(',')[1], _ANUMBER.ToString());
                        // Does inline what ChangeScreen does: Normal first so the new Location
                        // applies, then Maximized on that screen.
                        _FormPanel01B.WindowState = FormWindowState.Normal;
                        _FormPanel01B.StartPosition = FormStartPosition.Manual;

                        if (Convert.ToInt32(_VIEWSCREEN) < Screen.AllScreens.Length)
                        {
                            _FormPanel01B.Location = Screen.AllScreens[Convert.ToInt32(_VIEWSCREEN)].WorkingArea.Location;
                        }

                        _FormPanel01B.WindowState = FormWindowState.Maximized;
                        _FormPanel01B.Show();
                    }

                    // "NONO" keeps the designer font. Any other value must be an integer point
                    // size, applied bold in 標楷體 to both board forms.
                    if (_PANEL01_CHARSIZE != "NONO")
                    {

                        _FormPanel01B.label_NP_NAME.Font = new Font("標楷體", Convert.ToInt32(_PANEL01_CHARSIZE), FontStyle.Bold);
                        _FormPanel01A.label_NP_NAME.Font = new Font("標楷體", Convert.ToInt32(_PANEL01_CHARSIZE), FontStyle.Bold);
                    }

                    if (_AUSERSIZE != "NONO")
                    {
                        // AUSERSIZE must be "NONO" or an integer. It sizes the clerk-name label in
                        // 微軟正黑體 bold.
                        _FormPanel01A.label6.Font = new Font("微軟正黑體", Convert.ToInt32(_AUSERSIZE), FontStyle.Bold);
                    }

                    // Overwrites the labels that Display_Default set, using GETPANELDATA's result.
                    Show_Init(_PANELID);

                    // The board is already showing, so only the close button is enabled.
                    simpleButton2.Enabled = false;
                    simpleButton3.Enabled = true;
                }

                if (_dt.Rows[0]["SHOW_KIND"].ToString() == "03")
                {


                    // The main form is minimized and hidden. FGetNumber becomes the visible window
                    // for this mode.
                    this.WindowState = FormWindowState.Minimized;


                    FGetNumber MyGetForm = new FGetNumber();
                    MyGetForm.MaximizeBox = true;

                    this.Visible = false;

                    // 開啟子視窗.
                    MyGetForm.Show();
                    MyGetForm.TopLevel = true;


                    // Only the values "4" and "5" are acted on, so four or five of FGetNumber's
                    // buttons stay.
                    if (_BUTTONNUMBER == "5")
                    {
                        MyGetForm.button6.Visible = false;
                    }
                    if (_BUTTONNUMBER == "4")
                    {
                        MyGetForm.button5.Visible = false;
                        MyGetForm.button6.Visible = false;
                    }

                    if (_dt.Rows[0]["PANEL_KIND"].ToString() == "C02")
                    {
                        // The board receives the panel number and the full connection string
                        // joined by '|'.
                        _FormPanel04_02.LabeLNumber = string.Format("{0}|{1}", _PANELID, _ConnectString);
                        ChangeScreen(_FormPanel04_02, Convert.ToInt32(_VIEWSCREEN));
                        LoadMessageTXT2();

                        // "2" shows the board and then hides FGetNumber, so the board is the only
                        // window shown.
                        if (_ALLOWBROADCAST == "0" || _ALLOWBROADCAST == "2")
                        {
                            _FormPanel04_02.Show();

                            if (_ALLOWBROADCAST == "2")
                            {
                                MyGetForm.Hide();
                            }
                        }
                    }
                    // PANEL_KIND 02 is the area display.
                    if (_dt.Rows[0]["PANEL_KIND"].ToString() == "02")
                    {
                        // A fresh instance each time, not kept in a field.
                        new FormPanel03A().Show();
                    }
                    if (_PANEL04_CHARSIZE != "NONO")
                    {

                    }
                }
                if (_dt.Rows[0]["SHOW_KIND"].ToString() == "04")
                {
                    // Same FGetNumber setup as SHOW_KIND 03.
                    this.WindowState = FormWindowState.Minimized;

                    FGetNumber MyGetForm = new FGetNumber();
                    MyGetForm.MaximizeBox = true;

                    this.Visible = false;

                    MyGetForm.Show();
                    MyGetForm.TopLevel = true;

                    if (_BUTTONNUMBER == "5")
                    {
                        MyGetForm.button6.Visible = false;
                    }
                    if (_BUTTONNUMBER == "4")
                    {
                        MyGetForm.button5.Visible = false;
                        MyGetForm.button6.Visible = false;
                    }

                    if (_dt.Rows[0]["PANEL_KIND"].ToString() == "C01")
                    {
                        // Replaces any earlier instance, so later code and the null checks below
                        // see this one.
                        _FormPanel04_01 = new FormPanel04_01();

                        _FormPanel04_01.label_Title1.Text = _PName.ToString();

                        _FormPanel04_01.LabeLNumber = string.Format("{0}|{1}", _PANELID, _ConnectString);
                        ChangeScreen(_FormPanel04_01, Convert.ToInt32(_VIEWSCREEN));

                        // Runs after ChangeScreen and applies the Main rectangle to FGetNumber and
                        // the Sub rectangle to the board, both from SetDefault.txt.
                        SetMonitor(MyGetForm, 0);
                        SetMonitor(_FormPanel04_01, 1);



                        if (_ALLOWBROADCAST == "0" || _ALLOWBROADCAST == "2")
                        {
                            _FormPanel04_01.Show();

                            if (_ALLOWBROADCAST == "2")
                            {
                                MyGetForm.Hide();
                            }
                        }
                        LoadMessageTXT();
                    }
                    // Only the C01 board is sized. label3 and label4 take PANEL01_CHARSIZE, which
                    // must then be numeric too.
                    if (_FormPanel04_01 != null && _PANEL04_CHARSIZE != "NONO")
                    {
                        _FormPanel04_01.label_Count1.Font = new Font("微軟正黑體", Convert.ToInt32(_PANEL04_CHARSIZE), FontStyle.Bold);
                        _FormPanel04_01.label_Count2.Font = new Font("微軟正黑體", Convert.ToInt32(_PANEL04_CHARSIZE), FontStyle.Bold);
                        _FormPanel04_01.label_Wait1.Font = new Font("微軟正黑體", Convert.ToInt32(_PANEL04_CHARSIZE), FontStyle.Bold);
                        _FormPanel04_01.label_Wait2.Font = new Font("微軟正黑體", Convert.ToInt32(_PANEL04_CHARSIZE), FontStyle.Bold);
                        _FormPanel04_01.label_Number1.Font = new Font("微軟正黑體", Convert.ToInt32(_PANEL04_CHARSIZE), FontStyle.Bold);
                        _FormPanel04_01.label_Number2.Font = new Font("微軟正黑體", Convert.ToInt32(_PANEL04_CHARSIZE), FontStyle.Bold);

                        _FormPanel04_01.label3.Font = new Font("微軟正黑體", Convert.ToInt32(_PANEL01_CHARSIZE), FontStyle.Bold);
                        _FormPanel04_01.label4.Font = new Font("微軟正黑體", Convert.ToInt32(_PANEL01_CHARSIZE), FontStyle.Bold);
                    }

                    // The value becomes the bottom margin of both wait labels of the C01 board.
                    if (_FormPanel04_01 != null && _PANEL04_WAITHEIGHT != "NONO")
                    {
                        // Left and right margins stay at 20 and 2; the top margin stays 0.
                        _FormPanel04_01.label_Wait1.Margin = new Padding(20, 0, 2, Convert.ToInt32(_PANEL04_WAITHEIGHT));
                        _FormPanel04_01.label_Wait2.Margin = new Padding(20, 0, 2, Convert.ToInt32(_PANEL04_WAITHEIGHT));
                    }
                }
                if (_dt.Rows[0]["SHOW_KIND"].ToString() == "05")
                {
                    // _Exchange was created with MainForm and is only shown in this mode.
                    _Exchange.Show();
                }
            }
        }

        private void Show_Init(string _PID)
        {
            // Runs GETPANELDATA for the panel. The first row's RETURN_TXT must hold at least four
            // comma fields; fields 1, 2 and 3 fill the name, number and wait labels. For example,
            // "x,Desk,0005,4" shows Desk, 0005 and 4. Fewer fields throw IndexOutOfRangeException.
            string SQLCmd = @" EXEC GETPANELDATA @PANEL_NO ";

            SqlConnection SC = new SqlConnection(_ConnectString);

            SC.Open();

            SqlCommand cmd = new SqlCommand(SQLCmd, SC);
            cmd.Parameters.AddWithValue("@PANEL_NO", (object)_PID ?? DBNull.Value);
            cmd.CommandTimeout = 0;
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable _dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(_dt);
            cmd.Dispose();
            SC.Close();

            if (_dt.Rows.Count > 0)
            {
                labelControl_NAME.Text = string.Format("站台名稱：{0}", _dt.Rows[0]["RETURN_TXT"].ToString().Split(',')[1]);
                labelControl_APP.Text = string.Format("面板號碼：{0}", _dt.Rows[0]["RETURN_TXT"].ToString().Split(',')[2]);
                label_LastQty.Text = string.Format("等待人數：{0}", _dt.Rows[0]["RETURN_TXT"].ToString().Split(',')[3]);
            }
        }

        private void DownLoadImage(string _BoradKind)
        {
            // "NONE" is the fallback InitWebSite gives when no PANEL_KIND argument row matches. In
            // that case no images are fetched.
            if (_BoradKind == "NONE")
                return;

            // Resolves ImageFiles\BoardDisplay under the working directory and creates it on first
            // use.
            string strAbsolutePath = System.IO.Path.GetFullPath(UploadDirectory);

            if (!System.IO.Directory.Exists(strAbsolutePath))
                System.IO.Directory.CreateDirectory(strAbsolutePath);


            byte[] _ImageReturn = null;

            Multimedia_Win.WebServiceData.WebServiceData _WebServiceData = new WebServiceData.WebServiceData();



            // Fetches this board kind's images one by one and overwrites any local copy: 0 to
            // 9.png, counter1 to counter9.png and BackGround.png, 20 files. WriteAllBytes throws
            // on a null array, which would stop the rest of the downloads.
            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "0.png");
            SaveFile(strAbsolutePath, _ImageReturn, "0.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "1.png");
            SaveFile(strAbsolutePath, _ImageReturn, "1.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "2.png");
            SaveFile(strAbsolutePath, _ImageReturn, "2.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "3.png");
            SaveFile(strAbsolutePath, _ImageReturn, "3.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "4.png");
            SaveFile(strAbsolutePath, _ImageReturn, "4.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "5.png");
            SaveFile(strAbsolutePath, _ImageReturn, "5.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "6.png");
            SaveFile(strAbsolutePath, _ImageReturn, "6.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "7.png");
            SaveFile(strAbsolutePath, _ImageReturn, "7.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "8.png");
            SaveFile(strAbsolutePath, _ImageReturn, "8.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "9.png");
            SaveFile(strAbsolutePath, _ImageReturn, "9.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "counter1.png");
            SaveFile(strAbsolutePath, _ImageReturn, "counter1.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "counter2.png");
            SaveFile(strAbsolutePath, _ImageReturn, "counter2.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "counter3.png");
            SaveFile(strAbsolutePath, _ImageReturn, "counter3.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "counter4.png");
            SaveFile(strAbsolutePath, _ImageReturn, "counter4.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "counter5.png");
            SaveFile(strAbsolutePath, _ImageReturn, "counter5.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "counter6.png");
            SaveFile(strAbsolutePath, _ImageReturn, "counter6.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "counter7.png");
            SaveFile(strAbsolutePath, _ImageReturn, "counter7.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "counter8.png");
            SaveFile(strAbsolutePath, _ImageReturn, "counter8.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "counter9.png");
            SaveFile(strAbsolutePath, _ImageReturn, "counter9.png");

            _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "BackGround.png");
            SaveFile(strAbsolutePath, _ImageReturn, "BackGround.png");

            // Only BoardDisplay01 gets a 21st file, LOGO.png.
            if (_BoradKind == "BoardDisplay01")
            {
                _ImageReturn = _WebServiceData.Return_BoardImage(_BoradKind, "LOGO.png");
                SaveFile(strAbsolutePath, _ImageReturn, "LOGO.png");
            }

        }

        private void SaveFile(string _DirPath, byte[] _Image, string _FileName)
        {
            string filename = null;

            // Joins directory and file name with a backslash. WriteAllBytes creates the file or
            // replaces its contents.
            filename = string.Format(@"{0}\{1}", _DirPath, _FileName);

            System.IO.File.WriteAllBytes(filename, _Image);
        }

        public static void ChangeScreen(Form aForm, int screenID)
        {
            // Setting Normal first lets the new Location take effect. Maximizing afterwards fills
            // the chosen screen's working area.
            aForm.WindowState = FormWindowState.Normal;
            aForm.StartPosition = FormStartPosition.Manual;

            // A screenID at or above the screen count skips the move. A negative one passes this
            // check and makes the indexer throw.
            if (screenID < Screen.AllScreens.Length)
            {
                aForm.Location = Screen.AllScreens[screenID].WorkingArea.Location;
            }

            aForm.WindowState = FormWindowState.Maximized;
        }
        #endregion

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Reopens the board with today's newest called number for this panel, using
            // GetSNumber's field 2 as the number and field 1 as the name.
            string S_NUMBER = GetSNumber(DateTime.Now.ToString("yyyy-MM-dd"), _PANELID.ToString());

            if (_BOARDDISPLAY.ToString() == "BoardDisplay01")
            {
                // Unlike Run_CALL and InitWebSite, this sends only two fields, leaving out the
                // clerk name and counter number.
                _FormPanel01A.LabeLNumber = string.Format("{0},{1}", Comm_Class.Return_Number(S_NUMBER.ToString().Split(',')[2])
                                                                   , S_NUMBER.ToString().Split(',')[1]);

                _FormPanel01A.Show();

            }

            if (_BOARDDISPLAY.ToString() == "BoardDisplay02")
            {
                _FormPanel01B.LabeLNumber = string.Format("{0},{1}", Comm_Class.Return_Number(S_NUMBER.ToString().Split(',')[2])
                                                                   , S_NUMBER.ToString().Split(',')[1]);
            }

            // The two display buttons act as a toggle pair, so only the opposite action stays
            // enabled.
            simpleButton2.Enabled = false;
            simpleButton3.Enabled = true;
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Hide keeps the form instance, so the open button shows the same form again with its
            // state kept.
            if (_BOARDDISPLAY.ToString() == "BoardDisplay01")
                _FormPanel01A.Hide();

            if (_BOARDDISPLAY.ToString() == "BoardDisplay02")
                _FormPanel01B.Hide();

            simpleButton2.Enabled = true;
            simpleButton3.Enabled = false;
        }

        private void button_SUPPORT_Click(object sender, EventArgs e)
        {
            // "Sup" makes Run_CALL call GET_NUMBERRECORD_SUPPORT and end by writing Wait2 to
            // label_LastQty. The label swap below then shows label_LastQty2 instead.
            Service = "Sup";
            Run_CALL("_SUPPORT");
            label_LastQty.Hide();
            label_LastQty2.Show();

        }

        private void CheckSupportBtn(string _PANELNO)
        {
            // Enables the support button from the panel's SUPPORT_CODE and shows the name returned
            // by NEWCOLDATA for SUPPORT_NPID. With no row, the button is disabled and
            // label_SUPPORT keeps its text.
            bool _Success = false;

            string SQLCmd = @" SELECT A.*,[dbo].[NEWCOLDATA](A.SUPPORT_NPID)SUPPORT_NAME
  FROM BS_DISPLAYSET A
 WHERE A.PANEL_NO = @PANEL_NO ";

            SqlConnection SC = new SqlConnection(_ConnectString);

            SC.Open();

            SqlCommand cmd = new SqlCommand(SQLCmd, SC);
            cmd.Parameters.AddWithValue("@PANEL_NO", (object)_PANELNO ?? DBNull.Value);
            cmd.CommandTimeout = 0;
            SqlDataAdapter da = new SqlDataAdapter();
            DataTable _dt = new DataTable();
            da.SelectCommand = cmd;
            da.Fill(_dt);
            cmd.Dispose();
            SC.Close();

            if (_dt.Rows.Count > 0)
            {
                // A bit column prints as "True" or "False", which Boolean.Parse accepts. A NULL
                // prints as an empty string and makes Parse throw FormatException.
                _Success = Boolean.Parse(_dt.Rows[0]["SUPPORT_CODE"].ToString());
                label_SUPPORT.Text = _dt.Rows[0]["SUPPORT_NAME"].ToString();
            }

            button_SUPPORT.Enabled = _Success;
        }

        /// <summary>
        /// Pause writes 暫停服務 to both board forms and disables both call buttons. Clearing it
        /// empties that text, enables the call button and the support button by SUPPORT_CODE.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                _FormPanel01A.label_NP_NAME.Text = "暫停服務";
                _FormPanel01B.label_NP_NAME.Text = "暫停服務";
                // timer1 keeps running while paused and still rewrites both button captions every
                // second.
                simpleButton1.Enabled = false;
                button_SUPPORT.Enabled = false;
            }

            if (!checkBox1.Checked)
            {
                _FormPanel01A.label_NP_NAME.Text = "";
                _FormPanel01B.label_NP_NAME.Text = "";
                simpleButton1.Enabled = true;
                CheckSupportBtn(_PANELID);
            }
        }

        #region ..跑馬燈控制

        private void Send_LED(string _Number)
        {
            int retv = 0;
            int timeout = 3000;

            // Width and height are set to 64 and 32 on every send.
            m_nWidth = 64;
            m_nHeight = 32;

            // Copies the number into unmanaged memory as ANSI text for the CP5200 calls.
            IntPtr p = Marshal.StringToHGlobalAnsi(_Number.ToString());

            // Sends only when InitComm returns exactly 1. LEDCARDID must be an integer, or
            // int.Parse throws FormatException.
            if (InitComm() == 1)
            {
                if (_LEDDISPLAY.ToString() == "COM")
                {
                    retv = CP5200.CP5200_RS232_SendText(int.Parse(_LEDCARDID), 0, p, timeout, 16, 3, 0, 3, 0);
                }
                else
                {
                    retv = CP5200.CP5200_Net_SendTagText(int.Parse(_LEDCARDID), 0, p, timeout, 16, 3, 0, 3, 0);
                }
            }
        }

        private int InitComm()
        {
            // Prepares the sign link before each send. On the COM path, the result is whatever
            // CP5200_RS232_InitEx returns, and LEDBAUDRATE must be an integer. On any other path,
            // it returns 1 once the address and mask both parse to non-zero values, whatever
            // CP5200_Net_Init returns.
            int retv = 0;
            if (_LEDDISPLAY.ToString() == "COM")
            {
                string sCom = _LEDCOMPORT.ToString();
                retv = CP5200.CP5200_RS232_InitEx(Marshal.StringToHGlobalAnsi(sCom), int.Parse(_LEDBAUDRATE.ToString()), m_nTimeout);
            }
            else
            {
                // GetIP throws FormatException on text that is not an IP address. Only a zero
                // result, from an all-zero address, stops here.
                m_dwIPAddr = GetIP(_LEDIP.ToString());
                if (m_dwIPAddr != 0)
                {
                    m_dwIDCode = GetIP(_LEDIPMASK.ToString());
                    if (m_dwIDCode != 0)
                    {
                        CP5200.CP5200_Net_Init(m_dwIPAddr, int.Parse(_LEDIPPORT.ToString()), m_dwIDCode, m_nTimeout);
                        retv = 1;
                    }
                }
            }
            return retv;
        }

        private uint GetIP(string strIp)
        {
            // Reverses the four bytes of IPAddress.Address, so the first dotted octet ends up in
            // the high byte. For example, an Address of 0x04030201 becomes 0x01020304.
            System.Net.IPAddress address = System.Net.IPAddress.Parse(strIp);
            uint uip = (uint)address.Address;
            uip = (((uip) & 0xFF000000) >> 24) |
                  (((uip) & 0x00FF0000) >> 8) |
                  (((uip) & 0x0000FF00) << 8) |
                  ((uip) & 0x000000FF) << 24;
            return uip;
        }



        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms on the UI thread. Each query blocks the form until it returns.
            // Each section's exceptions are caught and dropped, so a failed query leaves the
            // previous counts on screen.
            string SDATE = DateTime.Now.ToString("yyyy-MM-dd");

            #region 一般

            try
            {
                if (_GETSERVICE != "NONO")
                {
                    // The adapter is built with empty command text, which is filled in just below.
                    // The database name [NumberM] is fixed in the query rather than taken from DB.
                    using (SqlDataAdapter da = new SqlDataAdapter("", _ConnectString))
                    {

                        // Counts today's rows for GETSERVICE whose USE_CODE is not 1, while
                        // GetSNumber picks rows whose USE_CODE is 1.
                        da.SelectCommand.CommandText = "SELECT * FROM [NumberM].[dbo].[RUN_GETRECORD] where GET_DATE = @GET_DATE and USE_CODE != '1' and NP_ID = @NP_ID order by GET_TIME DESC";
                        da.SelectCommand.Parameters.AddWithValue("@GET_DATE", SDATE);
                        da.SelectCommand.Parameters.AddWithValue("@NP_ID", _GETSERVICE);
                        DataTable _dt1 = new DataTable();

                        da.Fill(_dt1);


                        // The count is the number of rows returned. It overwrites whatever
                        // Run_CALL put in label_LastQty and appears in the main button caption.
                        int waitQty = _dt1.Rows.Count;
                        label_LastQty.Text = "等待人數：" + waitQty;

                        simpleButton1.Text = "主要(" + waitQty + ")";
                    }
                }
            }
            catch
            {

            }


            #endregion

            #region 支援
            try
            {
                if (_GETSUPSERVICE != "NONO")
                {

                    // The length picks how many ids to read. 12 to 22 characters means two ids,
                    // and each further 11 characters adds one, up to six at 66. A single
                    // 10-character id matches no branch and is never counted.
                    if (_GETSUPSERVICE.Length > 11 && _GETSUPSERVICE.Length <= 22)
                    {
                        string q1 = _GETSUPSERVICE.Substring(0, 10);
                        // Needs at least 21 characters. For example, "AAAAAAAAAA,BBBBBBBBBB"
                        // yields AAAAAAAAAA and BBBBBBBBBB; any separator character works. A
                        // length of 12 to 20 throws here, and the catch keeps the old count.
                        string q2 = _GETSUPSERVICE.Substring(11, 10);

                        using (SqlDataAdapter da = new SqlDataAdapter("", _ConnectString))
                        {

                            da.SelectCommand.CommandText = "SELECT * FROM [NumberM].[dbo].[RUN_GETRECORD] where GET_DATE = @GET_DATE and USE_CODE != '1' and (NP_ID = @Q1 or NP_ID = @Q2 ) order by GET_TIME DESC";
                            da.SelectCommand.Parameters.AddWithValue("@GET_DATE", SDATE);
                            da.SelectCommand.Parameters.AddWithValue("@Q1", q1);
                            da.SelectCommand.Parameters.AddWithValue("@Q2", q2);
                            DataTable _dt1 = new DataTable();

                            da.Fill(_dt1);


                            int waitQty = _dt1.Rows.Count;
                            label_LastQty2.Text = "等待人數：" + waitQty;

                            button_SUPPORT.Text = "支援(" + waitQty + ")";
                        }
                    }

                    if (_GETSUPSERVICE.Length > 22 && _GETSUPSERVICE.Length <= 33)
                    {
                        string q1 = _GETSUPSERVICE.Substring(0, 10);
                        string q2 = _GETSUPSERVICE.Substring(11, 10);
                        string q3 = _GETSUPSERVICE.Substring(22, 10);

                        using (SqlDataAdapter da = new SqlDataAdapter("", _ConnectString))
                        {

                            da.SelectCommand.CommandText = "SELECT * FROM [NumberM].[dbo].[RUN_GETRECORD] where GET_DATE = @GET_DATE and USE_CODE != '1' and (NP_ID = @Q1 or NP_ID = @Q2 or NP_ID = @Q3 ) order by GET_TIME DESC";
                            da.SelectCommand.Parameters.AddWithValue("@GET_DATE", SDATE);
                            da.SelectCommand.Parameters.AddWithValue("@Q1", q1);
                            da.SelectCommand.Parameters.AddWithValue("@Q2", q2);
                            da.SelectCommand.Parameters.AddWithValue("@Q3", q3);
                            DataTable _dt1 = new DataTable();

                            da.Fill(_dt1);


                            int waitQty = _dt1.Rows.Count;
                            label_LastQty2.Text = "等待人數：" + waitQty;

                            button_SUPPORT.Text = "支援(" + waitQty + ")";
                        }

                    }

                    if (_GETSUPSERVICE.Length > 33 && _GETSUPSERVICE.Length <= 44)
                    {
                        string q1 = _GETSUPSERVICE.Substring(0, 10);
                        string q2 = _GETSUPSERVICE.Substring(11, 10);
                        string q3 = _GETSUPSERVICE.Substring(22, 10);
                        string q4 = _GETSUPSERVICE.Substring(33, 10);

                        using (SqlDataAdapter da = new SqlDataAdapter("", _ConnectString))
                        {

                            da.SelectCommand.CommandText = "SELECT * FROM [NumberM].[dbo].[RUN_GETRECORD] where GET_DATE = @GET_DATE and USE_CODE != '1' and (NP_ID = @Q1 or NP_ID = @Q2 or NP_ID = @Q3 or NP_ID = @Q4) order by GET_TIME DESC";
                            da.SelectCommand.Parameters.AddWithValue("@GET_DATE", SDATE);
                            da.SelectCommand.Parameters.AddWithValue("@Q1", q1);
                            da.SelectCommand.Parameters.AddWithValue("@Q2", q2);
                            da.SelectCommand.Parameters.AddWithValue("@Q3", q3);
                            da.SelectCommand.Parameters.AddWithValue("@Q4", q4);
                            DataTable _dt1 = new DataTable();

                            da.Fill(_dt1);


                            int waitQty = _dt1.Rows.Count;
                            label_LastQty2.Text = "等待人數：" + waitQty;

                            button_SUPPORT.Text = "支援(" + waitQty + ")";
                        }
                    }

                    if (_GETSUPSERVICE.Length > 44 && _GETSUPSERVICE.Length <= 55)
                    {
                        string q1 = _GETSUPSERVICE.Substring(0, 10);
                        string q2 = _GETSUPSERVICE.Substring(11, 10);
                        string q3 = _GETSUPSERVICE.Substring(22, 10);
                        string q4 = _GETSUPSERVICE.Substring(33, 10);
                        string q5 = _GETSUPSERVICE.Substring(44, 10);

                        using (SqlDataAdapter da = new SqlDataAdapter("", _ConnectString))
                        {

                            da.SelectCommand.CommandText = "SELECT * FROM [NumberM].[dbo].[RUN_GETRECORD] where GET_DATE = @GET_DATE and USE_CODE != '1' and (NP_ID = @Q1 or NP_ID = @Q2 or NP_ID = @Q3 or NP_ID = @Q4 or NP_ID = @Q5) order by GET_TIME DESC";
                            da.SelectCommand.Parameters.AddWithValue("@GET_DATE", SDATE);
                            da.SelectCommand.Parameters.AddWithValue("@Q1", q1);
                            da.SelectCommand.Parameters.AddWithValue("@Q2", q2);
                            da.SelectCommand.Parameters.AddWithValue("@Q3", q3);
                            da.SelectCommand.Parameters.AddWithValue("@Q4", q4);
                            da.SelectCommand.Parameters.AddWithValue("@Q5", q5);
                            DataTable _dt1 = new DataTable();

                            da.Fill(_dt1);


                            int waitQty = _dt1.Rows.Count;
                            label_LastQty2.Text = "等待人數：" + waitQty;

                            button_SUPPORT.Text = "支援(" + waitQty + ")";
                        }
                    }

                    if (_GETSUPSERVICE.Length > 55 && _GETSUPSERVICE.Length <= 66)
                    {
                        string q1 = _GETSUPSERVICE.Substring(0, 10);
                        string q2 = _GETSUPSERVICE.Substring(11, 10);
                        string q3 = _GETSUPSERVICE.Substring(22, 10);
                        string q4 = _GETSUPSERVICE.Substring(33, 10);
                        string q5 = _GETSUPSERVICE.Substring(44, 10);
                        string q6 = _GETSUPSERVICE.Substring(55, 10);

                        using (SqlDataAdapter da = new SqlDataAdapter("", _ConnectString))
                        {

                            da.SelectCommand.CommandText = "SELECT * FROM [NumberM].[dbo].[RUN_GETRECORD] where GET_DATE = @GET_DATE and USE_CODE != '1' and (NP_ID = @Q1 or NP_ID = @Q2 or NP_ID = @Q3 or NP_ID = @Q4 or NP_ID = @Q5 or NP_ID = @Q6) order by GET_TIME DESC";
                            da.SelectCommand.Parameters.AddWithValue("@GET_DATE", SDATE);
                            da.SelectCommand.Parameters.AddWithValue("@Q1", q1);
                            da.SelectCommand.Parameters.AddWithValue("@Q2", q2);
                            da.SelectCommand.Parameters.AddWithValue("@Q3", q3);
                            da.SelectCommand.Parameters.AddWithValue("@Q4", q4);
                            da.SelectCommand.Parameters.AddWithValue("@Q5", q5);
                            da.SelectCommand.Parameters.AddWithValue("@Q6", q6);
                            DataTable _dt1 = new DataTable();

                            da.Fill(_dt1);


                            int waitQty = _dt1.Rows.Count;
                            label_LastQty2.Text = "等待人數：" + waitQty;

                            button_SUPPORT.Text = "支援(" + waitQty + ")";
                        }
                    }
                }

            }
            catch
            {

            }
            #endregion
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
        public void SetMonitor(Form form, int i)
        {
            if (i == 0) //Main
            {
                // Index 0 applies the Main rectangle and index 1 the Sub rectangle; any other
                // index changes nothing.
                form.Location = new Point(MainX, MainY);
                form.Size = new Size(MainW, MainH);
            }
            else if (i == 1) //Sub
            {
                form.Location = new Point(SubX, SubY);
                form.Size = new Size(SubW, SubH);
            }

        }


    }
}
