/*
 * Starts the UI on a main form that hosts MainControl with the shared camera, and keeps the form's
 * 配方名称 text set to the current product's name.
 */
using System;
using System.Windows.Forms;
using PLC.Dispensing.Main.Camera;
using PLC.MainForm.Control;

namespace PLC.MainForm
{
    public static class Program
    {
        /// <summary>
        /// 创建主窗体：MainControl 填满 MainPanel，并以相机初始化。
        /// </summary>
        public static MainForm Build()
        {
            MainForm form = new MainForm();
            MainControl mainControl = new MainControl() { Dock = DockStyle.Fill };
            form.MainPanel.Controls.Add(mainControl);
            mainControl.Init(Camera.Cam);
            form.配方名称.Text = mainControl.ucProduct.CurrentProductInfo.Name;
            // Refreshes that text each time LoadProductAfter fires, after the one-off set above.
            PLC.Control.Main.Base.LoadProductAfter += () => form.配方名称.Text = mainControl.ucProduct.CurrentProductInfo.Name;
            return form;
        }

        [STAThread]
        private static void Main()
        {
            Application.Run(Build());
        }
    }
}
