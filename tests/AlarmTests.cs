/*
 * Checks, through the shared running window, four things: how alarm definitions reach the PLC
 * memory's alarm list and its XML file, how a raised alarm is shown and ended, what happens for an
 * alarm index with no definition, and that an operator's button press is logged with the user.
 * Each step that touches the program runs on the UI thread through the App helpers, and Until
 * polls for results that appear later. The window and the static PLC memory carry over from test
 * to test, so each alarm test first calls Define, which waits until the list matches its
 * definitions.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garretor.Dispenser;
using Garretor.Dispenser.Entities.Alarms;
using Garretor.Dispenser.Managers.Alarms;
using Garretor.Dispenser.Managers.OperationLogs;
using Garretor.Dispenser.UI.UserControls.Alarms;
using Garretor.Dispenser.UI.UserControls.LinkWaits;
using Garretor.Dispenser.UI.UserControls.OperationLogs;
using Garretor.Dispenser.UI.UserControls.ProcessDatas;
using Garretor.Dispenser.UI.UserControls.Reports;
using PLC.Data.Main;
using Xunit;
using static PLC.Data.PLC;
using static Tests.App;

namespace Tests
{
    public class AlarmTests
    {
        private static IAlarmManager Alarms => GlobalManager.Instance.GetManager<IAlarmManager>("AlarmManager");

        /// <summary>Saves one definition for each reset address and waits for the PLC's list to follow.</summary>
        private static void Define(params string[] resetAddresses)
        {
            // Every entry gets the same program, type and unit values, and its SubIndex is its
            // position. Its ALCD is 10 plus that position, so the first definition has ALCD 10,
            // which the tests below look for.
            Ui(() => Alarms.SaveAlarms(resetAddresses.Select((reset, i) => new AlarmEntity { PorgramNum = 1, SubIndex = i, Type = 2, UnitId = 3, ALCD = 10 + i, ResetAddress = reset }).ToList()));
            // The saved definitions reach Alm.AlmList only later, so this polls until the count
            // matches. It also waits until the last ResetAddress equals the last text parsed as a
            // number, or 0 when the text does not parse: "x" would be expected as 0.
            Until(() => Alm.AlmList.Count == resetAddresses.Length && Alm.AlmList.Last().ResetAddress == (double.TryParse(resetAddresses.Last(), out double d) ? d : 0), "alarm list");
        }

        [Fact]
        public void AlarmListFollowsTheDefinitionsAndIsWrittenForThePlc()
        {
            Define("12.5", "x", "7");
            Assert.Equal(new ushort[] { 0, 1, 2 }, Alm.AlmList.Select(a => a.Index));
            // The middle definition "x" does not parse, so its reset address is expected to be 0.
            Assert.Equal(new[] { 12.5, 0, 7 }, Alm.AlmList.Select(a => a.ResetAddress));
            Assert.Equal(new[] { 10, 11, 12 }, Alm.AlmList.Select(a => a.ALCD));
            // AlmListSerializer writes into the application's base directory, which is Folder, and
            // the file may be written after the list changes, so it is polled.
            Until(() => File.ReadAllText(Path.Combine(Folder, "AlmList.xml")).Contains("<ResetAddress>12.5</ResetAddress>"), "AlmList.xml");
        }

        [Fact]
        public void RaisedAlarmIsShownUntilItIsReset()
        {
            Define("0");
            // Raises AlmOccur for definition 0 with State true, on the window's thread, as the PLC
            // side would.
            Ui(() => Alm.SetAlarm(0, true));
            AlarmHistoryEntity alarm = Assert.Single(Alarms.ActiveAlarms);
            Assert.Equal(10, alarm.ALCD);
            Assert.Contains(alarm, Alarms.Rows);
            // The carousel on the alarm panel is updated later, so the text of its first child's
            // first child is polled.
            Until(() => Main.AlmPanle.Controls[0].Controls[0].Text.Contains("ALCD 10"), "carousel");
            Ui(() => Alm.SetAlarm(0, false));
            Assert.Empty(Alarms.ActiveAlarms);
            // The same history object is expected to carry an end time once the alarm goes.
            Assert.NotNull(alarm.EndTime);
        }

        [Fact]
        public void UndefinedAlarmIsToldAndTheProgramGoesOn()
        {
            Define("0");
            // Define left one definition, so index 5 has none. Dialogs closes the window the
            // program opens so that the call can return, and exactly one such window is expected.
            Assert.Single(Dialogs(() => Main.OnAlmOccur(Alm, new AlmControler.AlmStruct(5, 9, 9, 9, 0, 0, 0, true))));
            Assert.Empty(Alarms.ActiveAlarms);
        }

        [Fact]
        public void LogPagesHoldTheirViews()
        {
            var log = Main.log1;
            Assert.IsType<UcAlarmRealtime>(log.Page1.Controls[0]);
            Assert.IsType<UcAlarmHistory>(log.Page2.Controls[0]);
            Assert.IsType<UcAlarmEdit>(log.Page3.Controls[0]);
            Assert.IsType<UcProductionReport>(log.Page4.Controls[0]);
            Assert.IsType<UcProcessData>(log.Page5.Controls[0]);
            Assert.IsType<UcLinkWait>(log.Page6.Controls[0]);
            Assert.IsType<UcOperationLog>(log.Page7.Controls[0]);
            Assert.IsType<UcAlarmCarousel>(Main.AlmPanle.Controls[0]);
        }

        [Fact]
        public void OperatorWritesAreLoggedWithTheUser()
        {
            var log = GlobalManager.Instance.GetManager<IOperationLogManager>("OperationLogManager");
            Ui(() => Garretor.User.GlobalUserManager.Instance.UserLogin("operator", "operator"));
            // The log row is read right after the press, with no wait, so it must already be there
            // when the call returns.
            Raise(Window.p启动, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            OperationLogEntity row = log.Rows.Last();
            Assert.Contains("p启动", row.Text);
            Assert.Equal("operator", row.User);
            // Releases the button so that the press is not left standing for later tests.
            Raise(Window.p启动, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Click(Main, "日志");
            Click(Main.log1, "操作日志");
            var grid = (DataGridView)Main.ucOperationLog.Controls[0];
            // The grid fills after the page is shown, so its row count is polled.
            Until(() => grid.RowCount == log.Rows.Count, "page 7");
            // Leaves the shared window on the 监控 page.
            Click(Main, "监控");
        }
    }
}
