/*
 * Shows the kiosk's counter status board on its own, points it at kiosk panel K01 and drives its
 * private timers by hand. Each of four slots shows a counter number, a project name, the last
 * number called and a waiting count. The tests check these as counters are added and removed.
 * Setup gives three counters on Main, Billing and Pharmacy plus a second Main counter, one called
 * ticket and two waiting Main tickets.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Multimedia_Win.Tests
{
    /// <summary>The kiosk's counter status board, four counters a page.</summary>
    public class StatusBoardTests : Station
    {
        const string Main = "A000000001", Billing = "A000000002", Pharmacy = "A000000003";

        public StatusBoardTests()
        {
            Reset();
            Panel("T01", "01", "00", Main, "1");
            Panel("T02", "02", "00", Billing, "2");
            Panel("T03", "01", "00", Pharmacy, "3");
            Panel("T04", "01", "00", Main, "4");
            Panel("K01", "03", "C02", null, null);
            Ticket(Pharmacy, 12, "08:00:00.000");
            // There is no WHERE clause, but only the Pharmacy ticket exists yet, so only it
            // becomes called by T01.
            Sql("UPDATE RUN_GETRECORD SET USE_CODE = 1, USE_PANEL_NO = 'T01'");
            Ticket(Main, 1, "08:05:00.000");
            Ticket(Main, 2, "08:06:00.000");
        }

        static FormPanel04_01 Board()
        {
            var board = Shown(new FormPanel04_01());
            // The board is given the panel number and its own private connection string, joined by
            // '|'.
            board.LabeLNumber = "K01|" + Member<string>(board, "_ConnectString");
            // One tick loads the board at once instead of waiting for the timer.
            Call(board, "timer1_Tick", null, EventArgs.Empty);
            return board;
        }

        static string Slot(Form board, string label, int slot)
        {
            return Member<Label>(board, label + slot).Text;
        }

        [Fact]
        public void SixCountersTurnOverTwoPages()
        {
            Panel("T05", "01", "00", Billing, "5");
            Panel("T06", "02", "00", Pharmacy, "6");
            var board = Board();
            // Six counters at four a page make two pages, so the page timer runs and the refresh
            // timer stops.
            Assert.Equal(2, board._PageQty);
            Assert.True(Member<Timer>(board, "timer_ChangePage").Enabled);
            Assert.False(Member<Timer>(board, "timer1").Enabled);
            // Slot 1 is counter 1, showing the project and five-digit number of the ticket T01
            // called (Pharmacy 12) and a waiting count of 2.
            Assert.Equal(new[] { "1", "領藥", "00012", "2" }, new[] { Slot(board, "label_Count", 1), Slot(board, "label_Service", 1), Slot(board, "label_Number", 1), Slot(board, "label_Wait", 1) });
            // Counter 4 has called nothing, so its number shows 00000.
            Assert.Equal(new[] { "4", "掛號", "00000" }, new[] { Slot(board, "label_Count", 4), Slot(board, "label_Service", 4), Slot(board, "label_Number", 4) });

            Call(board, "timer_ChangePage_Tick", null, EventArgs.Empty);
            Assert.Equal(new[] { "5", "批價", "6", "領藥" }, new[] { Slot(board, "label_Count", 1), Slot(board, "label_Service", 1), Slot(board, "label_Count", 2), Slot(board, "label_Service", 2) });
            // Page 2 holds only counters 5 and 6; its empty slots show a blank count and 00000.
            Assert.Equal(new[] { "", "00000", "", "00000" }, new[] { Slot(board, "label_Count", 3), Slot(board, "label_Number", 3), Slot(board, "label_Count", 4), Slot(board, "label_Number", 4) });

            Call(board, "timer_ChangePage_Tick", null, EventArgs.Empty);
            // A further page tick wraps back to page 1.
            Assert.Equal("1", Slot(board, "label_Count", 1));

            // Back to one page while page 2 shows: the next refresh shows page 1 again.
            Sql("DELETE FROM BS_DISPLAYSET WHERE PANEL_NO IN ('T05', 'T06')");
            // The page tick counts one page now and hands refreshing back to timer1.
            Call(board, "timer_ChangePage_Tick", null, EventArgs.Empty);
            Assert.True(Member<Timer>(board, "timer1").Enabled);
            Call(board, "timer1_Tick", null, EventArgs.Empty);
            Assert.Equal("1", Slot(board, "label_Count", 1));
        }

        [Fact]
        public void OnePageIsRefreshedInPlace()
        {
            var board = Board();
            // Four counters fit on one page, so only the refresh timer runs.
            Assert.Equal(1, board._PageQty);
            Assert.True(Member<Timer>(board, "timer1").Enabled);
            Assert.False(Member<Timer>(board, "timer_ChangePage").Enabled);
            Assert.Equal("4", Slot(board, "label_Count", 4));
        }
    }
}
