using Eden.Src.Gui.Controls.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Controls
{
    partial class MyDockPanel2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                this.dockingClientPanel1 = null;
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockingClientPanel1 = new Syncfusion.Windows.Forms.Tools.DockingClientPanel();
            this.dockingManager1 = new MyDockingManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dockingManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // dockingClientPanel1
            // 
            this.dockingClientPanel1.Location = new System.Drawing.Point(100, 100);
            this.dockingClientPanel1.Name = "dockingClientPanel1";
            this.dockingClientPanel1.Size = new System.Drawing.Size(67, 97);
            this.dockingClientPanel1.TabIndex = 0;
            // 
            // dockingManager1
            // 
            this.dockingManager1.HostControl = this;
            this.Controls.Add(this.dockingClientPanel1);
            this.Name = "MyDockPanel2";
            this.Size = new System.Drawing.Size(814, 476);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.ComponentModel.ISupportInitialize)(this.dockingManager1)).EndInit();
            this.ResumeLayout(false);
        }

        DockingClientPanel dockingClientPanel1;
        MyDockingManager dockingManager1;
    }
}
