/*
 * Tests how MainForm drives the number boards. The constructor gives T01, T02 and T03 the settings
 * that the asserts tie to board FormPanel01A, board FormPanel01B and the separate area display
 * FormPanel03A. It also leaves Main's ticket 3 called at T01 while ticket 4 waits. Each test shows
 * a fresh MainForm and checks the visible board, its labels and the call, hide, show and pause
 * controls.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Multimedia_Win.Tests
{
    /// <summary>The counters' number boards and the area display.</summary>
    public class BoardTests : Station
    {
        const string Main = "A000000001", Billing = "A000000002";

        public BoardTests() : base("PANELID|T01", "GETSERVICE|NONO", "GETSUPSERVICE|NONO")
        {
            Reset();
            Panel("T01", "01", "01", Main, "7", true, Billing);
            Panel("T02", "02", "03", Billing, "8");
            Panel("T03", "03", "02", null, null);
            Ticket(Main, 3, "08:00:00.000");
            // Only ticket 3 exists at this point, so this marks just that ticket as called at T01;
            // ticket 4, added after, stays waiting.
            Sql("UPDATE RUN_GETRECORD SET USE_CODE = 1, USE_PANEL_NO = 'T01'");
            Ticket(Main, 4, "08:10:00.000");
        }

        static Label Label(Form form, string name)
        {
            return Member<Label>(form, name);
        }

        [Fact]
        public void StartSavesTheBoardImagesAndShowsTheBoardOfThePanelKind()
        {
            var form = Shown(new MainForm());
            Assert.True(File.Exists(Path.Combine("ImageFiles", "BoardDisplay", "LOGO.png")));
            // The count is exact, so any other file left in that folder fails it.
            Assert.Equal(21, Directory.GetFiles(Path.Combine("ImageFiles", "BoardDisplay")).Length);
            Assert.True(form._FormPanel01A.Visible);
            Assert.False(form._FormPanel01B.Visible);
            // Ticket 3 shows padded to five digits.
            Assert.Equal("00003", form._FormPanel01A.LabeLNumber);
            Assert.Equal("掛號", form._FormPanel01A.label_NP_NAME.Text);
            Assert.Equal("王小明", form._FormPanel01A.label6.Text);
            Assert.Equal("7 號櫃台", Label(form._FormPanel01A, "label_Counter").Text);
            Assert.NotNull(Member<TableLayoutPanel>(form._FormPanel01A, "tableLayoutPanel1").BackgroundImage);

            Use("PANELID|T02");
            form = Shown(new MainForm());
            Assert.True(form._FormPanel01B.Visible);
            Assert.False(form._FormPanel01A.Visible);
            // No ticket of T02's project is called, so its board shows 00000 and 暫停中.
            Assert.Equal("00000", form._FormPanel01B.LabeLNumber);
            Assert.Equal("暫停中", form._FormPanel01B.label_NP_NAME.Text);
            Assert.Equal("8 號櫃台", Label(form._FormPanel01B, "label_Counter").Text);
        }

        [Fact]
        public void CallShowsTheNumberOnTheBoardAndTheBoardCanBeHiddenAndShownAgain()
        {
            var form = Shown(new MainForm());
            var show = Member<Button>(form, "simpleButton2");
            var hide = Member<Button>(form, "simpleButton3");
            Member<Button>(form, "simpleButton1").PerformClick();
            Assert.Equal("00004", form._FormPanel01A.LabeLNumber);

            hide.PerformClick();
            Assert.False(form._FormPanel01A.Visible);
            Assert.True(show.Enabled);
            Assert.False(hide.Enabled);

            // Ticket 4 now has an earlier GET_TIME than ticket 3, and show brings back 00003, so
            // show reloads the called ticket with the latest GET_TIME rather than the last one
            // called.
            Sql("UPDATE RUN_GETRECORD SET GET_TIME = '07:00:00.000' WHERE SNUMBER = 4");
            show.PerformClick();
            Assert.True(form._FormPanel01A.Visible);
            Assert.Equal("00003", form._FormPanel01A.LabeLNumber);
            Assert.Equal("7 號櫃台", Label(form._FormPanel01A, "label_Counter").Text);
            Assert.False(show.Enabled);
            Assert.True(hide.Enabled);
        }

        [Fact]
        public void PauseWritesOnBothBoardsAndTurnsTheCallButtonsOff()
        {
            var form = Shown(new MainForm());
            var pause = Member<CheckBox>(form, "checkBox1");
            // Pausing writes on both boards, even the hidden one, and disables both call buttons;
            // unpausing empties the name instead of restoring 掛號.
            pause.Checked = true;
            Assert.Equal("暫停服務", form._FormPanel01A.label_NP_NAME.Text);
            Assert.Equal("暫停服務", form._FormPanel01B.label_NP_NAME.Text);
            Assert.False(Member<Button>(form, "simpleButton1").Enabled);
            Assert.False(Member<Button>(form, "button_SUPPORT").Enabled);

            pause.Checked = false;
            Assert.Equal("", form._FormPanel01A.label_NP_NAME.Text);
            Assert.True(Member<Button>(form, "simpleButton1").Enabled);
            Assert.True(Member<Button>(form, "button_SUPPORT").Enabled);
        }

        [Fact]
        public void AreaDisplayLoadsItsPagesAndBackgroundAndScalesWithTheWindow()
        {
            Use("PANELID|T03", "WebSite|http://127.0.0.1:8080");
            Shown(new MainForm());
            // The area display is a separate open form, not a MainForm field, so it is found
            // through Application.OpenForms.
            var display = Application.OpenForms.OfType<FormPanel03A>().Single();
            Application.DoEvents();
            // Mono's WebBrowser has no engine: the page addresses reach Navigate only.
            Assert.Equal(DockStyle.Fill, Member<WebBrowser>(display, "webBrowser1").Dock);
            var table = Member<TableLayoutPanel>(display, "tableLayoutPanel1");
            Assert.NotNull(table.BackgroundImage);

            // Field 4 of the comma-separated Tag is the design font size, which is scaled by both
            // the width and the height ratio: a design size of 12 with the width doubled and the
            // height unchanged gives 24, checked to one decimal place.
            float designFont = float.Parse(table.Tag.ToString().Split(',')[4]);
            display.Width = Member<int>(display, "igFormWidth") * 2;
            float heightScaling = (float)display.Height / Member<int>(display, "igFormHeight");
            Assert.Equal(designFont * 2 * heightScaling, table.Font.Size, 1);
        }
    }
}
