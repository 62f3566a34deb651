/*
 * Shows a display panel as two embedded web pages, with addresses taken from a database, over a
 * background image, and rescales every child control when the form's size changes. On Load the
 * form records its size and each control's bounds and font size in Tag, then sets itself to
 * 1920×1080; the Resize handler scales each control from those saved values. Load then reads
 * connection and panel settings from SetDefault.txt and builds the SQL connection string. It uses
 * that string to run a stored procedure, choose the pages for _PANELID and fetch the background
 * image. Load_Default must fill these settings before any of the database methods run.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Web;

namespace Multimedia_Win
{
    public partial class FormPanel03A : Form
    {
        /// <summary>
        /// Connection and site settings, filled by Load_Default from lines whose key matches the
        /// field name without its underscore.
        /// </summary>
        public String _MSSQL = "";
        public String _DB = "";
        public String _Login = "";
        public String _Passwd = "";
        public String _WebSite = "";
        public String _ConnectString = "";
        public String _SystemMode = "";
        public String _UploadDir = "";
        public String _UploadDirHsty = "";

        /// <summary>
        /// Panel identifiers from the same file; _PANELID selects the display row in InitWebSite.
        /// </summary>
        public String _PName = "";
        public String _PANELID = "";
        public String _PANELID01 = "";
        public String _PANELID02 = "";
        public String _PANELID03 = "";
        public String _PANELID04 = "";
        public String _PANELID05 = "";
        public String _PANELID06 = "";
        /// <summary>
        /// Form size captured at Load; zero means the controls' Tags are not filled yet.
        /// </summary>
        private int igFormWidth = 0;
        private int igFormHeight = 0;
        /// <summary>
        /// Current size divided by the size captured at Load, recomputed on each Resize.
        /// </summary>
        private Single fgWidthScaling = 0f;
        private Single fgHeightScaling = 0f; 
        public FormPanel03A()
        {
            InitializeComponent();
            Multimedia_Win.Lib.InnerPrinter Init = new Multimedia_Win.Lib.InnerPrinter();
        }
        //初始化控件的Tag属性
        private void InitConTag(Control cons)
        {
            // Walks the control tree depth-first, so nested controls get their own Tag too.
            foreach (Control cl in cons.Controls)
            {
                // Tag format is "Left,Top,Width,Height,FontSize", for example "3,147,1321,762,9".
                // ResizeCon reads the fields back by position.
                cl.Tag = cl.Left + "," + cl.Top + "," + cl.Width + "," + cl.Height + "," + cl.Font.Size;
                if (cl.Controls.Count > 0)
                {
                    InitConTag(cl);
                }
            }
        }

        //改变控件的大小
        private void ResizeCon(float widthScaling, float heightScaling, Control cons)
        {
            float a = 0; //a 存放临时结果
                         //遍历指定控件集合
            foreach (Control cl in cons.Controls)
            {
                // Reads the bounds saved by InitConTag, not the current ones. Repeated resizes
                // therefore scale from the original values and rounding errors do not build up.
                string[] mytag = cl.Tag.ToString().Split(new char[] { ',' });
                //控件坐标位置
                a = Convert.ToSingle(mytag[0]) * widthScaling;   //新旧位置比例
                // Example: a saved Left of 100 with widthScaling 1.5 gives 150; the cast
                // truncates, so 100.9 would become 100.
                cl.Left = (int)(a); //新Left属性值
                a = Convert.ToSingle(mytag[1]) * heightScaling;
                cl.Top = (int)(a); //新Top属性值
                a = Convert.ToSingle(mytag[2]) * widthScaling; //新旧大小比例
                cl.Width = (int)(a);    //新Width属性值
                a = Convert.ToSingle(mytag[3]) * heightScaling;
                cl.Height = (int)(a);//新Height属性值

                // The font scales by the product of both ratios. With a saved size of 9,
                // widthScaling 1.5 and heightScaling 1.2, the new size is 9 × 1.8 = 16.2.
                a = Convert.ToSingle(mytag[4]) * widthScaling * heightScaling; //字体控件同比例缩放
                cl.Font = new Font("", a); //新字体
                if (cl.Controls.Count > 0)
                {
                    ResizeCon(widthScaling, heightScaling, cl);
                }
            }
        }

        private void FormPanel03_Resize(object sender, EventArgs e)
        {
            // A Resize raised before Load has stored the sizes returns here, so ResizeCon never
            // reads a Tag that is still null.
            if (igFormWidth == 0 || igFormHeight == 0) return;
            // Example: a saved width of 1000 and a current width of 1500 give a ratio of 1.5.
            fgWidthScaling = Convert.ToSingle(this.Width) / Convert.ToSingle(igFormWidth);  //变化后宽度与设计宽度比例
            fgHeightScaling = Convert.ToSingle(this.Height) / Convert.ToSingle(igFormHeight);//变化后高度与设计高度比例
            ResizeCon(fgWidthScaling, fgHeightScaling, this); //根据当前窗体比例对内部控件改变
        }

        private void FormPanel03_Load(object sender, EventArgs e)
        {
            // The design sizes and bounds are kept before the form is resized, so that
            // FormPanel03_Resize scales every control from them.
            igFormWidth = this.Width;
            igFormHeight = this.Height;
            InitConTag(this);
            // Setting the size raises Resize, which scales every control by the new size over the
            // size captured just above.
            this.Width = 1920;
            this.Height = 1080;

            // The connection string is built here and every later step in Load depends on it.
            Load_Default();
            SetSystemData("DISPLAYAREA");

            InitWebSite(_PANELID);
            SetBKImage();
        }

        private void Load_Default()
        {
            String sLine;
            // The file is read in the system's default ANSI code page. The using statement covers
            // the whole loop, so the file closes after the last line.
            using (StreamReader File = new StreamReader("SetDefault.txt", System.Text.Encoding.Default))
            while ((sLine = File.ReadLine()) != null)
            {

                // Each line is "Key|Value". An unknown key is skipped, and if a key repeats, the
                // last occurrence wins. A known key with no '|' throws when index 1 is read.
                switch (sLine.Split('|')[0].ToString())
                {
                    case "MSSQL":
                        _MSSQL = sLine.Split('|')[1].ToString();
                        break;
                    case "DB":
                        _DB = sLine.Split('|')[1].ToString();
                        break;
                    case "Login":
                        _Login = sLine.Split('|')[1].ToString();
                        break;
                    case "Passwd":
                        _Passwd = sLine.Split('|')[1].ToString();
                        break;
                    case "WebSite":
                        _WebSite = sLine.Split('|')[1].ToString();
                        break;

                    case "SystemMode":
                        _SystemMode = sLine.Split('|')[1].ToString();
                        break;
                    case "UploadDir":
                        _UploadDir = sLine.Split('|')[1].ToString();
                        // Example: an UploadDir of D:\Up gives D:\Up\HstyFiles.
                        _UploadDirHsty = _UploadDir + @"\HstyFiles";
                        break;
                    case "PName":
                        _PName = sLine.Split('|')[1].ToString();
                        break;
                    case "PANELID":
                        _PANELID = sLine.Split('|')[1].ToString();
                        break;
                    case "PANELID01":
                        _PANELID01 = sLine.Split('|')[1].ToString();
                        break;
                    case "PANELID02":
                        _PANELID02 = sLine.Split('|')[1].ToString();
                        break;
                    case "PANELID03":
                        _PANELID03 = sLine.Split('|')[1].ToString();
                        break;
                    case "PANELID04":
                        _PANELID04 = sLine.Split('|')[1].ToString();
                        break;
                    case "PANELID05":
                        _PANELID05 = sLine.Split('|')[1].ToString();
                        break;
                    case "PANELID06":
                        _PANELID06 = sLine.Split('|')[1].ToString();
                        break;

                }
            }
            // Assembled after the loop, so the order of lines in the file does not matter.
            _ConnectString = "server = " + _MSSQL + "; " +
                         "database = " + _DB + "; " +
                         "UID = " + _Login + "; " +
                         "PWD = " + _Passwd + "";
        }

        private void SetSystemData(String _KIND)
        {

            String StrSql = "";


            // The panel id goes in as a SQL parameter, not spliced into the text.
            StrSql = "EXEC RETURN_NUMBERPROJECT @PANELID ";


            SqlConnection myConn = new SqlConnection(_ConnectString);
            myConn.Open();
            SqlCommand myCommand = new SqlCommand(StrSql, myConn);
            // A timeout of 0 lets the command wait with no time limit.
            myCommand.CommandTimeout = 0;
            myCommand.Parameters.AddWithValue("@PANELID", _PANELID);

            SqlDataAdapter myAdapter = new SqlDataAdapter();
            DataTable myTable = new DataTable();
            myAdapter.SelectCommand = myCommand;
            myAdapter.Fill(myTable);
            myCommand.Dispose();
            myConn.Close();
        }

        private void SetBKImage()
        {
            Multimedia_Win.WebServiceData.WebServiceData WS = new WebServiceData.WebServiceData();

            Image Simg = null;

            String StrSql = String.Format(" SELECT * FROM BS_ARGUMENT_DETAIL " +
                                        "   WHERE QKIND = 'SYSTEMSET' " +
                                          "    AND QNO='02'");
            SqlConnection myConn = new SqlConnection(_ConnectString);
            myConn.Open();
            SqlCommand myCommand = new SqlCommand(StrSql, myConn);
            myCommand.CommandTimeout = 0;

            SqlDataAdapter myAdapter = new SqlDataAdapter();
            DataTable myTable = new DataTable();
            myAdapter.SelectCommand = myCommand;
            myAdapter.Fill(myTable);
            myCommand.Dispose();
            myConn.Close();
            // With no matching row Simg stays null, and assigning it clears the background image.
            if (myTable.Rows.Count > 0)
            {
                // Only the first row's CONDITION02 is passed on; the bytes that come back become
                // the image.
                Simg = byteArrayToImage(WS.Return_BKImage(myTable.Rows[0]["CONDITION02"].ToString()));
            }
            this.tableLayoutPanel1.BackgroundImage = Simg;
        }

        private void CloseForm(string asFormName)
        {
            // The loop breaks right after Close, because closing a form removes it from OpenForms
            // and enumerating on would throw.
            foreach (Form myForms in Application.OpenForms)
            {
                if (myForms.Name == asFormName)
                {
                    myForms.Close();
                    break;
                }
            }
        }

        public static System.Drawing.Image byteArrayToImage(byte[] byteArrayIn) //秀單張
        {
            // A null array gives a null image, which the caller assigns as "no background".
            if (byteArrayIn == null)
                return null;
            // The image reads from the stream for as long as it lives, so the stream stays open.
            System.IO.MemoryStream ms = new MemoryStream(byteArrayIn);
            System.Drawing.Image retunImage = System.Drawing.Image.FromStream(ms);
            ms.Flush();
            return retunImage;
        }


        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire more than once during one load; the method acts only once
            // the whole document is complete.
            if (webBrowser1.ReadyState != WebBrowserReadyState.Complete)
                return;
            // Sizes the browser to the rendered body, so the control matches the page content.
            Size size = new Size(webBrowser1.Document.Body.OffsetRectangle.Width,
                webBrowser1.Document.Body.OffsetRectangle.Height);
            webBrowser1.Size = size;
            webBrowser1.Invalidate();
        }
        private void Window_Error(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error handled stops the browser from reporting the script error itself.
            e.Handled = true;
        }
       
        private void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
            // The target is taken from the browser's status text. Cancelling the request keeps the
            // page in this control, not in a separate window.
            string url = ((WebBrowser)sender).StatusText;
            webBrowser1.Navigate(url);
            e.Cancel = true;
        }
        
        protected void InitWebSite(string _ID)
        {

            String StrSql = "";
            // Only the first row for the panel is used.
            StrSql = "SELECT * FROM BS_DISPLAYSET WHERE PANEL_NO=@PANEL_NO ";
            SqlConnection myConn = new SqlConnection(_ConnectString);
            myConn.Open();
            SqlCommand myCommand = new SqlCommand(StrSql, myConn);
            myCommand.CommandTimeout = 0;
            myCommand.Parameters.AddWithValue("@PANEL_NO", _ID);

            SqlDataAdapter myAdapter = new SqlDataAdapter();
            DataTable myTable = new DataTable();
            myAdapter.SelectCommand = myCommand;
            myAdapter.Fill(myTable);
            myCommand.Dispose();
            myConn.Close();
            if (myTable.Rows.Count > 0)
            {
                // Only SHOW_KIND "03" loads pages; for any other kind, or no row, both browsers
                // keep what they had.
                if (myTable.Rows[0]["SHOW_KIND"].ToString() == "03")
                {
                    webBrowser1.Visible = true;
                    webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
                    String WS = "";
                    // Example: with PANEL_KIND "02" the URL becomes _WebSite +
                    // "/AppShow0302.aspx?PANEL_NO=" + _ID. For any other kind WS stays empty.
                    if (myTable.Rows[0]["PANEL_KIND"].ToString() == "02")
                        WS = String.Format("{0}/AppShow03{1}.aspx?PANEL_NO={2}", _WebSite, myTable.Rows[0]["PANEL_KIND"].ToString(), _ID);

                    // Passing false makes the page load in this control, not in a new window.
                    webBrowser1.Navigate(WS, false);
                    webBrowser1.Visible = true;
                    webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
                    WS = "";
                    // This format has no {1}, so the right-hand browser gets APPShow03.aspx with
                    // the same PANEL_NO, again only when PANEL_KIND is "02".
                    if (myTable.Rows[0]["PANEL_KIND"].ToString() == "02")
                        WS = String.Format("{0}/APPShow03.aspx?PANEL_NO={2}", _WebSite, myTable.Rows[0]["PANEL_KIND"].ToString(), _ID);

                    webBrowser2.Navigate(WS, false);


                }
            }
        }

        private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Same check as webBrowser1: act only when the whole document has finished loading.
            if (webBrowser2.ReadyState != WebBrowserReadyState.Complete)
                return;
            Size size = new Size(webBrowser2.Document.Body.OffsetRectangle.Width,
                webBrowser2.Document.Body.OffsetRectangle.Height);
            webBrowser2.Size = size;
            webBrowser2.Invalidate();
        }

        private void webBrowser2_NewWindow(object sender, CancelEventArgs e)
        {
            // Same handling as webBrowser1: the new-window request is cancelled and the
            // status-text URL opens in this browser.
            string url = ((WebBrowser)sender).StatusText;
            webBrowser2.Navigate(url);
            e.Cancel = true;
        }


    }
}
