/*
 * Tests MainForm as a counter station: T01 serves Main at counter 7 with Billing and Pharmacy as
 * support projects, and T02 serves Billing alone. Each test seeds tickets with their GET_TIME,
 * shows a MainForm, and clicks or ticks it. It then checks the labels and the RUN_GETRECORD rows,
 * where USE_CODE 1 and USE_PANEL_NO mark a ticket as called and by which panel.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Multimedia_Win.Tests
{
    /// <summary>The counter station (SHOW_KIND 01/02) on a panel without a board.</summary>
    public class CounterTests : Station
    {
        const string Main = "A000000001", Billing = "A000000002", Pharmacy = "A000000003";

        public CounterTests() : base("PANELID|T01", "GETSERVICE|NONO", "GETSUPSERVICE|NONO")
        {
            Reset();
            Panel("T01", "01", "00", Main, "7", true, Billing + "," + Pharmacy);
            Panel("T02", "02", "00", Billing, "8");
        }

        static string Text(Form form, string control)
        {
            return Member<Control>(form, control).Text;
        }

        [Fact]
        public void StartShowsTheStationAndItsSupportButton()
        {
            var form = Shown(new MainForm());
            Assert.Equal("站台編號：T01", Text(form, "labelControl_PANELID"));
            Assert.Equal("站台名稱：掛號", Text(form, "labelControl_NAME"));
            Assert.Equal("面板號碼：0", Text(form, "labelControl_APP"));
            Assert.Equal("批價,領藥", Text(form, "label_SUPPORT"));
            Assert.True(Member<Button>(form, "button_SUPPORT").Enabled);
            Assert.Equal(form._FORM04LABELTITLE, form._FormPanel04_04.label_Title1.Text);

            Use("PANELID|T02");
            form = Shown(new MainForm());
            Assert.Equal("站台名稱：批價", Text(form, "labelControl_NAME"));
            // T02 has no support projects, so its support button is disabled.
            Assert.False(Member<Button>(form, "button_SUPPORT").Enabled);
        }

        [Fact]
        public void CallNextCallsTheOldestWaitingTicketAndShowsItOnTheLed()
        {
            Ticket(Main, 2, "08:05:00.000");
            Ticket(Main, 1, "08:00:00.000");
            // Billing's ticket is the oldest but is not T01's main project, so the main call skips
            // it and takes Main 1 at 08:00 over Main 2 at 08:05.
            Ticket(Billing, 1, "07:00:00.000");
            var form = Shown(new MainForm());
            var console = new StringWriter();
            var standard = Console.Out;
            // The LED text is read from the console, so Console.Out is restored in finally even if
            // the click throws.
            Console.SetOut(console);
            try
            {
                Member<Button>(form, "simpleButton1").PerformClick();
            }
            finally
            {
                Console.SetOut(standard);
            }

            Assert.Equal("面板號碼：1", Text(form, "labelControl_APP"));
            Assert.Equal("站台名稱：掛號", Text(form, "labelControl_NAME"));
            Assert.Contains("LED text 1", console.ToString());
            Assert.Equal(new object[] { 1, "T01" }, Rows("SELECT USE_CODE, USE_PANEL_NO FROM RUN_GETRECORD WHERE NP_ID = @P0 AND SNUMBER = 1", Main)[0]);
            Assert.Equal(0, Rows("SELECT USE_CODE FROM RUN_GETRECORD WHERE NP_ID = @P0 AND SNUMBER = 2", Main)[0][0]);

            // The second click calls ticket 2; the third finds no Main ticket left, so the panel
            // stays at 2 and Billing's ticket is still untaken.
            Member<Button>(form, "simpleButton1").PerformClick();
            Member<Button>(form, "simpleButton1").PerformClick();
            Assert.Equal("面板號碼：2", Text(form, "labelControl_APP"));
            Assert.Equal(0, Rows("SELECT USE_CODE FROM RUN_GETRECORD WHERE NP_ID = @P0", Billing)[0][0]);
        }

        [Fact]
        public void SupportCallTakesTheOldestTicketOfTheSupportProjects()
        {
            Ticket(Billing, 1, "09:00:00.000");
            // Pharmacy 4 at 08:30 beats Billing 1 at 09:00, and the even older Main ticket is
            // skipped because Main is not a support project.
            Ticket(Pharmacy, 4, "08:30:00.000");
            Ticket(Main, 1, "07:00:00.000");
            var form = Shown(new MainForm());
            Member<Button>(form, "button_SUPPORT").PerformClick();

            // The name label follows the project of the called ticket, not the station's own.
            Assert.Equal("站台名稱：領藥", Text(form, "labelControl_NAME"));
            Assert.Equal("面板號碼：4", Text(form, "labelControl_APP"));
            Assert.Equal("T01", Rows("SELECT USE_PANEL_NO FROM RUN_GETRECORD WHERE NP_ID = @P0", Pharmacy)[0][0]);
            Assert.Equal(0, Rows("SELECT USE_CODE FROM RUN_GETRECORD WHERE NP_ID = @P0", Main)[0][0]);
        }

        [Fact]
        public void WaitingCountsFollowTheServiceSettings()
        {
            Ticket(Main, 1, "08:00:00.000");
            Ticket(Main, 2, "08:01:00.000");
            Ticket(Billing, 1, "08:02:00.000");
            Ticket(Pharmacy, 1, "08:03:00.000");
            Ticket("A000000004", 1, "08:04:00.000");
            var form = Shown(new MainForm());
            // Stops the timer so only the ticks called by hand update the counts.
            Member<Timer>(form, "timer1").Enabled = false;
            Member<Button>(form, "simpleButton1").Text = "執行叫號";

            // With both services set to NONO by the base arguments, a tick leaves the button text
            // alone.
            Call(form, "timer1_Tick", null, EventArgs.Empty);
            Assert.Equal("執行叫號", Text(form, "simpleButton1"));

            form._GETSERVICE = Main;
            form._GETSUPSERVICE = Billing + "," + Pharmacy;
            Call(form, "timer1_Tick", null, EventArgs.Empty);
            // Main has two tickets waiting; the support count adds Billing 1 and Pharmacy 1 for 2,
            // and A000000004 is in neither list.
            Assert.Equal("等待人數：2", Text(form, "label_LastQty"));
            Assert.Equal("主要(2)", Text(form, "simpleButton1"));
            Assert.Equal("支援(2)", Text(form, "button_SUPPORT"));

            // With Main also listed as support, all five waiting tickets count: 2 + 1 + 1 + 1.
            form._GETSUPSERVICE = string.Join(",", Main, Billing, Pharmacy, "A000000004");
            Call(form, "timer1_Tick", null, EventArgs.Empty);
            Assert.Equal("等待人數：5", Text(form, "label_LastQty2"));
            Assert.Equal("支援(5)", Text(form, "button_SUPPORT"));
        }

        [Fact]
        public void ClockShowsTheTime()
        {
            var form = Shown(new MainForm());
            Call(form, "timer_Date_Tick", null, EventArgs.Empty);
            // The status label must parse as a time within the last five seconds.
            Assert.InRange(DateTime.Parse(Text(form, "labelControl_Status")), DateTime.Now.AddSeconds(-5), DateTime.Now);
        }
    }
}
