/*
 * A single-page paged control whose Page1 holds one dark panel, infoProduct, left internal so
 * other code can fill it.
 */
using System.Windows.Forms;
using PLC.Control.Control;
 
namespace PLC.MainForm.Control {
    public class ProductManger : PageControlH {
        #region components

        internal Panel infoProduct;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public ProductManger() {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the components container only on explicit disposal, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductManger));
            this.infoProduct = new System.Windows.Forms.Panel();
            this.Page1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            resources.ApplyResources(this.Page1, "Page1");
            this.Page1.Controls.Add(this.infoProduct);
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
            // infoProduct
            // 
            resources.ApplyResources(this.infoProduct, "infoProduct");
            this.infoProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.infoProduct.Name = "infoProduct";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.Name = "ProductManger";
            this.PageCount = 1;
            this.TitleHeight = 50F;
            this.Page1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
