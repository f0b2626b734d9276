// Stand-in for the Garretor dispenser library's pages: plain grids over the managers' rows,
// refreshed while shown, the alarm-definition editor and the alarm carousel.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garretor.Dispenser.Entities.Alarms;
using Garretor.Dispenser.Managers.Alarms;

namespace Garretor.Dispenser.UI.UserControls
{
    /// <summary>A grid over a manager's rows, refreshed every second while it is shown.</summary>
    public class UcRowGrid : UserControl
    {
        protected readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, RowHeadersVisible = false,
        };

        public UcRowGrid(Func<IList> rows)
        {
            Controls.Add(Grid);
            if (rows == null)
                return;
            var timer = new Timer { Interval = 1000, Enabled = true };
            timer.Tick += (s, e) =>
            {
                if (!Visible)
                    return;
                IList shown = rows();
                if (Grid.DataSource is IList old && old.Cast<object>().SequenceEqual(shown.Cast<object>()))
                    Grid.Invalidate();
                else
                    Grid.DataSource = shown;
            };
            Disposed += (s, e) => timer.Dispose();
        }

        protected static IAlarmManager Alarms => GlobalManager.Instance.GetManager<IAlarmManager>("AlarmManager");
    }
}

namespace Garretor.Dispenser.UI.UserControls.Alarms
{
    public class UcAlarmRealtime : UcRowGrid
    {
        public UcAlarmRealtime() : base(() => Alarms.ActiveAlarms) { }
    }

    public class UcAlarmHistory : UcRowGrid
    {
        public UcAlarmHistory() : base(() => Alarms.Rows) { }
    }

    /// <summary>The alarm definitions, editable and reloaded after each save; Save writes them through the manager.</summary>
    public class UcAlarmEdit : UcRowGrid
    {
        public UcAlarmEdit() : base(null)
        {
            Grid.ReadOnly = false;
            Grid.AllowUserToDeleteRows = true;
            var add = new Button { Text = "新增", Dock = DockStyle.Bottom, ForeColor = Color.White };
            add.Click += (s, e) => ((BindingList<AlarmEntity>)Grid.DataSource).AddNew();
            var save = new Button { Text = "保存", Dock = DockStyle.Bottom, ForeColor = Color.White };
            save.Click += (s, e) => Alarms.SaveAlarms(((BindingList<AlarmEntity>)Grid.DataSource).ToList());
            Controls.Add(save);
            Controls.Add(add);
            EventHandler reload = (s, e) => Grid.DataSource = new BindingList<AlarmEntity>(Alarms.GetAllAlarms().Result);
            reload(this, EventArgs.Empty);
            Alarms.AlarmsUpdated += reload;
            Disposed += (s, e) => Alarms.AlarmsUpdated -= reload;
        }
    }

    /// <summary>Shows the active alarms one after another.</summary>
    public class UcAlarmCarousel : UserControl
    {
        private int next;

        public UcAlarmCarousel()
        {
            var text = new Label { Dock = DockStyle.Fill, ForeColor = Color.Red, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(text);
            var timer = new Timer { Interval = 1500, Enabled = true };
            timer.Tick += (s, e) =>
            {
                var active = GlobalManager.Instance.GetManager<IAlarmManager>("AlarmManager").ActiveAlarms;
                AlarmHistoryEntity alarm = active.Count == 0 ? null : active[next++ % active.Count];
                text.Text = alarm == null ? "" : $"{alarm.StartTime:HH:mm:ss}  报警 PorgramNum {alarm.PorgramNum}  SubIndex {alarm.SubIndex}  Type {alarm.Type}  UnitId {alarm.UnitId}  ALCD {alarm.ALCD}  ({active.Count})";
            };
            Disposed += (s, e) => timer.Dispose();
        }
    }
}

namespace Garretor.Dispenser.UI.UserControls.Reports
{
    /// <summary>The shift's and the total good and bad counts.</summary>
    public class UcProductionReport : UcRowGrid
    {
        public UcProductionReport() : base(() =>
        {
            var uph = GlobalManager.Instance.GetManager<Managers.ProcessUPHs.IProcessUPHManager>("ProcessUPHManager");
            return new[] { Tuple.Create("当班", uph.BatchUPH), Tuple.Create("累计", uph.ProcessUPH) }
                .Select(r => new { 产量 = r.Item1, 良品 = r.Item2.Item1, 不良 = r.Item2.Item2, 合计 = r.Item2.Item1 + r.Item2.Item2 }).ToList();
        })
        { }
    }
}

namespace Garretor.Dispenser.UI.UserControls.ProcessDatas
{
    public class UcProcessData : UcRowGrid
    {
        public UcProcessData() : base(() => GlobalManager.Instance.GetManager<Managers.ProcessDatas.IProcessDataManager>("ProcessDataManager").Rows) { }
    }
}

namespace Garretor.Dispenser.UI.UserControls.LinkWaits
{
    public class UcLinkWait : UcRowGrid
    {
        public UcLinkWait() : base(() => GlobalManager.Instance.GetManager<Managers.LinkWaits.ILinkWaitManager>("LinkWaitManager").Rows) { }
    }
}

namespace Garretor.Dispenser.UI.UserControls.OperationLogs
{
    public class UcOperationLog : UcRowGrid
    {
        public UcOperationLog() : base(() => GlobalManager.Instance.GetManager<Managers.OperationLogs.IOperationLogManager>("OperationLogManager").Rows) { }
    }
}
