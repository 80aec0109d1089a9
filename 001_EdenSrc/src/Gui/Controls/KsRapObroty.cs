/*
 * Shows a small tool window with balance figures for the current row of a report grid passed in by
 * the caller: an opening balance, summed incomes, summed expenses and the resulting closing
 * balance. The grid-taking constructor computes the figures at once from the grid's current cell.
 * After that, Up and Down keys pressed in any text box or on the button move that grid's current
 * row and recompute, so the window and the grid share the same current-row state. Escape or the
 * button closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls
{
    public class KsRapObroty : System.Windows.Forms.Form
    {
        /// <summary>
        /// Grid owned by the caller; its current cell and its panel's data drive every calculation
        /// here, and it is null when the parameterless constructor is used.
        /// </summary>
        private MyGridDataBoundGrid grid;
        private System.ComponentModel.IContainer components;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Syncfusion.Windows.Forms.Tools.CurrencyTextBox currencyTextBox4;
        private Syncfusion.Windows.Forms.Tools.CurrencyTextBox currencyTextBox3;
        private Syncfusion.Windows.Forms.Tools.CurrencyTextBox currencyTextBox2;
        private Syncfusion.Windows.Forms.Tools.CurrencyTextBox currencyTextBox1;
        private MoveUpDownButton buttonAdv1;

        /// <summary>
        /// Leaves the grid unset, so no figures are computed and the text boxes keep their designer
        /// values.
        /// </summary>
        public KsRapObroty()
        {
            this.InitializeComponent();
        }

        public KsRapObroty(MyGridDataBoundGrid grid)
        {
            this.InitializeComponent();
            this.grid = grid;

            // The gradient is applied here rather than in InitializeComponent, so only the
            // grid-bound window gets it.
            this.gradientPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, Color.LemonChiffon, Color.Khaki);
            this.CalculateSaldo();
        }

        /// <summary>
        /// Fills the four text boxes. The opening balance comes from the previous grid row's
        /// "kwota", or from the database for row 1. Incomes and expenses are summed over rows 1
        /// through the current row. The closing balance is opening plus incomes minus expenses. Any
        /// exception is reported and the boxes still receive whatever was accumulated, with
        /// unfilled parts left at zero.
        /// </summary>
        private void CalculateSaldo()
        {
            decimal saldoPrev = new decimal();
            decimal przychod = new decimal();
            decimal rozchod = new decimal();

            try
            {
                if (this.grid != null)
                {
                    MyControlPanel controlPanel = this.grid.Panel.SpecMasterPanel;
                    object saldoPrevO = decimal.Zero;
                    int rowIndex = controlPanel.GridRowIndex;
                    // Grid row indices are mapped through the binder to record positions before
                    // reading values, because display rows and record positions can differ.
                    if (rowIndex > 1)
                    {
                        int i = rowIndex - 1;
                        int recordRowNo = controlPanel.Grid.Binder.RowIndexToPosition(i);
                        saldoPrevO = controlPanel.ControlPanelController.GetCellValue(recordRowNo, "kwota");
                    }
                    else
                    {
                        // For the first row there is no earlier grid row, so the previous balance
                        // is looked up in the table matching the panel name; other panel names
                        // leave sql empty and the balance stays zero.
                        string sql = String.Empty;
                        object idValue = null;
                        int recordRowNo = controlPanel.Grid.Binder.RowIndexToPosition(rowIndex);
                        string rok = controlPanel.ControlPanelController.GetCellValue(recordRowNo, "rok").ToString();
                        // The month is padded to two digits so the concatenated period compares
                        // correctly as text. For example, month 9 becomes "09", so year+"09" sorts
                        // before year+"10"; unpadded "9" would sort after "10".
                        string mc = controlPanel.ControlPanelController.GetCellValue(recordRowNo, "mc").ToString().PadLeft(2, '0');
                        if (this.grid.Panel.Name == "KR04RAP")
                        {
                            object id_sl_kasa = controlPanel.ControlPanelController.GetCellValue(recordRowNo, "id_sl_kasa");
                            sql = "select kwota from ks_kasa where ";
                            sql += "id_sl_kasa = @id and ";
                            sql += "rok || lpad(mc::int::text,2,'0'::text) = ";
                            // Picks the latest period strictly before the current one for the same
                            // cash desk, then takes the row with the highest nr_rap within that
                            // period.
                            sql += "(select max(rok || lpad(mc::int::text,2,'0'::text)) from ks_kasa where id_sl_kasa = @id and rok || lpad(mc::int::text,2,'0'::text) < @okres) ";
                            sql += "order by nr_rap desc limit 1 ";
                            idValue = id_sl_kasa;
                        }
                        if (this.grid.Panel.Name == "KR05RAP")
                        {
                            object id_sl_bank = controlPanel.ControlPanelController.GetCellValue(recordRowNo, "id_sl_bank");
                            sql = "select kwota from ks_bank where ";
                            sql += "id_sl_bank = @id and ";
                            sql += "rok || lpad(mc::int::text,2,'0'::text) = ";
                            sql += "(select max(rok || lpad(mc::int::text,2,'0'::text)) from ks_bank where id_sl_bank = @id and rok || lpad(mc::int::text,2,'0'::text) < @okres) ";
                            sql += "order by nr_rap desc limit 1 ";
                            idValue = id_sl_bank;
                        }

                        if (String.IsNullOrEmpty(sql) == false)
                        {
                            IDbCommand com = DbFactory.GetCommand(sql);
                            IDbDataParameter idParam = com.CreateParameter();
                            idParam.ParameterName = "@id";
                            // A missing id is sent as DBNull rather than null, since a null
                            // parameter value is not a valid database value.
                            idParam.Value = idValue ?? DBNull.Value;
                            com.Parameters.Add(idParam);
                            IDbDataParameter okresParam = com.CreateParameter();
                            okresParam.ParameterName = "@okres";
                            okresParam.Value = rok + mc;
                            com.Parameters.Add(okresParam);
                            try
                            {
                                object saldoPrevOF = com.ExecuteScalar();
                                // ExecuteScalar returns null when no earlier report exists, in
                                // which case the balance stays zero.
                                if (saldoPrevOF != null) saldoPrevO = (decimal)saldoPrevOF;
                            }
                            catch (Exception ex)
                            {
                                Messages.ShowError(ex.Message + "\n" + ex.StackTrace, "Błąd", true);
                            }
                            finally
                            {
                                com.Dispose();
                            }
                        }
                    }
                    
                    if (saldoPrevO is decimal)
                    {
                        saldoPrev = (decimal)saldoPrevO;
                    }

                    // Walks from the current row back to row 1, so totals are cumulative up to and
                    // including the selected row. For example, with rows BP 100, KW 30 and KP 20
                    // and the cursor on row 3, incomes are 120 and expenses 30.
                    for (int i = this.grid.CurrentCell.RowIndex; i > 0; i--)
                    {
                        string id_sl_sd = this.grid.Panel.GetCellText(i, "id_sl_sd").ToUpper().Trim();
                        int recordRowNo = this.grid.Panel.Grid.Binder.RowIndexToPosition(i);
                        // The code is upper-cased and trimmed, so "bp " also counts as income;
                        // every other code, including an empty one, counts as an expense.
                        if (id_sl_sd == "BP" || id_sl_sd == "KP")
                        {
                            przychod += (decimal)this.grid.Panel.ControlPanelController.GetCellValue(recordRowNo, "kwota");
                        }
                        else
                        {
                            rozchod += (decimal)this.grid.Panel.ControlPanelController.GetCellValue(recordRowNo, "kwota");
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message + "\n" + ex.StackTrace, "Błąd", true);
            }

            this.currencyTextBox1.DecimalValue = saldoPrev;
            this.currencyTextBox2.DecimalValue = przychod;
            this.currencyTextBox3.DecimalValue = rozchod;
            this.currencyTextBox4.DecimalValue = saldoPrev + przychod - rozchod;
        }

        /// <summary>
        /// Up and Down move the grid's current row within 1..RecordCount and recompute. The key is
        /// marked handled even at the boundary, so the text box does not act on it.
        /// </summary>
        private void currencyTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Escape)
            {
                this.Close();
                e.Handled = true;
            }

            if (e.KeyValue == (int)Keys.Up)
            {
                if (this.grid.CurrentCell.RowIndex > 1)
                {
                    this.grid.CurrentCell.MoveTo(GridRangeInfo.Row(this.grid.CurrentCell.RowIndex - 1));
                    this.CalculateSaldo();
                }
                e.Handled = true;
            }

            if (e.KeyValue == (int)Keys.Down)
            {
                if (this.grid.CurrentCell.RowIndex < this.grid.Binder.RecordCount)
                {
                    this.grid.CurrentCell.MoveTo(GridRangeInfo.Row(this.grid.CurrentCell.RowIndex + 1));
                    this.CalculateSaldo();
                }
                e.Handled = true;
            }
        }

        private void buttonAdv1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same handling as the text boxes, reached because MoveUpDownButton forwards arrow keys to
        /// OnKeyDown.
        /// </summary>
        private void buttonAdv1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Escape)
            {
                this.Close();
                e.Handled = true;
            }

            if (e.KeyValue == (int)Keys.Up)
            {
                if (this.grid.CurrentCell.RowIndex > 1)
                {
                    this.grid.CurrentCell.MoveTo(GridRangeInfo.Row(this.grid.CurrentCell.RowIndex - 1));
                    this.CalculateSaldo();
                }
                e.Handled = true;
            }

            if (e.KeyValue == (int)Keys.Down)
            {
                if (this.grid.CurrentCell.RowIndex < this.grid.Binder.RecordCount)
                {
                    this.grid.CurrentCell.MoveTo(GridRangeInfo.Row(this.grid.CurrentCell.RowIndex + 1));
                    this.CalculateSaldo();
                }
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Drops the reference to the caller's grid so this form does not keep it
                // reachable; the grid itself is not disposed here.
                this.grid = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. buttonAdv1 is both AcceptButton and CancelButton, so Enter
        /// and Escape close the window even when the key handlers do not see them.
        /// </summary>
        private void InitializeComponent()
        {
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.buttonAdv1 = new KsRapObroty.MoveUpDownButton();
            this.currencyTextBox4 = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox();
            this.currencyTextBox3 = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox();
            this.currencyTextBox2 = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox();
            this.currencyTextBox1 = new Syncfusion.Windows.Forms.Tools.CurrencyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTextBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTextBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.gradientPanel1.BorderColor = System.Drawing.Color.Black;
            this.gradientPanel1.BorderSingle = System.Windows.Forms.ButtonBorderStyle.None;
            this.gradientPanel1.Controls.Add(this.buttonAdv1);
            this.gradientPanel1.Controls.Add(this.currencyTextBox4);
            this.gradientPanel1.Controls.Add(this.currencyTextBox3);
            this.gradientPanel1.Controls.Add(this.currencyTextBox2);
            this.gradientPanel1.Controls.Add(this.currencyTextBox1);
            this.gradientPanel1.Controls.Add(this.label4);
            this.gradientPanel1.Controls.Add(this.label3);
            this.gradientPanel1.Controls.Add(this.label2);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(263, 143);
            this.gradientPanel1.TabIndex = 0;

            // 
            // buttonAdv1
            // 
            this.buttonAdv1.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.buttonAdv1.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.RoundedCorners;
            this.buttonAdv1.ComboEditBackColor = System.Drawing.Color.Empty;
            this.buttonAdv1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAdv1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdv1.IsMouseDown = false;
            this.buttonAdv1.Location = new System.Drawing.Point(153, 114);
            this.buttonAdv1.Name = "buttonAdv1";
            this.buttonAdv1.Size = new System.Drawing.Size(100, 23);
            this.buttonAdv1.TabIndex = 0;
            this.buttonAdv1.Text = "OK";
            this.buttonAdv1.UseVisualStyle = true;
            this.buttonAdv1.UseVisualStyleBackColor = true;
            this.buttonAdv1.Click += new System.EventHandler(this.buttonAdv1_Click);
            this.buttonAdv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonAdv1_KeyDown);
            // 
            // currencyTextBox4
            // 
            this.currencyTextBox4.CurrencySymbol = "zł";
            this.currencyTextBox4.DecimalValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.currencyTextBox4.Location = new System.Drawing.Point(153, 88);
            this.currencyTextBox4.Name = "currencyTextBox4";
            this.currencyTextBox4.NegativeInputPendingOnSelectAll = false;
            this.currencyTextBox4.NullString = "0";
            this.currencyTextBox4.Size = new System.Drawing.Size(100, 20);
            this.currencyTextBox4.TabIndex = 7;
            this.currencyTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.currencyTextBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.currencyTextBox_KeyDown);
            // 
            // currencyTextBox3
            // 
            this.currencyTextBox3.CurrencySymbol = "zł";
            this.currencyTextBox3.DecimalValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.currencyTextBox3.Location = new System.Drawing.Point(153, 62);
            this.currencyTextBox3.Name = "currencyTextBox3";
            this.currencyTextBox3.NegativeInputPendingOnSelectAll = false;
            this.currencyTextBox3.NullString = "0";
            this.currencyTextBox3.Size = new System.Drawing.Size(100, 20);
            this.currencyTextBox3.TabIndex = 6;
            this.currencyTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.currencyTextBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.currencyTextBox_KeyDown);
            // 
            // currencyTextBox2
            // 
            this.currencyTextBox2.CurrencySymbol = "zł";
            this.currencyTextBox2.DecimalValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.currencyTextBox2.Location = new System.Drawing.Point(153, 36);
            this.currencyTextBox2.Name = "currencyTextBox2";
            this.currencyTextBox2.NegativeInputPendingOnSelectAll = false;
            this.currencyTextBox2.NullString = "0";
            this.currencyTextBox2.Size = new System.Drawing.Size(100, 20);
            this.currencyTextBox2.TabIndex = 5;
            this.currencyTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.currencyTextBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.currencyTextBox_KeyDown);
            // 
            // currencyTextBox1
            // 
            this.currencyTextBox1.CurrencySymbol = "zł";
            this.currencyTextBox1.DecimalValue = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.currencyTextBox1.Location = new System.Drawing.Point(153, 10);
            this.currencyTextBox1.Name = "currencyTextBox1";
            this.currencyTextBox1.NegativeInputPendingOnSelectAll = false;
            this.currencyTextBox1.NullString = "0";
            this.currencyTextBox1.Size = new System.Drawing.Size(100, 20);
            this.currencyTextBox1.TabIndex = 4;
            this.currencyTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.currencyTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.currencyTextBox_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(10, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Saldo końcowe";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(10, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Rozchody";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(10, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Przychody";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Saldo poprzedniego raportu";
            // 
            // KsRapObroty
            // 
            this.AcceptButton = this.buttonAdv1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAdv1;
            this.ClientSize = new System.Drawing.Size(263, 143);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KsRapObroty";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ESC - wyjście";
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTextBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTextBox1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Button that raises KeyDown for Up and Down. By default, arrow keys are consumed by
        /// dialog focus navigation before KeyDown fires, so ProcessCmdKey intercepts them, calls
        /// OnKeyDown directly and returns true to stop the focus moving; all other keys get the
        /// base behaviour.
        /// </summary>
        internal class MoveUpDownButton : Syncfusion.Windows.Forms.ButtonAdv
        {
            protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
            {
                if (keyData == System.Windows.Forms.Keys.Up)
                {
                    this.OnKeyDown(new System.Windows.Forms.KeyEventArgs(keyData));
                    return true;
                }
                if (keyData == System.Windows.Forms.Keys.Down)
                {
                    this.OnKeyDown(new System.Windows.Forms.KeyEventArgs(keyData));
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}
