/*
 * Drop-down grid editor for picking an account value. FillData asks the database function
 * modulf1.validate_konto_select how to look up choices for the current Text, builds a SELECT from
 * the semicolon-separated answer and loads it into the hosted panel's grid. GetValuesToString
 * later joins a prefix of Text with the chosen grid value. BuildControl creates Panel, so it must
 * run before FillData, SetDefault, GetValuesToString or the filter handlers reach Panel. The two
 * text boxes in the tool strip narrow the grid rows through the panel controller's filter, and
 * ClearFilter resets them without re-entering that handler. The prefix length res0 and the column
 * name analName set by FillData are read later by GetValuesToString.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Sql;
using Eden.Src.Utils.DataSource;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls.Grid {

    public class KontoBase : DropDownBase {

        /// <summary>
        /// Set to true in the finally block, so BuildControl does its work at most once, even when
        /// building the panel failed.
        /// </summary>
        private bool built;
        /// <summary>
        /// Prefix length, as text, taken from the first field of the lookup answer. When it is
        /// empty, GetValuesToString returns Text unchanged.
        /// </summary>
        private string res0;

        private readonly Eden.Src.Gui.Controls.ToolStrip.MyToolStripDelayTextBox kontoTextBox = new Eden.Src.Gui.Controls.ToolStrip.MyToolStripDelayTextBox();
        private readonly Eden.Src.Gui.Controls.ToolStrip.MyToolStripDelayTextBox opisTextBox = new Eden.Src.Gui.Controls.ToolStrip.MyToolStripDelayTextBox();

        /// <summary>
        /// Column name from the third field of the lookup answer. When it is anything but "konto",
        /// the selected value is also saved into the form view under ":" plus this name.
        /// </summary>
        private String analName = string.Empty;

        private String analValue = string.Empty;

        public MyControlPanel Panel { get; set; }

        public GridControlBase GridMaster { get; set; }

        /// <summary>
        /// These items are appended after the designer's two buttons, so the strip reads: Wstaw,
        /// Zamknij, separator, then label and box twice. Both boxes share one handler, which reads
        /// both texts, so editing either one filters on both.
        /// </summary>
        public KontoBase() {
            this.InitializeComponent();
            this.toolStrip1.Renderer = new EdenToolStripRenderer();

            this.toolStrip1.Items.Add(new System.Windows.Forms.ToolStripSeparator());

            this.toolStrip1.Items.Add(new System.Windows.Forms.ToolStripLabel("Konto"));
            this.toolStrip1.Items.Add(this.kontoTextBox);
            this.toolStrip1.Items.Add(new System.Windows.Forms.ToolStripLabel("Opis"));
            this.toolStrip1.Items.Add(this.opisTextBox);

            this.kontoTextBox.TextChangedWaitForDelay += new System.EventHandler(this.KontoTextBoxTextChanged);
            this.opisTextBox.TextChangedWaitForDelay += new System.EventHandler(this.KontoTextBoxTextChanged);

            this.toolStripContainer1.Dock = DockStyle.Fill;
            this.built = false;

            this.toolStripButton1.Click += new EventHandler(buttonOK_Click);
            this.toolStripButton2.Click += new EventHandler(buttonCancel_Click);
        }

        /// <summary>
        /// Builds the row predicate from both boxes. Only konto "20" gives a contains-match on
        /// column konto; only opis gives one on opis; both give a composite of the two. When both
        /// are empty, the empty predicate shows every row.
        /// </summary>
        private void KontoTextBoxTextChanged(object sender, EventArgs e) {
            if (!this.clearingFilter) {
                var kontoText = this.kontoTextBox.Text.Trim();
                var opisText = this.opisTextBox.Text.Trim();
                IGridDataSourceRowPredicate p = null;
                if (kontoText.Length > 0 || opisText.Length > 0) {
                    if (kontoText.Length == 0) {
                        p = new ContainsGridDataSourceRowPredicate("opis", opisText);
                    }
                    if (opisText.Length == 0) {
                        p = new ContainsGridDataSourceRowPredicate("konto", kontoText);
                    }
                    if (kontoText.Length > 0 && opisText.Length > 0) {
                        p = new CompositeGridDataSourceRowPredicate(new IGridDataSourceRowPredicate[]  {
                                new ContainsGridDataSourceRowPredicate("opis", opisText),
                                new ContainsGridDataSourceRowPredicate("konto", kontoText)});
                    }
                    // Needs Panel, which exists only after BuildControl succeeded.
                    this.Panel.ControlPanelController.SetFilter(p);
                } else {
                    this.Panel.ControlPanelController.SetFilter(EmptyGridDataSourceRowPredicate.Instance);
                }
            }
        }

        /// <summary>
        /// Builds the GKONTO panel into a hidden temporary MyPanel parented to the grid's form,
        /// then moves the result into this control's content area. The temporary is detached and
        /// disposed only after that move, so the grid panel is not disposed along with it.
        /// </summary>
        public void BuildControl() {
            if (!this.built) {
                try {
                    var p = new MyPanel() {
                        Visible = false,
                        Parent = ((IMyEdenGrid)this.GridMaster).MyForm
                    };

                    DalvofenBuilder.GetInstance.BuildDalvofen(((IMyEdenGrid)this.GridMaster).MyForm, "GKONTO", p);

                    this.Panel = (MyControlPanel)p.Controls["GKONTO"];
                    this.toolStripContainer1.ContentPanel.Controls.Add(this.Panel);
                    p.Parent = null;
                    p.Dispose();
                } catch (Exception ex) {
                    // A failure is only reported. Because built is still set in finally, there is
                    // no retry.
                    Eden.Src.Gui.Dialogs.Messages.ShowError("Blad w GKONTO", ex, true);
                } finally {
                    this.built = true;
                }
            }
        }

        /// <summary>
        /// Returns false when the lookup answer is empty, or when a preset value for idKontrPerso
        /// was found and placed in konto. In every other case it returns true, including when the
        /// form is not found or an error was shown.
        /// </summary>
        public bool FillData(long idKontrPerso, int rok, out object konto) {
            konto = null;

            MyForm m = (MyForm)((System.Windows.Forms.Control)GridMaster).FindForm();

            if (m != null) {
                int ks = (int)m.ReadView(":ksiegi", null);

                // On a form titled "Zakup", when both ZR01 values are present, they override rok
                // and ks. A value that does not parse leaves that variable at 0.
                if (m.Text == "Zakup") {
                    Object o1 = m.ReadView(":ZR01.rok", null);
                    Object o2 = m.ReadView(":ZR01.ksiegi", null);
                    if (o1 != null && o2 != null) {
                        int.TryParse(o1.ToString(), out rok);
                        int.TryParse(o2.ToString(), out ks);
                    }
                }
                // Text goes in as a parameter, while rok, SelectionStart and ks are written into
                // the SQL as int2 literals.
                IDbCommand c = DbFactory.GetCommand("select modulf1.validate_konto_select(@konto::varchar, "
                    + rok.ToString() + "::int2, " + this.SelectionStart.ToString() + "::int2,"
                    + ks.ToString() + "::int2)");
                IDbDataParameter kontoParam = c.CreateParameter();
                kontoParam.ParameterName = "konto";
                kontoParam.Value = this.Text ?? string.Empty;
                c.Parameters.Add(kontoParam);
                try {
                    // A DBNull result converts to an empty string, which clears the grid and
                    // returns false.
                    String s = c.ExecuteScalar().ToString();
                    if (string.IsNullOrEmpty(s)) {
                        this.Panel.ControlPanelController.ClearGridKontoData();
                        return false;
                    }
                    c.Parameters.Clear();
                    // Field layout: ss[0] is the prefix length, ss[1] the table, ss[2] the column
                    // shown as konto, ss[3] an optional column shown as opis, ss[4] the WHERE
                    // condition and ss[5] an optional default. An answer with fewer than six
                    // fields throws here or below, and the catch reports it.
                    string[] ss = s.Split(';');
                    this.res0 = ss[0];

                    this.analName = ss[2];

                    // Example: the answer "3;ks_plan_kont;nr;nazwa;aktywne;" with ks 2 yields
                    // "SELECT nr as konto , nazwa as opis  FROM ks_plan_kont WHERE aktywne and
                    // ksiegi= 2 ORDER BY nr".
                    c.CommandText = "SELECT " + ss[2] + " as konto ";
                    if (!string.IsNullOrEmpty(ss[3])) {
                        c.CommandText += ", " + ss[3] + " as opis ";
                    }
                    // Only ks_plan_kont gets the ksiegi restriction appended. Every other table
                    // relies on the condition in ss[4] alone.
                    if (ss[1] == "ks_plan_kont") {
                        c.CommandText += " FROM " + ss[1] + " WHERE " + ss[4] + " and ksiegi= " + ks.ToString();
                    } else {
                        c.CommandText += " FROM " + ss[1] + " WHERE " + ss[4];
                    }
                    c.CommandText += " ORDER BY " + ss[2];

                    c.CommandText = m.RegexReplace(c.CommandText);

                    // When a person id is given, the code looks up that person's code for this rok
                    // and ks. If one exists, it is returned through konto and the grid is not
                    // filled. With a prefix length, Text "201-15", ss[0] "4" and code "77" give
                    // "201-77". Text shorter than the prefix throws, and the catch reports it.
                    if (idKontrPerso > 0) {
                        switch (ss[1]) {
                            case "ks_kontr_anal":
                                // ks_kontr_anal is matched through the person's id_kontr and
                                // returns nr_kontr. The other cases match id_ka_perso against
                                // id_perso and return pride.
                                Object o1 = DbFactory.GetCommand("select nr_kontr from ks_kontr_anal where rok = " + rok.ToString() + " and ksiegi=" + ks.ToString()
                                    + " and id_kontr = ( select id_kontr from kontr_perso where id = " + idKontrPerso.ToString() + ")").ExecuteScalar();
                                if (o1 != null && o1 != System.DBNull.Value) {
                                    if (!string.IsNullOrEmpty(ss[0])) {
                                        var x = this.Text.Substring(0, int.Parse(ss[0])) + (o1 == null ? null : o1.ToString());
                                        konto = x;
                                    } else {
                                        konto = o1;
                                    }
                                    return false;
                                }
                                break;
                            case "ks_prac_anal":
                                o1 = DbFactory.GetCommand("select pride from ks_prac_anal where rok = " + rok.ToString() + " and ksiegi=" + ks.ToString()
                                    + " and id_ka_perso = ( select id_perso from kontr_perso where id = " + idKontrPerso.ToString() + ")").ExecuteScalar();
                                if (o1 != null && o1 != System.DBNull.Value) {
                                    if (!string.IsNullOrEmpty(ss[0])) {
                                        var x = this.Text.Substring(0, int.Parse(ss[0])) + (o1 == null ? null : o1.ToString());
                                        konto = x;
                                    } else {
                                        konto = o1;
                                    }
                                    return false;
                                }
                                break;

                            case "ks_nzlec_anal":
                                o1 = DbFactory.GetCommand("select pride from ks_nzlec_anal where rok = " + rok.ToString() + " and ksiegi=" + ks.ToString()
                                    + " and id_ka_perso = ( select id_perso from kontr_perso where id = " + idKontrPerso.ToString() + ")").ExecuteScalar();
                                if (o1 != null && o1 != System.DBNull.Value) {
                                    if (!string.IsNullOrEmpty(ss[0])) {
                                        var x = this.Text.Substring(0, int.Parse(ss[0])) + (o1 == null ? null : o1.ToString());
                                        konto = x;
                                    } else {
                                        konto = o1;
                                    }
                                    return false;
                                }
                                break;

                            // Table names that only contain ks_prac_anal cannot match the exact
                            // case above, so they are handled here with the same lookup.
                            default:
                            if (ss[1].Contains("ks_prac_anal")) {
                                    o1 = DbFactory.GetCommand("select pride from ks_prac_anal where rok = " + rok.ToString() + " and ksiegi=" + ks.ToString()
                                    + " and id_ka_perso = ( select id_perso from kontr_perso where id = " + idKontrPerso.ToString() + ")").ExecuteScalar();
                                    if (o1 != null && o1 != System.DBNull.Value) {
                                        if (!string.IsNullOrEmpty(ss[0])) {
                                            var x = this.Text.Substring(0, int.Parse(ss[0])) + (o1 == null ? null : o1.ToString());
                                            konto = x;
                                        } else {
                                            konto = o1;
                                        }
                                        return false;
                                    }
                                }
                                break;
                        }
                    }
                    // Reached when there is no person id or no preset code was found. The grid is
                    // filled first, because SetDefault searches the rows it just loaded.
                    this.Panel.ControlPanelController.FillGridKontoData(c.CommandText);
                    if (!string.IsNullOrEmpty(ss[5])) {
                        this.SetDefault(ss[5]);
                    }
                } catch (Exception ee) {
                    // Appends the inner exception's message when there is one.
                    if (ee.InnerException == null) {
                        Dialogs.Messages.ShowError(ee.Message, ee, true);
                    } else {
                        Dialogs.Messages.ShowError(ee.Message + "\n" + ee.InnerException.Message, ee, true);
                    }
                }
            }
            // Set on every path that reaches the end, including a missing form and a caught error.
            this.changed = true;
            return true;
        }

        /// <summary>
        /// Walks the current view rows in order, counting their position, and moves the current
        /// cell to column 1 of the first row whose konto starts with the trimmed value. For " 20"
        /// and rows "10", "201", "20", it stops at position 1. If nothing matches, the current cell
        /// stays where it is.
        /// </summary>
        private void SetDefault(String value) {
            String s = value.Trim();
            int n = 0;
            foreach (IGridDataSourceRowView r in this.Panel.ControlPanelController.GetCurrentViewRows()) {
                if (r.GetValue("konto").ToString().StartsWith(s)) {
                    // The view position is translated by the binder because grid row indexes
                    // differ from data positions.
                    int rou = this.Panel.Grid.Binder.PositionToRowIndex(n);

                    ((GridControlBase)this.Panel.Grid).CurrentCell.MoveTo(rou, 1);
                    return;
                }
                n++;
            }
        }

        public override void SetValuesFromString(String s) {
            this.Text = s;
        }

        /// <summary>
        /// With res0 "4", Text "201-15" and the selected cell "33", this returns "201-33". res0
        /// keeps the value from the last FillData that received a non-empty answer.
        /// </summary>
        public override string GetValuesToString() {
            if (!string.IsNullOrEmpty(this.res0)) {

                MyForm m = (MyForm)((System.Windows.Forms.Control)GridMaster).FindForm();

                // Before composing the result, the selected konto is written to the form view
                // under the analytic column's name, unless that column is konto itself.
                if (m != null && !string.IsNullOrEmpty(this.analName) && this.analName != "konto") {
                    this.analValue = this.Panel.ControlPanelController.GetCellValue("konto") == null
                        ? null : this.Panel.ControlPanelController.GetCellValue("konto").ToString();
                    m.SaveView(":" + this.analName, this.analValue);
                }
                return this.Text.Substring(0, int.Parse(this.res0)) + (this.Panel.ControlPanelController.GetCellValue("konto") == null
                    ? null : this.Panel.ControlPanelController.GetCellValue("konto").ToString());
            }
            return this.Text;
        }

        public String Text { get; set; }
        public int Rok { get; set; }
        public int SelectionStart { get; set; }

        /// <summary>
        /// Runs the same handler as the Wstaw button, with that button as sender, so callers can
        /// confirm without a click.
        /// </summary>
        public void OkClick() {
            this.buttonOK_Click(this.toolStripButton1, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the Zamknij button's handler, with that button as sender.
        /// </summary>
        public void CancelClick() {
            this.buttonCancel_Click(this.toolStripButton2, EventArgs.Empty);
        }

        /// <summary>
        /// Designer layout: a container that fills the control and a top strip with two text-only
        /// buttons. The constructor adds the filter items after these.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KontoBase));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // toolStripContainer1
            // toolStripContainer1.ContentPanel
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(478, 323);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(478, 323);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // toolStripContainer1.TopToolStripPanel
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // toolStrip1
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(103, 25);
            this.toolStrip1.TabIndex = 0;
            // toolStripButton1
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(44, 22);
            this.toolStripButton1.Text = "Wstaw";
            // toolStripButton2
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(47, 22);
            this.toolStripButton2.Text = "Zamknij";
            // KontoBase
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "KontoBase";
            this.Size = new System.Drawing.Size(478, 331);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// True only while ClearFilter empties the boxes, so the text handler does not issue its
        /// own SetFilter in between.
        /// </summary>
        private bool clearingFilter;

        /// <summary>
        /// Empties both boxes and applies the empty predicate once. Needs Panel to exist.
        /// </summary>
        internal void ClearFilter() {
            this.clearingFilter = true;
            this.kontoTextBox.Text = string.Empty;
            this.opisTextBox.Text = string.Empty;
            this.Panel.ControlPanelController.SetFilter(EmptyGridDataSourceRowPredicate.Instance);
            this.clearingFilter = false;
        }

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;

        /// <summary>
        /// Unhooks every handler the constructor attached and drops the Panel and GridMaster
        /// references before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.kontoTextBox.TextChangedWaitForDelay -= new System.EventHandler(this.KontoTextBoxTextChanged);
                this.opisTextBox.TextChangedWaitForDelay -= new System.EventHandler(this.KontoTextBoxTextChanged);
                this.toolStripButton1.Click -= new EventHandler(buttonOK_Click);
                this.toolStripButton2.Click -= new EventHandler(buttonCancel_Click);
                this.Panel = null;
                this.GridMaster = null;
            }
            base.Dispose(disposing);
        }
    }
}
