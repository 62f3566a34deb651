/*
 * Sets PANELID to one of the display rows the constructor writes, builds a MainForm and checks
 * what opens: the ticket window, its status board or the exchange window. It also checks the
 * tickets the kiosk records and prints, and a counter calling one. Each test calls Use before
 * building a MainForm, so the form reads a fresh SetDefault.txt. Kiosk then finds the ticket
 * window among the open forms. Every test instance empties and refills the database, so ticket
 * numbers start again at 1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Multimedia_Win.Tests
{
    /// <summary>The ticket kiosk (SHOW_KIND 03 and 04), its boards and the exchange window.</summary>
    public class KioskTests : Station
    {
        /// <summary>
        /// These IDs match the projects Reset inserts; Main is also the project of counter T01
        /// below.
        /// </summary>
        const string Main = "A000000001", Billing = "A000000002";

        /// <summary>
        /// These settings apply to every test here; a later Use call replaces only keys with the
        /// same name and keeps the rest.
        /// </summary>
        public KioskTests() : base("GETSERVICE|NONO", "GETSUPSERVICE|NONO", "BUTTONNUMBER|6", "ALLOWBROADCAST|0",
            "MainX|10", "MainY|20", "MainW|300", "MainH|400", "SubX|350", "SubY|30", "SubW|640", "SubH|480",
            "PANEL04_CHARSIZE|30", "PANEL01_CHARSIZE|20", "PANEL04_WAITHEIGHT|15")
        {
            // Reset must come before the Panel rows, since it deletes every BS_DISPLAYSET row.
            Reset();
            Panel("T01", "01", "00", Main, "1");
            Panel("K03", "03", "C02", null, null);
            Panel("K04", "04", "C01", null, null);
            Panel("X05", "05", "00", null, null);
        }

        static FGetNumber Kiosk()
        {
            // Single throws unless exactly one ticket window is open, so tests that show several
            // MainForms count or pick windows themselves instead.
            return Application.OpenForms.OfType<FGetNumber>().Single();
        }

        [Fact]
        public void KioskPanelOpensTheTicketWindowWithItsButtonsAndTheC02Board()
        {
            // BUTTONNUMBER 5 replaces the constructor's 6, so button5 shows and button6 stays
            // hidden.
            Use("PANELID|K03", "BUTTONNUMBER|5");
            var form = Shown(new MainForm());
            var kiosk = Kiosk();
            Assert.True(kiosk.Visible);
            Assert.True(kiosk.button5.Visible);
            Assert.False(kiosk.button6.Visible);
            // The text matches the name Reset gives project Main.
            Assert.Equal("掛號", Member<Button>(kiosk, "button1").Text);
            Assert.False(Member<Button>(kiosk, "button4").Enabled);
            Assert.True(form._FormPanel04_02.Visible);
            Assert.Equal("K03", form._FormPanel04_02.LabeLNumber);
            Assert.Equal(DockStyle.Fill, form._FormPanel04_04.webBrowser2.Dock);
        }

        [Fact]
        public void C01KioskPlacesBothWindowsAndSizesTheBoardFromTheSettings()
        {
            Use("PANELID|K04", "BUTTONNUMBER|4");
            var form = Shown(new MainForm());
            var kiosk = Kiosk();
            Assert.False(kiosk.button5.Visible);
            Assert.False(kiosk.button6.Visible);
            // Bounds come from MainX, MainY, MainW and MainH: position (10, 20), size 300 by 400.
            Assert.Equal(new Rectangle(10, 20, 300, 400), kiosk.Bounds);
            var board = form._FormPanel04_01;
            Assert.True(board.Visible);
            // The board's position comes from SubX and SubY.
            Assert.Equal(new Point(350, 30), board.Location);
            // PANEL04_CHARSIZE 30 sizes the count and number labels, PANEL01_CHARSIZE 20 sizes
            // label3, and PANEL04_WAITHEIGHT 15 becomes the wait label's bottom margin.
            Assert.Equal(30, board.label_Count1.Font.Size);
            Assert.Equal(30, board.label_Number2.Font.Size);
            Assert.Equal(20, board.label3.Font.Size);
            Assert.Equal(15, board.label_Wait1.Margin.Bottom);

            // Earlier forms stay open until Dispose; with ALLOWBROADCAST 2 the board shows while
            // the newest ticket window stays hidden.
            Use("ALLOWBROADCAST|2");
            form = Shown(new MainForm());
            Assert.True(form._FormPanel04_01.Visible);
            Assert.False(Application.OpenForms.OfType<FGetNumber>().Last().Visible);

            // ALLOWBROADCAST 1 keeps the board hidden.
            Use("ALLOWBROADCAST|1");
            form = Shown(new MainForm());
            Assert.False(form._FormPanel04_01.Visible);

            // A SHOW_KIND 04 panel of another kind has no board to size.
            Panel("K05", "04", "00", null, null);
            Use("PANELID|K05");
            form = Shown(new MainForm());
            Assert.Null(form._FormPanel04_01);
            // One ticket window was opened by each of the four MainForms shown in this test, and
            // none is closed before Dispose.
            Assert.Equal(4, Application.OpenForms.OfType<FGetNumber>().Count());
        }

        [Fact]
        public void TakingANumberGivesTodaysNextWaitingTicketPrintsItAndTheCounterCallsIt()
        {
            Use("PANELID|K03");
            Shown(new MainForm());
            var kiosk = Kiosk();
            // Two clicks on button1 then one on button2 take Main 1, Main 2 and Billing 1,
            // numbered per project.
            Member<Button>(kiosk, "button1").PerformClick();
            Member<Button>(kiosk, "button1").PerformClick();
            Member<Button>(kiosk, "button2").PerformClick();

            var rows = Rows("SELECT NP_ID, SNUMBER, USE_CODE, GET_DATE FROM RUN_GETRECORD ORDER BY GET_TIME");
            // USE_CODE 0 marks a ticket still waiting; GET_DATE is today's date in yyyy-MM-dd
            // form.
            Assert.Equal(new object[] { Main, 1, 0, Today }, rows[0]);
            Assert.Equal(new object[] { Main, 2, 0, Today }, rows[1]);
            Assert.Equal(new object[] { Billing, 1, 0, Today }, rows[2]);

            // PRINTER_LOG can move the log. Printing may finish after the click returns, so this
            // waits up to 20 × 100 ms for the last ticket. Numbers print padded to five digits.
            string log = Environment.GetEnvironmentVariable("PRINTER_LOG") ?? "/tmp/multimedia_win_printer.log";
            for (int i = 0; i < 20 && !File.ReadAllText(log).Contains("批價\n號碼：00001"); i++)
                Thread.Sleep(100);
            Assert.Contains("掛號\n號碼：00002", File.ReadAllText(log));
            Assert.Contains("批價\n號碼：00001", File.ReadAllText(log));

            // A new folder with PANELID T01 turns the next MainForm into Main's counter.
            // simpleButton1 calls waiting ticket 1, setting USE_CODE to 1 and USE_PANEL_NO to T01.
            Use("PANELID|T01");
            var counter = Shown(new MainForm());
            Member<Button>(counter, "simpleButton1").PerformClick();
            Assert.Equal(new object[] { 1, "T01" }, Rows("SELECT USE_CODE, USE_PANEL_NO FROM RUN_GETRECORD WHERE NP_ID = @P0 AND SNUMBER = 1", Main)[0]);
        }

        [Fact]
        public void KioskMenuOpensTheShutdownAndSpeechRateSettings()
        {
            Use("PANELID|K03");
            Shown(new MainForm());
            var menu = Member<ContextMenuStrip>(Kiosk(), "contextMenuStrip1");
            // Closing counts the modal windows with that title it closed, so 1 means each menu
            // item opened exactly its own dialog.
            Assert.Equal(1, Closing("關機與停用設定", () => menu.Items[0].PerformClick()));
            Assert.Equal(1, Closing("語速調整", () => menu.Items[1].PerformClick()));
        }

        [Fact]
        public void ExchangePanelShowsTheExchangeWindow()
        {
            Use("PANELID|X05");
            // SHOW_KIND 05 opens the exchange window instead of a ticket window.
            Assert.True(Shown(new MainForm())._Exchange.Visible);
        }
    }
}
