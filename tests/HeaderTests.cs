/*
 * Drives the main window's header through the PLC data it reads and the managers it writes to,
 * then checks labels, colours, stored rows and written bits. Each test sets PLC words or bits
 * directly or raises control events, then checks the window, using Until where the window is
 * expected to catch up later rather than within the same call. Managers are looked up from the
 * global manager by name. User level and the PLC mode flags are shared state, so tests put them
 * back where they change them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Garretor.Dispenser;
using Garretor.Dispenser.Managers.EQPStatuses;
using Garretor.Dispenser.Managers.LinkWaits;
using Garretor.Dispenser.Managers.OperationLogs;
using Garretor.Dispenser.Managers.ProcessUPHs;
using Garretor.Internationalization;
using PLC.Control.Control;
using PLC.Control.Main;
using Xunit;
using static PLC.Data.PLC;
using static Tests.App;

namespace Tests
{
    public unsafe class HeaderTests
    {
        private static T Manager<T>(string name) where T : class => GlobalManager.Instance.GetManager<T>(name);

        private static string Label(string name) => Ui(() => Field<Label>(Window, name).Text);

        [Fact]
        public void TickShowsCycleRunTimeAndRunLamp()
        {
            // The expected texts imply both counters are in microseconds: 1234 shows as 01.234 ms,
            // and 90,000,000 shows as 1 min 30 s.
            Sys->Cycle = 1234;
            Sys->RunTime = 90000000;
            Runing = true;
            Until(() => Label("ScanTimeStr") == "周期:01.234ms" && Label("RunTimeStr") == "运行时间:00.00:01:30", "cycle and run time");
            Assert.StartsWith(DateTime.Now.ToString("yyyy/MM/dd"), Label("TimeStr"));
            Label lamp = Field<Label>(Window, "RunStr");
            // While running, the run lamp is expected to alternate between lime and olive, and to
            // turn red once Runing is cleared.
            Until(() => lamp.BackColor == Color.Lime, "lime");
            Until(() => lamp.BackColor == Color.Olive, "olive");
            Runing = false;
            Until(() => lamp.BackColor == Color.Red, "red");
        }

        [Fact]
        public void StatusFollowsThePlcAndIsRecordedOncePerChange()
        {
            var statuses = Manager<IEQPCurrentStatusManager>("EQPCurrentStatusManager");
            int before = 0;
            // Expect clears every mode flag and the upstream wait on the UI thread before applying
            // the new ones, so each step starts from a known state, then checks the status label.
            void Expect(string status, Action set)
            {
                Ui(() =>
                {
                    Manual[0] = Homeing[0] = Auto[0] = AutoStart[0] = AutoStop[0] = Wait[0] = Window.UpStreamWait = false;
                    set();
                });
                Until(() => Window.状态.Text == status, status);
            }
            Expect("Manual", () => Manual[0] = true);
            // The row count is taken while the state drops to None, so only rows recorded from
            // here on are compared at the end.
            Expect("None", () => before = statuses.Rows.Count);
            Expect("Manual", () => Manual[0] = true);
            Expect("Home", () => Manual[0] = Homeing[0] = true);
            Expect("Auto", () => Auto[0] = true);
            Expect("Runing", () => Auto[0] = AutoStart[0] = true);
            Expect("Idle", () => Auto[0] = AutoStart[0] = Window.UpStreamWait = true);
            Expect("Stop", () => Auto[0] = AutoStart[0] = AutoStop[0] = true);
            Expect("Pause", () => Auto[0] = AutoStart[0] = Wait[0] = true);
            Expect("None", () => { });
            // Eight label changes follow, but only four rows are expected, so not every shown
            // state is stored as a status row.
            Assert.Equal(new[] { 1, 2, 3, 0 }, statuses.Rows.Skip(before).Select(s => s.Status));
        }

        [Fact]
        public void ButtonsWriteTheirBitForAllowedUsersAndShowIt()
        {
            var log = Manager<IOperationLogManager>("OperationLogManager");
            var down = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            foreach (PLCButton button in new[] { Window.p启动, Window.p停止, Window.p暂停, Window.p手动_自动, Window.p回零, Window.p报警, Window.p门限 })
            {
                // The user is set one level below the button's required class, with manual mode
                // off. A press must then leave the bit clear whenever the button needs more than
                // Guest or needs manual mode.
                Ui(() => { SetBit(button.WType, button.WAddr, false); Manual[0] = false; User = button.UserClass - 1; });
                Raise(button, "OnMouseDown", down);
                if (button.UserClass > UserClass.Guest || button.Man)
                    Assert.False(GetBit(button.WType, button.WAddr), button.Name + " written without right");
                // With the exact class and manual flag the button asks for, a press sets the bit.
                // On release a Reverse button keeps it set and others clear it, and the log gains
                // one row for Reverse and two otherwise.
                Ui(() => { Manual[0] = button.Man; User = button.UserClass; });
                int rows = log.Rows.Count;
                Raise(button, "OnMouseDown", down);
                Assert.True(GetBit(button.WType, button.WAddr), button.Name);
                Raise(button, "OnMouseUp", down);
                Assert.Equal(button.SetType == Base.SetType.Reverse, GetBit(button.WType, button.WAddr));
                Assert.Equal(button.SetType == Base.SetType.Reverse ? rows + 1 : rows + 2, log.Rows.Count);
                // Setting the button's read bit should turn it to its OnColor; the bit is cleared
                // again before the next button.
                Ui(() => SetBit(button.RType, button.RAddr, true));
                Until(() => button.BackColor == button.OnColor, button.Name + " colour");
                Ui(() => SetBit(button.RType, button.RAddr, false));
            }
            // Leaves manual mode off for the other tests.
            Manual[0] = false;
        }

        [Fact]
        public void TaskTakesOnlyAWholeNumberInRange()
        {
            PLCNumInput input = Window.生产任务NumInput;
            // Type returns false when clicking opens no text box, which is how a refused user is
            // detected. Otherwise it enters the text and confirms with Enter.
            bool Type(string text)
            {
                Raise(input, "OnClick", EventArgs.Empty);
                TextBox editor = Ui(() => input.Controls.OfType<TextBox>().SingleOrDefault());
                if (editor == null)
                    return false;
                Ui(() => editor.Text = text);
                Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                return true;
            }
            User = UserClass.Operator;
            Assert.True(Type("123"));
            // Each of these texts still opens the editor, yet DT[2980] must stay 123: letters, a
            // negative number and int.MaxValue + 1 are all rejected.
            foreach (string refused in new[] { "abc", "-1", "2147483648" })
                Assert.True(Type(refused));
            Assert.Equal(123, DT[2980].D);
            Until(() => input.Text == "123", "shown");
            User = UserClass.Guest;
            Assert.False(Type("5"));
        }

        [Fact]
        public void OutputCountersFollowTheUphManager()
        {
            var uph = Manager<IProcessUPHManager>("ProcessUPHManager");
            // After two process entries and a batch clear, DT[2982] is expected to read 0 while
            // DT[2984] keeps 2, and DT[40002] = 1.5 shows as "1.50".
            Ui(() =>
            {
                uph.BatchUPHsClear();
                uph.ProcessUPHsClear();
                uph.InsertProcessUPH(true);
                uph.InsertProcessUPH(false);
                uph.BatchUPHsClear();
                DT[40002].D = 1.5;
            });
            Assert.Equal(0, DT[2982].L);
            Assert.Equal(2, DT[2984].L);
            Until(() => Window.当班产量NumShow.Text == "0" && Window.累计产量NumShow.Text == "2" && Window.平均循环NumShow.Text == "1.50", "counters");
            var click = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);
            User = UserClass.Guest;
            // Double-clicking the total opens nothing for a guest and one dialog for an operator,
            // and the value stays 2 afterwards.
            Assert.Empty(Dialogs(() => Raise(Window.累计产量NumShow, "OnMouseDoubleClick", click)));
            User = UserClass.Operator;
            Assert.Single(Dialogs(() => Raise(Window.累计产量NumShow, "OnMouseDoubleClick", click)));
            Assert.Equal(2, DT[2984].L);
        }

        [Fact]
        public void ThemeRecoloursTheMenuAndLanguageSwitchesTexts()
        {
            var menu = Field<ContextMenuStrip>(Window, "UserContextMenuStrip");
            // Switching the theme recolours the user context menu at once, with no wait needed
            // before the check.
            Ui(() => BaseTheme.Theme = BaseTheme.ThemeType.系统设置);
            Assert.Equal(SystemColors.Control, menu.BackColor);
            Ui(() => BaseTheme.Theme = BaseTheme.ThemeType.Dark);
            Assert.Equal(Color.FromArgb(40, 40, 40), menu.BackColor);
            void Weekday(string culture) => Until(() => Label("TimeStr").EndsWith(DateTime.Now.ToString("dddd", new CultureInfo(culture))), culture + " weekday");
            Weekday(Language.CultureLanguage);
            // ko-KR maps to the en_ww language, yet the cycle label still turns Korean, so that
            // label follows the culture rather than this language code.
            foreach (var (culture, language, cycle) in new[] { ("en-US", "en_ww", "Cycle:"), ("ja-JP", "ja_jp", "サイクル:"), ("ko-KR", "en_ww", "주기:"), ("zh-CN", "zh_ww", "周期:") })
            {
                // Switched as on the UI thread itself: the test thread's culture does not flow into the call.
                using (ExecutionContext.SuppressFlow())
                    Ui(() => Language.CultureLanguage = culture);
                Assert.Equal(language, GlobalInternationalizationManager.Language.CurrentLanguage);
                Until(() => Label("ScanTimeStr").StartsWith(cycle), cycle);
                // Each culture must also change the weekday at the end of the time label.
                Weekday(culture);
            }
        }

        [Fact]
        public void LinkWaitsOpenAndCloseOnRealChanges()
        {
            var waits = Manager<ILinkWaitManager>("LinkWaitManager");
            int before = waits.Rows.Count;
            // Setting DownStreamWait true twice must add only one row, so only a change from false
            // to true opens a wait.
            Ui(() => Window.DownStreamWait = Window.DownStreamWait = true);
            LinkWaitEntity wait = waits.Rows.Last();
            Assert.Equal(before + 1, waits.Rows.Count);
            Assert.Equal("下游等待", wait.Kind);
            Assert.Null(wait.EndTime);
            // Clearing the flag must close that same entity by filling its EndTime.
            Ui(() => Window.DownStreamWait = false);
            Assert.NotNull(wait.EndTime);
            // The upstream wait follows the same rule with its own kind.
            Ui(() => Window.UpStreamWait = true);
            Assert.Equal("上游等待", waits.Rows.Last().Kind);
            Ui(() => Window.UpStreamWait = false);
            Assert.NotNull(waits.Rows.Last().EndTime);
        }
    }
}
