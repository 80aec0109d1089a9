/*
 * A month-picker combo box that lists a module's calendar periods and records the chosen one in
 * the owning form's shared view store. The constructor copies the current year, month and ledger
 * values under keys suffixed with interPost and builds the item list from listRKM, starting at the
 * period returned by rmKal_next. Each item value has the form
 * "calendarYear:ledger:calendarMonth:mode". Selecting an item asks the database to turn it into
 * the module's year and month and saves all of them; pickers named rm_a and rm_b then keep their
 * order in step. Items and the closed control's border and button are painted by this class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using System.Drawing.Drawing2D;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
    public sealed class MyComboBoxMc : ComboBox
    {
        /// <summary>
        /// Rows carry column v (the value string) and k (the display text); DrawItem reads rows by
        /// index straight from this table, so it must remain the table bound as DataSource.
        /// </summary>
        DataTable dt;
        #region private
        /// <summary>
        /// Indexed by month number; SetItem_ksiegi reads only entries 1 to 12.
        /// </summary>
        private readonly string[] mcSlownie = new[] { "zero", "styczeń", "luty", "marzec", "kwiecień", "maj", "czerwiec", "lipiec", "sierpień", "wrzesień", "pażdziernik", "listopad", "grudzień", "trzynasty", "czternasty", "piętnasty" };
        /// <summary>
        /// Each int[] is one calendar row: SetItem_ksiegi uses index 0 as the calendar year, 1 as
        /// the month (values above 100 or below -100 get their own labels), 2 as the year compared
        /// with rok_start and rok_obr, 5 as a flag compared with 1, and 6 as the ledger set.
        /// </summary>
        private readonly List<int[]> listRKM;
        /// <summary>
        /// Suffix added to every view key this instance writes, so pickers "a" and "b" keep
        /// separate values; when empty, the selection also updates the status strip and
        /// iksys.users_mc.
        /// </summary>
        private readonly string interPost = "";
        private readonly int ksiegi_start;
        private readonly int ksiegiM;
        /// <summary>
        /// The constructor sets this to 50 or 51, so for instances it builds DrawItem always takes
        /// the mode-colouring branch.
        /// </summary>
        private int i_mc_edycja = 1;
        private int rok_start = 2000;

        /// <summary>
        /// With mcKalM and ksiegiM this marks one period; its row gets mode 2 or 3 and becomes the
        /// default selection.
        /// </summary>
        private readonly int rokKalM = 1;
        private readonly int mcKalM = 1;
        /// <summary>
        /// The value to select on the next visibility change; it is cleared once SelectedValue
        /// holds it.
        /// </summary>
        private object defaultCB;
        private readonly string modul;
        /// <summary>
        /// True only for varView 0; PaintFlatControlBorder then keeps the control centred in its
        /// parent.
        /// </summary>
        private readonly bool centredView;

        private readonly Color backcolorNormal = Color.FromArgb(224, 222, 216);
        Color backcolorSelect = Color.DarkGreen;

        Pen penNormal = new Pen(Color.FromArgb(224, 222, 216), 2);
        Pen penSelect = new Pen(Color.DarkGreen, 2);

        SolidBrush brush_fontNormal = new SolidBrush(Color.DarkBlue);
        SolidBrush brush_fontSelect = new SolidBrush(Color.Green);
        SolidBrush brush_fontArchiw = new SolidBrush(Color.Black);
        /// <summary>
        /// Picked for each item in MyComboBoxMcDrawItem from the item's mode digit.
        /// </summary>
        SolidBrush brush_font;

        Font fontButton_l = new Font("Wingdings", 22);
        Font fontButton_6 = new Font("Webdings", 12);
        SolidBrush enterBrush = new SolidBrush(Color.Green);
        SolidBrush selectBrush = new SolidBrush(Color.OrangeRed);
        SolidBrush pressedBrush = new SolidBrush(Color.Pink);
        SolidBrush leaveBrush = new SolidBrush(Color.Navy);
        SolidBrush brushButton = new SolidBrush(Color.Navy);

        /// <summary>
        /// The x coordinate where the drop-button area starts; OnMouseMove compares the pointer
        /// against it.
        /// </summary>
        int leftButton;

        /// <summary>
        /// These are built in InitColor from the control size at that moment; a null
        /// brushSelectColor tells PaintFlatControlBorder that InitColor has not run yet.
        /// </summary>
        LinearGradientBrush brushSelectColor;
        LinearGradientBrush brushBackColor1;
        LinearGradientBrush brushBackColor2;


        Rectangle rectBorder;
        Rectangle rectButton;
        PointF pointButton6;

        private const int WM_SETFOCUS = 0x0007;
        private const int WM_KILLFOCUS = 0x0008;
        private const int WM_ERASEBKGND = 0x000E;
        private const int WM_PAINT = 0x000F;
        /// <summary>
        /// The WM_PAINT branch sets this back to true after every paint message.
        /// </summary>
        private bool bPaint = true;
        /// <summary>
        /// In WndProc this message is dropped while the list is closed and passed to the base class
        /// while it is open.
        /// </summary>
        private const int msg = 0x020A;
        #endregion

        /// <summary>
        /// Order matters: the view values and listRKM must be set before SetItem_ksiegi, which
        /// reads rokKalM, mcKalM, ksiegiM, rok_start and ksiegi_start. InitColor needs the final
        /// Width and Height.
        /// </summary>
        public MyComboBoxMc(string name, string interPost, int varCtrl, int varView, int rok_obr, int ksiegi_mod, Control parent)
        {

            Name = name;
            this.interPost = interPost;
            Size = LayoutHelper.Scale(new Size(190, 25));
            Anchor = AnchorStyles.None;

            // Example for case 0: with a parent 800 wide and a control 190 wide, x = (800 - 190) /
            // 2 = 305, and y is a third of the parent's height.
            switch (varView)
            {
                case (0):
                    Location = new Point((parent.Width - Width) / 2, parent.Height / 3);
                    centredView = true;
                    break;
                case (1):
                    Location = new Point(300, 40);
                    break;
                case (2):
                    Location = new Point(500, 40);
                    break;
                default:
                    Location = new Point(400, 40);
                    break;
            }

            // These direct (int) casts need each key to hold a boxed int; a null or another type
            // throws here.
            ksiegi_start = (int)MyForm.ReadView(":ksiegi_start", null);
            rok_start = (int)MyForm.ReadView(":rok_start", null);
            int mc_start = (int)MyForm.ReadView(":mc_start", null);
            int rok_end = (int)MyForm.ReadView(":rok_end", null);
            int mc_end = (int)MyForm.ReadView(":mc_end", null);
            int i_mc_rok = (int)MyForm.ReadView(":i_mc_rok", null);
            int il_mc_dod_kal = (int)MyForm.ReadView(":il_mc_dod_kal", null);
            int il_mc_dod_obr = (int)MyForm.ReadView(":il_mc_dod_obr", null);
            i_mc_edycja = (int)MyForm.ReadView(":i_mc_edycja", null);
            ksiegiM = (int)MyForm.ReadView(":ksiegiM", null);
            int rokM = (int)MyForm.ReadView(":rokM", null);
            rokKalM = (int)MyForm.ReadView(":rokKalM", null);
            mcKalM = (int)MyForm.ReadView(":mcKalM", null);

            int rok = (int)MyForm.ReadView(":rok", null);
            int mc = (int)MyForm.ReadView(":mc", null);
            int rokKal = (int)MyForm.ReadView(":rokKal", null);
            int mcKal= (int)MyForm.ReadView(":mcKal", null);
            int ksiegi = (int)MyForm.ReadView(":ksiegi", null);

            // The global period is copied under suffixed keys so this picker starts from the same
            // values before any selection.
            MyForm.SaveView(":rok" + interPost, rok);
            MyForm.SaveView(":mc" + interPost, mc);
            MyForm.SaveView(":rokKal" + interPost, rokKal);
            MyForm.SaveView(":mcKal" + interPost, mcKal);
            MyForm.SaveView(":ksiegi" + interPost, ksiegi);
            if ((mcKal >= 0) && (mcKal < 100))
            {
                // The value is padded to four digits, for example 7 becomes "0007".
                MyForm.SaveView(":mcKal" + interPost + "_s", mcKal.ToString().PadLeft(4, '0'));
            }
            else
            {
                MyForm.SaveView(":mcKal" + interPost + "_s", mcKal.ToString().PadLeft(4, '0'));
            }

            if ((mc >= 0) && (mc < 100))
            {
                MyForm.SaveView(":mc" + interPost + "_s", mc.ToString().PadLeft(4, '0'));
            }
            else
            {
                MyForm.SaveView(":mc" + interPost + "_s", mc.ToString().PadLeft(4, '0'));
            }
            // RKM_KsiegiModul is called for the module before its list is taken from TotalRKM.
            modul = MyForm.ReadView(":modul", null).ToString();
            MyForm.RKM_KsiegiModul(modul);
            listRKM = MyForm.TotalRKM[modul];

            // This replaces the value read from :i_mc_edycja, so rmKal_next receives 50.
            i_mc_edycja = 50;
               
            int r;
            int m;
            // rmKal_next returns the period (r, m) where the list should start. When m is 0 the
            // count is raised by one, saved to the view store, and the call is repeated.
            MyForm.rmKal_next(listRKM, rokKal, mcKal, i_mc_edycja, out r, out m);
            if (m == 0)
            {
                i_mc_edycja++;
                MyForm.SaveView(":i_mc_edycja", i_mc_edycja);
                MyForm.rmKal_next(listRKM, rokKal, mcKal, i_mc_edycja, out r, out m);
            }

            // A rok_obr of 0 turns off the year and ledger filter in SetItem_ksiegi.
            SetItem_ksiegi(i_mc_edycja, r, m, 0, 0);

            InitColor();

            // OwnerDrawFixed sends every row through MyComboBoxMcDrawItem, and DropDownList
            // prevents typed text.
            DropDownHeight = 360;
            FlatStyle = FlatStyle.Flat;
            DropDownStyle = ComboBoxStyle.DropDownList;
            Font = new Font("Tahoma", 12, FontStyle.Regular);
            DrawMode = DrawMode.OwnerDrawFixed;
            DrawItem += MyComboBoxMcDrawItem;
            SelectedIndexChanged += MyComboBoxMc_SelectedIndexChanged;
            VisibleChanged += MyComboBoxMcVisibleChanged;
            // The handler for this event only unsubscribes itself.
            DalvofenBuilder.GetInstance.DalvofenCompleted += GetInstance_DalvofenCompleted;
        }

        /// <summary>
        /// The default value is applied again on every visibility change until it takes. The ==
        /// compares two object references, so it passes only when SelectedValue returns the same
        /// string instance held in defaultCB. The selection handler is then called directly, so the
        /// default period is written to the view store.
        /// </summary>
        private void MyComboBoxMcVisibleChanged(object sender, EventArgs e)
        {
            if (defaultCB != null)
            {
                SelectedValue = defaultCB;
                if (SelectedValue == defaultCB)
                {
                    defaultCB = null;
                    MyComboBoxMc_SelectedIndexChanged(sender, e);
                }
            }
        }

        private void GetInstance_DalvofenCompleted(object sender, EventArgs e)
        {
            DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;
        }

        /// <summary>
        /// Splits the selected value into calendar year (vv[0]), ledger set (vv[1]) and calendar
        /// month (vv[2]). Two database functions map that calendar period to the module's own year
        /// and month. If a query fails, the error is shown and nothing is saved.
        /// </summary>
        private void MyComboBoxMc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedValue == null)
                return;
            // A value such as "Y:1:5:0" gives ledger 1 in vv[1], month 5 in vv[2] and the mode
            // digit in vv[3]; this handler does not use vv[3].
            int rok_start1 = (int)MyForm.ReadView(":i_mc_rok", null);
         
            int rok = 0;
            int mc = 0;
            string[] vv = SelectedValue.ToString().Split(':');
            string sql = "";
          
            sql = " SELECT modulf1.rmkal_rm_r(:r_k::int2,:m_k::int2, :mod::varchar, :_ksi::int2)::int2 ";
            using (IDbCommand com = DbFactory.GetCommand(sql))
            {
                com.Parameters.Add(DbFactory.GetDataParameter("r_k", int.Parse(vv[0])));
                com.Parameters.Add(DbFactory.GetDataParameter("m_k", int.Parse(vv[2])));
                com.Parameters.Add(DbFactory.GetDataParameter("_ksi", int.Parse(vv[1])));
                com.Parameters.Add(DbFactory.GetDataParameter("mod", modul));
                try
                {
                    using (IDataReader reader = com.ExecuteReader())
                    {
                        // In ADO.NET, RecordsAffected is -1 for a SELECT, so this branch runs and
                        // reads the first row. rok stays 0 if the branch is skipped.
                        if (reader.RecordsAffected < 1)
                        {

                            reader.Read();
                            rok = short.Parse(reader[0].ToString());
                        }
                    }
                }
                catch (Exception er)
                {
                    Messages.ShowError(er.Message, "Błąd przy czytaniu " + sql, true);
                    return;
                }
            }
            sql = " SELECT modulf1.rmkal_rm_m(:r_k::int2,:m_k::int2, :mod::varchar,:_ksi::int2)::int2 ";
            using (IDbCommand com = DbFactory.GetCommand(sql))
            {

                com.Parameters.Add(DbFactory.GetDataParameter("r_k", int.Parse(vv[0])));
                com.Parameters.Add(DbFactory.GetDataParameter("m_k", int.Parse(vv[2])));
                com.Parameters.Add(DbFactory.GetDataParameter("_ksi", int.Parse(vv[1])));
                com.Parameters.Add(DbFactory.GetDataParameter("mod", modul));

                try
                {
                    using (IDataReader reader = com.ExecuteReader())
                    {
                        if (reader.RecordsAffected < 1)
                        {
                            reader.Read();
                            // The second function is called with the same four parameters as the
                            // first; only the returned field differs.
                            mc = short.Parse(reader[0].ToString());
                        }
                    }
                }
                catch (Exception er)
                {
                    Messages.ShowError(er.Message, "Błąd przy czytaniu " + sql, true);
                    return;
                }
            }
            // These writes happen only after both queries succeed, because each catch returns
            // before this point.
            MyForm.SaveView(":rokKal" + interPost, int.Parse(vv[0]));
            MyForm.SaveView(":ksiegi" + interPost, int.Parse(vv[1]));
            MyForm.SaveView(":mcKal" + interPost, int.Parse(vv[2]));
            MyForm.SaveView(":rok" + interPost, rok);
            MyForm.SaveView(":mc" + interPost, mc);
            // Both string forms use invariant digits padded to four places, for example month 5
            // becomes "0005".
            MyForm.SaveView(":mcKal" + interPost + "_s", int.Parse(vv[2]).ToString(CultureInfo.InvariantCulture).PadLeft(4, '0'));
            MyForm.SaveView(":mc" + interPost + "_s", mc.ToString(CultureInfo.InvariantCulture).PadLeft(4, '0'));
            if (string.IsNullOrEmpty(interPost))
            {
                int ksiegi = int.Parse(vv[1]);
                // The archive flag is computed from the module year and month returned by the
                // database, not from the calendar values.
                bool rm_archiw = MyForm.rm_archiw(MyForm.TotalRKM[modul], rok, mc, ksiegi);
                MyForm.SaveView(":rm_archiw", rm_archiw);
                if ((MyForm.StatusStip != null) && string.IsNullOrEmpty(interPost))
                {
                    // The status text leaves out the ledger when it is 0 or less. It reads the
                    // unsuffixed keys that were just saved.
                    if (ksiegi > 0)
                    {
                        MyForm.StatusStip.RokMc.Text = "Księgi " + MyForm.ReadView(":ksiegi", "").ToString() +
                                                       "   Rok " + MyForm.ReadView(":rokKal", "").ToString() + "  Mc " +
                                                       MyForm.ReadView(":mcKal", "").ToString()
                                                       + "    " + MyForm.ReadView(":memory", "");
                    }
                    else
                    {
                        MyForm.StatusStip.RokMc.Text = "Rok " + MyForm.ReadView(":rokKal", "").ToString() + "  Mc " +
                                                       MyForm.ReadView(":mcKal", "").ToString() +
                                                       "    " + MyForm.ReadView(":memory", "");
                    }
                }
                // The row is picked by MyForm.Id_users_mc. An error here is only shown, and the
                // handler still goes on to DrugieComboRM.
                using (IDbCommand com = DbFactory.GetCommand("UPDATE iksys.users_mc SET rok=:rok, mc=:mc, rok_kal=:rok_kal, mc_kal=:mc_kal, ksiegi=:ksiegi, archiw=:archiw WHERE id=:id_users_mc"))
                {
                    com.Parameters.Add(DbFactory.GetDataParameter("rok", rok));
                    com.Parameters.Add(DbFactory.GetDataParameter("mc", mc));
                    com.Parameters.Add(DbFactory.GetDataParameter("rok_kal", int.Parse(vv[0])));
                    com.Parameters.Add(DbFactory.GetDataParameter("ksiegi", int.Parse(vv[1])));
                    com.Parameters.Add(DbFactory.GetDataParameter("mc_kal", int.Parse(vv[2])));
                    com.Parameters.Add(DbFactory.GetDataParameter("id_users_mc", MyForm.Id_users_mc));
                    com.Parameters.Add(DbFactory.GetDataParameter("archiw", rm_archiw));
                    try
                    {
                        com.ExecuteNonQuery();
                    }
                    catch (Exception er)
                    {
                        Messages.ShowError(er.Message, "Błąd przy UPDATE iksys.users_mc", true);
                    }
                    finally
                    {
                        com.Parameters.Clear();
                    }
                }
            }
            DrugieComboRM();
        }

        /// <summary>
        /// Keeps picker "a" at a list index no lower than picker "b". For example, if "a" moves to
        /// index 2 while a visible "b" is at 4, "b" is set to 2. That raises b's
        /// SelectedIndexChanged, which runs its database queries and key writes. b's own
        /// DrugieComboRM call then finds equal indexes and does nothing. Afterwards b's view keys
        /// are overwritten with a's values. The "b" branch is the mirror image.
        /// </summary>
        void DrugieComboRM()
        {
            string rm_a = "";
            string rm_b = "";
            if ((interPost == "a") && (Parent.Controls["rm_b"] != null))
            {
                MyComboBoxMc cbB = (MyComboBoxMc)Parent.Controls["rm_b"];
                if (cbB.SelectedValue != null) rm_b = cbB.SelectedValue.ToString();

                if (cbB.Visible && (SelectedIndex < cbB.SelectedIndex))
                {
                    cbB.SelectedIndex = SelectedIndex;
                    rm_b = cbB.SelectedValue.ToString();
                    MyForm.SaveView(":rokKalb", MyForm.Interview[":rokKala"]);
                    MyForm.SaveView(":mcKalb", MyForm.Interview[":mcKala"]);
                    MyForm.SaveView(":rokb", MyForm.Interview[":roka"]);
                    MyForm.SaveView(":mcb", MyForm.Interview[":mca"]);
                    MyForm.SaveView(":mcKalb_s", MyForm.Interview[":mcKala_s"]);
                    MyForm.SaveView(":mcb_s", MyForm.Interview[":mca_s"]);
                }
            }
            if ((interPost == "b") && (Parent.Controls["rm_a"] != null))
            {
                MyComboBoxMc cbA = (MyComboBoxMc)Parent.Controls["rm_a"];
                if (cbA.SelectedValue != null) rm_a = cbA.SelectedValue.ToString();
                if (cbA.Visible && (SelectedIndex > cbA.SelectedIndex))
                {
                    cbA.SelectedIndex = SelectedIndex;
                    rm_a = cbA.SelectedValue.ToString();
                    MyForm.SaveView(":rokKala", MyForm.Interview[":rokKalb"]);
                    MyForm.SaveView(":mcKala", MyForm.Interview[":mcKalb"]);
                    MyForm.SaveView(":roka", MyForm.Interview[":rokb"]);
                    MyForm.SaveView(":mca", MyForm.Interview[":mcb"]);
                    MyForm.SaveView(":mcKala_s", MyForm.Interview[":mcKalb_s"]);
                    MyForm.SaveView(":mca_s", MyForm.Interview[":mcb_s"]);
                }
            }
            if ((rm_a == "") && (Parent.Controls["rm_a"] != null))
            {
                MyComboBoxMc cbA = (MyComboBoxMc)Parent.Controls["rm_a"];
                if (cbA.SelectedValue != null) rm_a = cbA.SelectedValue.ToString();
            }
            if ((rm_b == "") && (Parent.Controls["rm_b"] != null))
            {
                MyComboBoxMc cbB = (MyComboBoxMc)Parent.Controls["rm_b"];
                if (cbB.SelectedValue != null) rm_b = cbB.SelectedValue.ToString();
            }
          
        }

        /// <summary>
        /// Rows are added only from the first listRKM entry matching (r, m) onward, or from the
        /// start when i_mc_edycja is 0. Months from -100 to 0 are skipped. The mode digit is 1 for
        /// the start-year, start-ledger row flagged 1 and 0 otherwise. It becomes 3 or 2 when the
        /// row is the marked period.
        /// </summary>
        private void SetItem_ksiegi(int i_mc_edycja, int r, int m, int rok_obr, int ksiegi_mod)
        {
            dt = new DataTable(Name);
            dt.Columns.Add(new DataColumn("v", typeof(string)));
            dt.Columns.Add(new DataColumn("k", typeof(string)));

            string cMode;
            int itm = 0;
            DataRow row = null;
            // Циклы по календарным данным rm_k_
            bool defaultItem = false;
            if (i_mc_edycja == 0)
            {
                defaultItem = true;
            }
            for (int q = 0; q < listRKM.Count; q++)
            {
                int[] rkm = listRKM[q];
               
                // && binds tighter than ||, so a rok_obr of 0 or less admits every row, and
                // otherwise both the year and the ledger must match.
                if (rok_obr <= 0 || rkm[2] == rok_obr && rkm[6] == ksiegi_mod)
                {
                 

                    if ((rkm[0] == r) && (rkm[1] == m))
                    {
                        defaultItem = true;
                    }

                    if (defaultItem)
                    {
                        if ((rkm[1] < -100) || (rkm[1] > 0))
                        {
                            row = dt.NewRow();
                            if ((rkm[5] == 1) && (rkm[2] == rok_start) && (rkm[6] == ksiegi_start))
                            {
                                cMode = "1";
                                if ((rkm[0] == rokKalM) && (rkm[6] == ksiegiM) && (rkm[1] == mcKalM))
                                    cMode = "3";
                            }
                            else
                            {
                                cMode = "0";
                                if ((rkm[0] == rokKalM) && (rkm[6] == ksiegiM) && (rkm[1] == mcKalM))
                                    cMode = "2";
                            }
                            row[0] = rkm[0] + ":" + rkm[6] + ":" + rkm[1] + ":" + cMode;
                            if ((rkm[1] > 0) && (rkm[1] < 13))
                            {
                                // Examples: month 5 uses mcSlownie[5]; 103 gives "zamk_kal.3";
                                // -102 gives Math.Abs(-102 + 100) = 2, so "zamk_obr.2".
                                row[1] = mcSlownie[rkm[1]] + "  " + rkm[0] + " r. ";
                            }
                            else if (rkm[1] > 100)
                            {
                                int mc = rkm[1] - 100;
                                row[1] = "zamk_kal." + mc + "  " + rkm[0] + " r. ";
                            }
                            else
                            {
                                int mc = Math.Abs(rkm[1] + 100);
                                row[1] = "zamk_obr." + mc + "  " + rkm[0] + " r. ";
                            }
                            dt.Rows.Add(row);
                            if (cMode == "2" || cMode == "3")
                            {
                                // If several rows are marked, the last one wins; with none, the
                                // fallback below selects the last row added.
                                defaultCB = row[0];
                            }
                            itm++;
                        }
                    }
               
                }
            }

            if (defaultCB == null && row != null)
            {
                defaultCB = row[0];
            }

            // The data source is set before DisplayMember and ValueMember.
            DataSource = dt;
            DisplayMember = "k";
            ValueMember = "v";
        }
        public void AddChild(IEdenControl child, int tryb)
        {
        }
        /// <summary>
        /// Inside the constructor the control is not yet on a form, so FindForm returns null and
        /// the last opened form is used.
        /// </summary>
        public MyForm MyForm => (FindForm() as MyForm) ?? MyForm.OpenedForms[MyForm.OpenedForms.Count - 1];
        /// <summary>
        /// The rectangles use Width and Height at call time and are not recomputed on resize. With
        /// Width 190, Height 25 and scale 1, rectButton starts at x 166, leftButton is 165 and
        /// pointButton6.X is 165.
        /// </summary>
        void InitColor()
        {

            ForeColor = Color.Black;
            BackColor = backcolorNormal;
         
            rectBorder = new Rectangle(2, 2, Width - 3, (Height + (int)(5 * LayoutHelper.ScaleFactor.Height)));
            rectButton = new Rectangle(Width - Height + 1, 3, Height - 2, Height + (int)(4 * LayoutHelper.ScaleFactor.Height));
            pointButton6 = new PointF(Width - Height + 2 - (int)(2 * LayoutHelper.ScaleFactor.Height), 2);

            Rectangle fillBorder = new Rectangle(0, 0, Width, Height);
            brushSelectColor = new LinearGradientBrush(fillBorder, Color.FromArgb(224, 222, 216), Color.FromArgb(234, 232, 226), LinearGradientMode.Horizontal);
            brushBackColor1 = new LinearGradientBrush(fillBorder, Color.FromArgb(244, 242, 236), Color.FromArgb(254, 252, 246), LinearGradientMode.Horizontal);
            brushBackColor2 = new LinearGradientBrush(fillBorder, Color.FromArgb(234, 232, 226), Color.FromArgb(244, 242, 236), LinearGradientMode.Horizontal);
            leftButton = Width - Height;

        }

        /// <summary>
        /// The gradient brushes use ?. because they are null if InitColor never ran.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The window goes first, so no paint it sends on the way uses a disposed brush.
            base.Dispose(disposing);
            if (disposing)
            {
                penNormal.Dispose();
                penSelect.Dispose();
                brush_fontNormal.Dispose();
                brush_fontSelect.Dispose();
                brush_fontArchiw.Dispose();
                fontButton_l.Dispose();
                fontButton_6.Dispose();
                enterBrush.Dispose();
                selectBrush.Dispose();
                pressedBrush.Dispose();
                leaveBrush.Dispose();
                brushButton.Dispose();
                brushSelectColor?.Dispose();
                brushBackColor1?.Dispose();
                brushBackColor2?.Dispose();
            }
        }

        /// <summary>
        /// Returning true marks the key as handled, so while the list is closed every key that
        /// reaches here without Alt is swallowed. Alt combinations and all keys with the list open
        /// go to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keyData)
        {
            if (!DroppedDown && !(keyData.ToString().ToUpper().Contains("ALT")))
                return true;
            else
                return base.ProcessCmdKey(ref message, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            
            switch (m.Msg)
            {
                case msg:
                    if (!DroppedDown)
                        return;

                    base.WndProc(ref m);
                    return;

                // The synchronous paint on focus gain and loss redraws the border with the focused
                // or normal pen and brush.
                case WM_SETFOCUS:
                    NativeMethods.SendMessage(Handle, WM_PAINT, IntPtr.Zero, IntPtr.Zero);
                    // Make normal message processing continue
                    base.WndProc(ref m);
                    return;

                case WM_KILLFOCUS:
                    NativeMethods.SendMessage(Handle, WM_PAINT, IntPtr.Zero, IntPtr.Zero);
                    // Make normal message processing continue
                    base.WndProc(ref m);
                    return;
                case WM_PAINT:
                    if (bPaint)
                    {
                        // The native paint runs first, and the custom border and button are drawn
                        // over it.
                        base.WndProc(ref m);

                        NativeMethods.PaintWindow(this, PaintFlatControlBorder);
                       
                    }
                    bPaint = true;
                   
                    return;
                // After base handling of message 0x0020 the same overlay is painted again.
                case 0x0020:
                    base.WndProc(ref m);
                  
                    NativeMethods.PaintWindow(this, PaintFlatControlBorder);
                  
                    break;

                default:
                    base.WndProc(ref m);

                    break;

            }
        }

        void PaintFlatControlBorder(Graphics g)
        {

            if (brushSelectColor == null)
                return;

            // The button area uses the select gradient when focused and the light gradient
            // otherwise; the glyph uses pressedBrush while the list is open.
            g.FillRectangle(Focused ? brushSelectColor : brushBackColor1, rectButton);
            g.DrawString("6", fontButton_6,
                DroppedDown ? pressedBrush : brushButton, pointButton6);
            g.DrawRectangle(Focused ? penSelect : penNormal, rectBorder);
            // For view layout 0, puts the control back in the centred spot, unless its Y
            // position equals 15.
            Point po = new Point((Parent.Width - Width) / 2, Parent.Height / 3);
            if (centredView && po != Location)
            {
                if (Location.Y != WM_PAINT)
                {
                    Location = po;
                }
            }

        }

        
        /// <summary>
        /// Moving over the button area while focused switches to selectBrush. Reference checks stop
        /// a Refresh on every move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if ((e.X > leftButton) && Focused && (selectBrush != brushButton))
            {
                brushButton = selectBrush;
                Refresh();
            }
        }

        /// <summary>
        /// Each brush change is followed by Refresh, so PaintFlatControlBorder draws with the new
        /// button brush.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (Focused && (brushButton != enterBrush))
            {
                brushButton = enterBrush;
                Refresh();
            }
        }

        /// <summary>
        /// On leave the button returns to enterBrush if the control is focused, and to leaveBrush
        /// if it is not.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (Focused)
            {
                if (brushButton != enterBrush)
                {
                    brushButton = enterBrush;
                    Refresh();
                }
            }
            else if (brushButton != leaveBrush)
            {
                brushButton = leaveBrush;
                Refresh();
            }
        }
        /// <summary>
        /// e.Index is -1 when there is no item to draw. The mode digit picks the text brush: modes
        /// 0 and 2 black, 1 dark blue, 3 green. Modes above 1 get a purple frame.
        /// </summary>
        private void MyComboBoxMcDrawItem(object sender, DrawItemEventArgs e)
        {
            int itm = -1;
            if (e.Index == -1)
                return;
            if (i_mc_edycja > 0)
            {
                itm = int.Parse((dt.Rows[e.Index].ItemArray[0].ToString()).Split(':')[3]);
                switch (itm)
                {
                    case 0:
                        brush_font = brush_fontArchiw;
                        break;
                    case 1:
                        brush_font = brush_fontNormal;
                        break;
                    case 2:
                        brush_font = brush_fontArchiw;
                        break;
                    case 3:
                        brush_font = brush_fontSelect;
                        break;
                }
            }
            else brush_font = brush_fontNormal;
            // The text is right-aligned 15 pixels from the edge. For example, bounds X 0 and width
            // 190 with text 120 wide give x = 190 - 120 - 15 = 55.
            int w = (int)e.Graphics.MeasureString((dt.Rows[e.Index].ItemArray[1].ToString()), e.Font).Width;
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.Graphics.FillRectangle(brushSelectColor, e.Bounds);
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
                if (itm > 1)
                    e.Graphics.DrawRectangle(Pens.Purple, e.Bounds.X + 1, e.Bounds.Y, e.Bounds.Width - 5, e.Bounds.Height - 1);
                e.Graphics.DrawString((dt.Rows[e.Index].ItemArray[1].ToString()), e.Font, brush_font,
                    e.Bounds.X + e.Bounds.Width - w - 15, e.Bounds.Y);
            }
            else
            {
                // Unselected rows alternate between two gradients by index parity, so even rows
                // use brushBackColor1.
                e.Graphics.FillRectangle(e.Index % 2 == 0
                ? brushBackColor1
                : brushBackColor2, e.Bounds);

                if (itm > 1)
                    e.Graphics.DrawRectangle(Pens.Purple, e.Bounds.X + 1, e.Bounds.Y, e.Bounds.Width - 5, e.Bounds.Height - 1);
                e.Graphics.DrawString((dt.Rows[e.Index].ItemArray[1].ToString()), e.Font, brush_font,
                    e.Bounds.X + e.Bounds.Width - w - 15, e.Bounds.Y);
            }
        }
    }
}
