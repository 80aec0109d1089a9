/*
 * Lets the user build a multi-column sort order for a bound grid from two lists: the columns still
 * available on the left and the chosen sort keys on the right. The constructor fills the left
 * table from the grid's visible columns, and the right table starts empty. The arrow buttons move
 * rows between the two tables, adding or stripping a direction suffix on the display text and
 * storing the direction in the "order" column. OK hands the right table's rows, in order, to the
 * grid's controller and closes; Cancel only closes.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Grid;

#endregion

namespace Eden.Src.Gui.Controls.Grid
{
    public class GridSortChoose : Form
    {
        /// <summary>
        /// Columns still available, shown in listBox1; its default view is sorted by display text,
        /// so a column moved back lands in alphabetical place rather than at the end.
        /// </summary>
        private DataTable dt1;
        /// <summary>
        /// Chosen sort keys, shown in listBox2 with no view sort, so row order is the order the
        /// user added them and becomes the sort priority.
        /// </summary>
        private DataTable dt2;
        private MyGridDataBoundGrid grid;
        private IContainer components;
        private GradientPanel gradientPanel1;
        private ButtonAdv buttonAdv2;
        private ButtonAdv buttonAdv1;
        private ButtonAdv buttonAdv4;
        private ButtonAdv buttonAdv3;
        private ListBox listBox2;
        private ListBox listBox1;
        private ButtonAdv buttonAdv6;
        private ButtonAdv buttonAdv5;

        /// <summary>
        /// Builds only the controls; the tables and grid stay unset, so the list boxes have no
        /// data.
        /// </summary>
        public GridSortChoose()
        {
            this.InitializeComponent();
        }

        public GridSortChoose(MyGridDataBoundGrid grid)
        {
            this.InitializeComponent();
            this.dt1 = new DataTable();
            this.dt1.Columns.Add(new DataColumn("v", typeof(string)));
            this.dt1.Columns.Add(new DataColumn("k", typeof(string)));
            this.dt1.Columns.Add(new DataColumn("order", typeof(bool)));
            this.dt1.DefaultView.Sort = "k";
            this.dt2 = new DataTable();
            this.dt2.Columns.Add(new DataColumn("v", typeof(string)));
            this.dt2.Columns.Add(new DataColumn("k", typeof(string)));
            this.dt2.Columns.Add(new DataColumn("order", typeof(bool)));
            foreach (var v in grid.Panel.PanelParams.Columns)
            {
                // Only columns whose GridEdit is "G" or "E" and that the grid model does not hide
                // are offered; "v" holds the mapping name passed to sorting and "k" the text the
                // user sees.
                if (v.Value.GridEdit == "G" || v.Value.GridEdit == "E")
                {
                    if (!grid.Model.HideCols[v.Value.MappingName])
                    {
                        var dr = this.dt1.NewRow();
                        dr["v"] = v.Value.MappingName;
                        dr["k"] = v.Value.Tekst;
                        this.dt1.Rows.Add(dr);
                    }
                }
            }
            this.gradientPanel1.BackgroundColor = new BrushInfo(GradientStyle.Horizontal,
                                                                Color.LemonChiffon,
                                                                Color.Khaki);
            this.listBox1.DataSource = this.dt1;
            this.listBox1.DisplayMember = "k";
            this.listBox1.ValueMember = "v";
            this.listBox2.DataSource = this.dt2;
            this.listBox2.DisplayMember = "k";
            this.listBox2.ValueMember = "v";
            // The grid is kept only so SetSort can reach its controller.
            this.grid = grid;
        }

        private void buttonAdv2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonAdv1_Click(object sender, EventArgs e)
        {
            this.SetSort();
            this.Close();
        }

        /// <summary>
        /// Turns each dt2 row into a mapping-name/direction pair in row order; for example rows
        /// "Name (rosnąco)" then "Date (malejąco)" give [(Name, Ascending), (Date, Descending)].
        /// With no rows chosen the controller is not called and the grid's current sort is left as
        /// it is.
        /// </summary>
        private void SetSort()
        {
            var sds = new List<KeyValuePair<string, ListSortDirection>>();
            foreach (DataRow dr in this.dt2.Rows)
            {
                // The cast is sound because every row added to dt2 gets "order" set to true or
                // false.
                ListSortDirection LSD = ((bool)dr["order"]) ? ListSortDirection.Ascending : ListSortDirection.Descending;
                sds.Add(new KeyValuePair<string, ListSortDirection>(dr["v"].ToString(), LSD));
            }
            if (sds.Any())
            {
                this.grid.Panel.ControlPanelController.SortColumn(sds);
            }
        }

        private void buttonAdv3_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listBox1.SelectedIndex != -1)
                {
                    // The list box is bound to the table, so its items are DataRowView objects
                    // wrapping dt1 rows.
                    var dr = ((DataRowView) this.listBox1.SelectedItem).Row;
                    var _dr = this.dt2.NewRow();
                    _dr[0] = dr[0];
                    // The suffix is only for display; SetSort reads direction from "order", and
                    // moving the row back strips the suffix again.
                    _dr[1] = dr[1] + " (rosnąco)";
                    _dr[2] = true;
                    this.dt2.Rows.Add(_dr);
                    // The row is copied into dt2 before being removed from dt1, so a column is in
                    // exactly one list at a time; AcceptChanges commits the added rows.
                    this.dt1.Rows.Remove(dr);
                    this.dt1.AcceptChanges();
                    this.dt2.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd", ex, true);
            }
        }

        private void buttonAdv4_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listBox1.SelectedIndex != -1)
                {
                    var dr = ((DataRowView)this.listBox1.SelectedItem).Row;
                    var _dr = this.dt2.NewRow();
                    _dr[0] = dr[0];
                    _dr[1] = dr[1] + " (malejąco)";
                    _dr[2] = false;
                    this.dt2.Rows.Add(_dr);
                    this.dt1.Rows.Remove(dr);
                    this.dt1.AcceptChanges();
                    this.dt2.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd", ex, true);
            }
        }

        private void buttonAdv5_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listBox2.SelectedIndex != -1)
                {
                    var dr = ((DataRowView)this.listBox2.SelectedItem).Row;
                    var _dr = this.dt1.NewRow();
                    _dr[0] = dr[0];
                    // Both suffixes are stripped to restore the original text; "order" is left
                    // empty because dt1 never reads it.
                    _dr[1] = dr[1].ToString().Replace(" (malejąco)", "").Replace(" (rosnąco)", "");
                    this.dt1.Rows.Add(_dr);
                    this.dt2.Rows.Remove(dr);
                    this.dt1.AcceptChanges();
                    this.dt2.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd", ex, true);
            }
        }

        private void buttonAdv6_Click(object sender, EventArgs e)
        {
            try
            {
                // Layout is suspended around the bulk move and resumed in finally, even if a copy
                // throws.
                this.listBox1.SuspendLayout();
                this.listBox2.SuspendLayout();
                foreach (DataRow dr in this.dt2.Rows)
                {
                    var _dr = this.dt1.NewRow();
                    _dr[0] = dr[0];
                    _dr[1] = dr[1].ToString().Replace(" (malejąco)", "").Replace(" (rosnąco)", "");
                    this.dt1.Rows.Add(_dr);
                }
                // dt2 is cleared only after the loop, since removing rows while enumerating its
                // Rows would throw.
                this.dt2.Rows.Clear();
                this.dt1.AcceptChanges();
                this.dt2.AcceptChanges();
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd", ex, true);
            }
            finally
            {
                this.listBox1.ResumeLayout();
                this.listBox2.ResumeLayout();
            }
        }

        /// <summary>
        /// Besides the designer components, releases both tables and drops the grid reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                this.dt1.Dispose();
                this.dt2.Dispose();
                this.grid = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the two 225-pixel lists sit on either side, with the four move buttons
        /// stacked between them and OK/Cancel underneath.
        /// </summary>
        private void InitializeComponent()
        {
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.buttonAdv6 = new Syncfusion.Windows.Forms.ButtonAdv();
            this.buttonAdv5 = new Syncfusion.Windows.Forms.ButtonAdv();
            this.buttonAdv4 = new Syncfusion.Windows.Forms.ButtonAdv();
            this.buttonAdv3 = new Syncfusion.Windows.Forms.ButtonAdv();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.buttonAdv2 = new Syncfusion.Windows.Forms.ButtonAdv();
            this.buttonAdv1 = new Syncfusion.Windows.Forms.ButtonAdv();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BorderColor = System.Drawing.Color.Black;
            this.gradientPanel1.Controls.Add(this.buttonAdv6);
            this.gradientPanel1.Controls.Add(this.buttonAdv5);
            this.gradientPanel1.Controls.Add(this.buttonAdv4);
            this.gradientPanel1.Controls.Add(this.buttonAdv3);
            this.gradientPanel1.Controls.Add(this.listBox2);
            this.gradientPanel1.Controls.Add(this.listBox1);
            this.gradientPanel1.Controls.Add(this.buttonAdv2);
            this.gradientPanel1.Controls.Add(this.buttonAdv1);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(585, 247);
            this.gradientPanel1.TabIndex = 0;
            // 
            // buttonAdv6
            // 
            this.buttonAdv6.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.buttonAdv6.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.FlatThin;
            this.buttonAdv6.ComboEditBackColor = System.Drawing.Color.Empty;
            this.buttonAdv6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdv6.IsMouseDown = false;
            this.buttonAdv6.Location = new System.Drawing.Point(241, 123);
            this.buttonAdv6.Name = "buttonAdv6";
            this.buttonAdv6.Size = new System.Drawing.Size(99, 23);
            this.buttonAdv6.TabIndex = 8;
            this.buttonAdv6.Text = "<<";
            this.buttonAdv6.UseVisualStyle = true;
            this.buttonAdv6.UseVisualStyleBackColor = true;
            this.buttonAdv6.Click += new System.EventHandler(this.buttonAdv6_Click);
            // 
            // buttonAdv5
            // 
            this.buttonAdv5.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.buttonAdv5.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.FlatThin;
            this.buttonAdv5.ComboEditBackColor = System.Drawing.Color.Empty;
            this.buttonAdv5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdv5.IsMouseDown = false;
            this.buttonAdv5.Location = new System.Drawing.Point(241, 94);
            this.buttonAdv5.Name = "buttonAdv5";
            this.buttonAdv5.Size = new System.Drawing.Size(99, 23);
            this.buttonAdv5.TabIndex = 7;
            this.buttonAdv5.Text = "<";
            this.buttonAdv5.UseVisualStyle = true;
            this.buttonAdv5.UseVisualStyleBackColor = true;
            this.buttonAdv5.Click += new System.EventHandler(this.buttonAdv5_Click);
            // 
            // buttonAdv4
            // 
            this.buttonAdv4.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.buttonAdv4.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.FlatThin;
            this.buttonAdv4.ComboEditBackColor = System.Drawing.Color.Empty;
            this.buttonAdv4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdv4.IsMouseDown = false;
            this.buttonAdv4.Location = new System.Drawing.Point(241, 65);
            this.buttonAdv4.Name = "buttonAdv4";
            this.buttonAdv4.Size = new System.Drawing.Size(99, 23);
            this.buttonAdv4.TabIndex = 6;
            this.buttonAdv4.Text = "> malejąco";
            this.buttonAdv4.UseVisualStyle = true;
            this.buttonAdv4.UseVisualStyleBackColor = true;
            this.buttonAdv4.Click += new System.EventHandler(this.buttonAdv4_Click);
            // 
            // buttonAdv3
            // 
            this.buttonAdv3.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.buttonAdv3.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.FlatThin;
            this.buttonAdv3.ComboEditBackColor = System.Drawing.Color.Empty;
            this.buttonAdv3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdv3.IsMouseDown = false;
            this.buttonAdv3.Location = new System.Drawing.Point(241, 36);
            this.buttonAdv3.Name = "buttonAdv3";
            this.buttonAdv3.Size = new System.Drawing.Size(99, 23);
            this.buttonAdv3.TabIndex = 5;
            this.buttonAdv3.Text = "> rosnąco";
            this.buttonAdv3.UseVisualStyle = true;
            this.buttonAdv3.UseVisualStyleBackColor = true;
            this.buttonAdv3.Click += new System.EventHandler(this.buttonAdv3_Click);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.HorizontalScrollbar = true;
            this.listBox2.Location = new System.Drawing.Point(346, 10);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(225, 186);
            this.listBox2.TabIndex = 4;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(10, 10);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(225, 186);
            this.listBox1.TabIndex = 3;
            // 
            // buttonAdv2
            // 
            this.buttonAdv2.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.buttonAdv2.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.FlatThin;
            this.buttonAdv2.ComboEditBackColor = System.Drawing.Color.Empty;
            this.buttonAdv2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdv2.IsMouseDown = false;
            this.buttonAdv2.Location = new System.Drawing.Point(346, 212);
            this.buttonAdv2.Name = "buttonAdv2";
            this.buttonAdv2.Size = new System.Drawing.Size(85, 23);
            this.buttonAdv2.TabIndex = 2;
            this.buttonAdv2.Text = "Anuluj";
            this.buttonAdv2.UseVisualStyle = true;
            this.buttonAdv2.UseVisualStyleBackColor = true;
            this.buttonAdv2.Click += new System.EventHandler(this.buttonAdv2_Click);
            // 
            // buttonAdv1
            // 
            this.buttonAdv1.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.buttonAdv1.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.FlatThin;
            this.buttonAdv1.ComboEditBackColor = System.Drawing.Color.Empty;
            this.buttonAdv1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdv1.IsMouseDown = false;
            this.buttonAdv1.Location = new System.Drawing.Point(150, 212);
            this.buttonAdv1.Name = "buttonAdv1";
            this.buttonAdv1.Size = new System.Drawing.Size(85, 23);
            this.buttonAdv1.TabIndex = 1;
            this.buttonAdv1.Text = "OK";
            this.buttonAdv1.UseVisualStyle = true;
            this.buttonAdv1.UseVisualStyleBackColor = true;
            this.buttonAdv1.Click += new System.EventHandler(this.buttonAdv1_Click);
            // 
            // GridSortChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 247);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GridSortChoose";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wybierz warunki sortowania";
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
