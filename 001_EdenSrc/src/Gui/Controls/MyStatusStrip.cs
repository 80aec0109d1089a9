/*
 * Builds the status bar in a fixed order, with separators between groups: firm id with a shortened
 * version, then the user's name and login, then the given RokMc text. After these come a progress
 * bar and labels for custom text, header text and a cell value. Items are named as they are added
 * so they can be found by key. Labels that change later, and the progress bar, are also exposed as
 * members. Dispose releases RokMc, CustomText and the progress bar and clears those fields.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
    public class MyStatusStrip : StatusStrip
    {
        public ToolStripStatusLabel RokMc;
        public ToolStripStatusLabel CustomText;
        public ToolStripStatusLabel CellValue;
        public ToolStripStatusLabel HeaderText;
        MyToolStripProgressBar progressBar;
        public MyToolStripProgressBar ProgressBar
        {
            get { return progressBar; }
        }
        public MyStatusStrip(String rokMc)
        {
            this.BackColor = Color.FromArgb(140, 150, 150);
            this.ForeColor = Color.Black;
            this.Font = DalvofenPar.EdenFont;
            this.Renderer = new EdenToolStripRenderer();

            string ver = LocalAppPathProvider.EdenFileVersion.Substring(0, LocalAppPathProvider.EdenFileVersion.LastIndexOf('.'));
            ver = ver.Substring(0, ver.LastIndexOf('.'));
            string stringofver = "#" + ver;
                        
            this.Items.Add(new StringBuilder(CompanyDataProvider.IdFirm + "  " + stringofver).ToString());
            // Names the item just added so that it can be looked up in Items by key.
            this.Items[this.Items.Count - 1].Name = "IdFirm";
            this.Items.Add(new ToolStripSeparator());
            // For the WPK configuration the login is prefixed with MyForm.MyOddz and a colon,
            // giving text like "Name (X:login)".
            if (Program.EdenConfig.IdFirm == "WPK")
            {
                
                this.Items.Add(new StringBuilder(UserDataProvider.UserRealName).Append(" (").Append(MyForm.MyOddz + ":" + UserDataProvider.UserLogin).Append(")").ToString());
            }
            else
            {
                this.Items.Add(new StringBuilder(UserDataProvider.UserRealName).Append(" (").Append(UserDataProvider.UserLogin).Append(")").ToString());
            }
            this.Items[this.Items.Count - 1].Name = "User";
            this.Items.Add(new ToolStripSeparator());
            this.RokMc = new ToolStripStatusLabel();
            this.RokMc.Text = rokMc;
            this.RokMc.ForeColor = Color.Blue;
            this.Items.Add(this.RokMc);
            this.Items[this.Items.Count - 1].Name = "RokMc";
            this.Items.Add(new ToolStripSeparator());

            progressBar = new MyToolStripProgressBar();
            this.Items.Add(progressBar);

            CustomText = new System.Windows.Forms.ToolStripStatusLabel();
            CustomText.Name = "CustomText";
            
            this.Items.Add(CustomText);
            this.Items.Add(new ToolStripSeparator());
            
            HeaderText = new ToolStripStatusLabel();
            HeaderText.Name = "HeaderText";

            this.Items.Add(HeaderText);
            CellValue = new ToolStripStatusLabel();
            CellValue.Name = "CellValue";
            CellValue.ForeColor = Color.Maroon;

            this.Items.Add(CellValue);
            this.Items.Add(new ToolStripSeparator());
            
            this.Name = "STATUSSTRIP";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the label and progress bar fields kept here are disposed and cleared before
                // the base strip finishes its own disposal.
                RokMc.Dispose();
                RokMc = null;
                CustomText.Dispose();
                CustomText = null;
                progressBar.Dispose();
                progressBar = null;
            }
            base.Dispose(disposing);
        }
    }
}
