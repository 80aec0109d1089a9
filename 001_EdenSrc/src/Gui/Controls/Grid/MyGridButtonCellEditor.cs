/*
 * Tool window for editing one grid cell's text in a multiline box, with print and print preview.
 * InitializeComment loads the text and records the target row and column. The text is written back
 * to that cell when the box loses focus or on F3. Escape hides the window and returns focus to the
 * grid.
 */
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls.Grid
{
    public class MyGridButtonCellEditor : Form
    {
        private MyGridDataBoundGrid grid;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton2;
        /// <summary>
        /// Target cell for SaveValue; these are set only by InitializeComment, which must run
        /// before the box can save.
        /// </summary>
        public int RowIndex { get; private set; }
        public int ColIndex { get; private set; }

        public MyGridButtonCellEditor(MyGridDataBoundGrid grid)
        {
            InitializeComponent();
            toolStrip1.Renderer = new EdenToolStripRenderer();
            TextBox.LostFocus += TextBox1LostFocus;
            this.grid = grid;
            // Replaces the designer's resource image on the print button.
            toolStripButton1.Image = DalvofenPar.GetImage("druk2");
        }

        void TextBox1LostFocus(object sender, System.EventArgs e)
        {
            SaveValue();
        }

        internal void InitializeComment(System.Drawing.Point pt, string p, int rowIndex, int colIndex)
        {
            TextBox.Text = p;
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Size = new System.Drawing.Size(768, 512);
        }


        public string TextBoxText { get { return TextBox.Text; } }


        public TextBox TextBox { get; private set; }

        private void TextBox1KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Escape)
            {
                e.Handled = true;
                Hide();
                grid.Focus();
            }
            // F3 writes the text back to the cell before hiding; Escape does not call SaveValue
            // itself.
            if (e.KeyValue == (int)Keys.F3)
            {
                e.Handled = true;
                SaveValue();
                Hide();
                grid.Focus();
            }
        }

        /// <summary>
        /// Blank or whitespace-only text stores null; otherwise the trimmed text is stored, so "
        /// abc " becomes "abc".
        /// </summary>
        private void SaveValue()
        {
            if (string.IsNullOrEmpty(TextBox.Text.Trim()))
            {
                grid[RowIndex, ColIndex].CellValue = null;
            }
            else
            {
                grid[RowIndex, ColIndex].CellValue = TextBox.Text.Trim();
            }
        }

        private void Button1Click(object sender, System.EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// Prints the box text in 10-point Arial, and only when the print dialog returns OK.
        /// </summary>
        private void Print()
        {
            var pd = new PrintDialog();
            var doc = new MultipadPrintDocument
              {
                Text = TextBox.Text,
                Font = new System.Drawing.Font("Arial", 10f)
              };
            pd.Document = doc;
            if (pd.ShowDialog() == DialogResult.OK)
            {
                doc.Print();
            }

        }

        /// <summary>
        /// The preview uses the same text and font as Print; the using blocks release the dialog,
        /// font and document once the preview closes.
        /// </summary>
        private void ToolStripButton2Click(object sender, System.EventArgs e)
        {
            using (var ppd = new PrintPreviewDialog())
            using (var font = new System.Drawing.Font("Arial", 10f))
            using (var doc = new MultipadPrintDocument
              {
                Text = TextBox.Text,
                Font = font
              })
            {
                ppd.Document = doc;
                ppd.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The grid reference is cleared only when components is also being disposed.
            if (disposing && components != null)
            {
                grid = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MyGridButtonCellEditor));
            TextBox = new TextBox();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripButton1 = new ToolStripButton();
            toolStripButton2 = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // TextBox
            // 
            TextBox.Dock = DockStyle.Fill;
            TextBox.Location = new System.Drawing.Point(0, 25);
            TextBox.Multiline = true;
            TextBox.Name = "TextBox";
            TextBox.Size = new System.Drawing.Size(292, 241);
            TextBox.TabIndex = 0;
            TextBox.KeyDown += TextBox1KeyDown;
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton1, toolStripSeparator1, toolStripButton2 });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(292, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            toolStripButton1.Image = (System.Drawing.Image)resources.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new System.Drawing.Size(58, 22);
            toolStripButton1.Text = "Drukuj";
            toolStripButton1.Click += Button1Click;
            // 
            // toolStripButton2
            // 
            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButton2.Image = (System.Drawing.Image)resources.GetObject("toolStripButton2.Image");
            toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new System.Drawing.Size(93, 22);
            toolStripButton2.Text = "Podgląd wydruku";
            toolStripButton2.Click += ToolStripButton2Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // MyGridButtonCellEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(292, 266);
            ControlBox = false;
            Controls.Add(TextBox);
            Controls.Add(toolStrip1);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "MyGridButtonCellEditor";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "text";
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
