/*
 * Embeds an already running external process inside this paged control and repaints an IO view on
 * Page1. Init picks a process name from MemoryType, hands each match to exetool to load into
 * Page3, kills any process that fails to load, and disposes every other process object except the
 * one the tool holds. Disposing the control kills that held process if it is still running.
 */
#region using directives

using System;
using System.Diagnostics;
using System.Windows.Forms;

using PLC.Control.Control;
using PLC.Control.Main;
using static PLC.Data.PLC;

#endregion

namespace PLC.MainForm.Control {
    public class MonitorForm : PageControlH {

        #region components

        /// <summary>
        /// Static, so one setting serves every instance; set it before Init runs, since it picks
        /// which process name is searched.
        /// </summary>
        public static ShareMemoryType MemoryType;

        private readonly EmbeddedExeTool exetool = new EmbeddedExeTool();
        private IOControl ioControl1;

        #endregion

        public MonitorForm() {
            InitializeComponent();
            // 监听窗口的生命周期事件
            Disposed += MonitorForm_Disposed;
            VisibleChanged += MonitorForm_VisibleChanged;
        }

        /// <summary>
        /// Init runs only while the tool holds no process, so hiding and reshowing the control does
        /// not embed it again.
        /// </summary>
        private void MonitorForm_VisibleChanged(object sender, EventArgs e) {
            if (exetool.proApp == null)
                Init();
        }

        private void MonitorForm_Disposed(object sender, EventArgs e) {
            // 关闭当前控件时关闭容器内的exe
            if (exetool.proApp != null && !exetool.proApp.HasExited)
                exetool.proApp.Kill();
        }

        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorForm));
            this.ioControl1 = new PLC.Control.Control.IOControl();
            this.Page1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            resources.ApplyResources(this.Page1, "Page1");
            this.Page1.Controls.Add(this.ioControl1);
            // 
            // Page7
            // 
            resources.ApplyResources(this.Page7, "Page7");
            // 
            // Page6
            // 
            resources.ApplyResources(this.Page6, "Page6");
            // 
            // Page5
            // 
            resources.ApplyResources(this.Page5, "Page5");
            // 
            // Page4
            // 
            resources.ApplyResources(this.Page4, "Page4");
            // 
            // Page3
            // 
            resources.ApplyResources(this.Page3, "Page3");
            // 
            // Page2
            // 
            resources.ApplyResources(this.Page2, "Page2");
            // 
            // Page8
            // 
            resources.ApplyResources(this.Page8, "Page8");
            // 
            // ioControl1
            // 
            resources.ApplyResources(this.ioControl1, "ioControl1");
            this.ioControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.ioControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioControl1.CurrTheme = PLC.Control.Main.BaseTheme.ThemeType.系统设置;
            this.ioControl1.ForeColor = System.Drawing.Color.White;
            this.ioControl1.Name = "ioControl1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MonitorForm";
            this.PageCount = 3;
            this.TitleHeight = 50F;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MonitorForm_Paint);
            this.Page1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public  void Init() {
            // 获取目标可执行程序中的进程
            Process[] proApps;
            if (MemoryType == ShareMemoryType.Anonymous)
                proApps = Process.GetProcessesByName("rtioc");
            else proApps = Process.GetProcessesByName("NoTime");
            for (var i = 0; i < proApps.Length; i++) {
                // 将该进程添加到当前控件中显示
                if (!exetool.LoadEXE(proApps[i], Page3))
                    proApps[i].Kill();
            }
            // 只保留工具持有的进程对象，其余的释放句柄
            foreach (var proApp in proApps)
                if (proApp != exetool.proApp)
                    proApp.Dispose();
        }

        /// <summary>
        /// The IO view is invalidated only while Page1 is visible, so hidden pages cost no redraw.
        /// </summary>
        private void MonitorForm_Paint(object sender, PaintEventArgs e) {
            if (Page1.Visible) {
                ioControl1.Invalidate();
            }
        }
    }
}
