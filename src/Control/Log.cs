using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows;
using PLC.Control;

namespace PLC.MainForm.Control
{
    /// <summary>
    /// Log界面
    /// </summary>
    public class Log : PLC.Control.Control.PageControlH
    {
        //Use components to hold instances of non-visual components.
        private System.ComponentModel.IContainer components = null;

        //Standard constructor, add any constructor code after calling InitializeComponent.
        public Log()
        {
            // InitializeComponent sets PageCount to 7, and MainControl.Init places one view on
            // each of Page1 to Page7 of log1, so both must change together.
            this.InitializeComponent();
        }

        //Override of Dispose to ensure components are disposed.
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required method for Designer support - do not modify the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Log));
            this.SuspendLayout();
            // 
            // Page1
            // 
            resources.ApplyResources(this.Page1, "Page1");
            this.Page1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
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
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.Name = "Log";
            this.PageCount = 7;
            this.TitleHeight = 50F;
            this.ResumeLayout(false);

        }

    }

}
