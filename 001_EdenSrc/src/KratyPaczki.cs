/*
 * Builds and drives a screen for splitting the items of one order into numbered packages.
 * PaczkiOpen reads the order id and status from the master panel and takes a row lock on the
 * order. It then fills the left list with order items and additions that still have quantity to
 * pack, and ReadPaczki lists the order's packages. Selecting a package loads its contents, and the
 * arrow buttons move rows between the order list and the package list. Each move writes the whole
 * package content at once through PaczkaSpecInsert. When the control is hidden, pending content is
 * saved, the lock is released and the parent grids are refreshed.
 */
namespace Eden.Src.Src
{
    using Gui;
    using Gui.Controls;
    using Gui.Controls.ToolStrip;
    using Gui.Dialogs;
    using Sql;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Holds the state of one editing session: the order id and status, the selected package, and
    /// two flags. One flag says whether that package may be edited, the other whether its in-memory
    /// content differs from what was last written. Rows in all three lists are semicolon-joined
    /// strings. In order and package-content rows, field 7 is the quantity and field 8 the source
    /// row id; package rows keep the package id in field 0.
    /// </summary>
    public class KratyPaczki
    {
        /// <summary>
        /// Order number as text, read from the master row in PaczkiOpen; it stays empty when the
        /// cell does not hold a string.
        /// </summary>
        private string nr_zlec = "";
        /// <summary>
        /// Sub-order number, read the same way and empty unless the cell holds a string.
        /// </summary>
        private string nr_podzlec = "";
        private PictureBox pb;
        /// <summary>
        /// Text brushes shared by both draw handlers: navy for selected rows, black for the rest.
        /// </summary>
        private System.Drawing.SolidBrush brush_fontSelect = new System.Drawing.SolidBrush(System.Drawing.Color.Navy);
        private System.Drawing.SolidBrush brush_font = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

        private System.Drawing.SolidBrush brushSelectColor = new System.Drawing.SolidBrush(System.Drawing.Color.WhiteSmoke);
        private System.Drawing.SolidBrush brushBackColor1 = new System.Drawing.SolidBrush(System.Drawing.Color.Snow);
        private System.Drawing.SolidBrush brushBackColor2 = new System.Drawing.SolidBrush(System.Drawing.Color.GhostWhite);
        /// <summary>
        /// Scratch cell rectangles shared by both draw handlers. Each handler refills the slots it
        /// needs on every call, so nothing carries over between rows. Nine slots match the nine
        /// cells Spec_DrawItem lays out.
        /// </summary>
        private System.Drawing.Rectangle[] r = new System.Drawing.Rectangle[9];
        /// <summary>
        /// Pool of order items and order-level additions that still have quantity left to pack.
        /// </summary>
        private ListBox lZlecSpec;
        /// <summary>
        /// Packages of the open order, one row per package.
        /// </summary>
        private ListBox lPaczki;
        /// <summary>
        /// Contents of the selected package, in the same row format as the pool so rows can move
        /// between the two unchanged.
        /// </summary>
        private ListBox lPaczkiSpec;
        private Label lbZlecSpec;
        private Label lbPaczki;
        private Label lbPaczkiSpec;
        private Button button1;
        private Button button2;

        /// <summary>
        /// Calendar year of the order, passed on when a package is created.
        /// </summary>
        private short rok_kal; 
        /// <summary>
        /// Id of the open order; it is the lock key and the filter of every query. Zero means no
        /// order was found.
        /// </summary>
        private long id_kr_zlec;
        /// <summary>
        /// Id of the selected package, parsed from field 0 of its row; zero when no package is
        /// selected.
        /// </summary>
        private long id_kr_paczki;
        /// <summary>
        /// Set when the package contents have changed in memory and have not yet been written by
        /// PaczkaSpecInsert.
        /// </summary>
        private bool saveSpec;
        /// <summary>
        /// True only for a package with no production lists attached; every content change checks
        /// it.
        /// </summary>
        private bool edit_paczka;
        /// <summary>
        /// Order status; only 1 allows creating, filling, splitting and deleting packages.
        /// </summary>
        private int zlec_status = 0;

		private MyControlPanel controlPanel;
		private ToolStripItem chOcynk;

        /// <summary>
        /// Builds the whole screen inside the panel's second area. Each control is added to the
        /// picture box so it sits on top of it. Positions are fixed pixels: the order list on the
        /// left, packages at the top right, package contents below them, and the two arrow buttons
        /// in the gap between.
        /// </summary>
        public KratyPaczki(MyControlPanel controlPanel)
        {
			this.controlPanel = controlPanel;
            // Moves the toolstrip item named PACZKI_ilosckrat to the end of its strip.
            SetControlText("PACZKI_ilosckrat", 101);

            // The picture box fills the panel and is the parent of the labels, lists and buttons
            // created below.
            pb = new MyPictureBox(new PanelParams(), this.controlPanel.Panel2);
            pb.Name = "pictureBox";
            this.controlPanel.Panel2.Controls.Add(pb);
            pb.Dock = System.Windows.Forms.DockStyle.Fill;
            pb.Enabled = true;
            pb.BringToFront();

            lbZlecSpec = new Label();
            lbZlecSpec.Location = new Point(20, 12);
            lbZlecSpec.Size = new Size(400, 17);
            lbZlecSpec.Font = new Font("Tahoma", 9, System.Drawing.FontStyle.Regular);
            // Column headings for the cells that Spec_DrawItem draws in the order list.
            lbZlecSpec.Text = "    Ocynk Wyc.         Poz.zlecenia i dodatków                Lp    Ilość";
            pb.Controls.Add(lbZlecSpec);

            lbPaczki = new Label();
            lbPaczki.Location = new Point(480, 12);
            lbPaczki.Size = new Size(400, 17);
            lbPaczki.Font = new Font("Tahoma", 9, System.Drawing.FontStyle.Regular);
            // Column headings for the six cells Paczki_DrawItem draws: number, ocynk, list count,
            // status, weight and height.
            lbPaczki.Text = "Paczka    Ocynk     Listy Prod.             Status     Waga[kg] Wys[mm]";
            pb.Controls.Add(lbPaczki);

            lbPaczkiSpec = new Label();
            lbPaczkiSpec.Location = new Point(480, 172);
            lbPaczkiSpec.Size = new Size(400, 17);
            lbPaczkiSpec.Font = new Font("Tahoma", 9, System.Drawing.FontStyle.Regular);
            lbPaczkiSpec.Text = "     Ocynk Wyc.                  Pozycje paczki                   Lp    Ilość";
            pb.Controls.Add(lbPaczkiSpec);

            lZlecSpec = new ListBox();
            lZlecSpec.Location = new Point(20, 25);
            lZlecSpec.Size = new Size(400,465);
            lZlecSpec.BackColor = Color.FromArgb(230,225,230);
            lZlecSpec.Font = new Font("Tahoma", 9, System.Drawing.FontStyle.Regular);
            // Owner drawing with a fixed 21-pixel row height hands every row to Spec_DrawItem,
            // which splits the row string into cells.
            lZlecSpec.DrawMode = DrawMode.OwnerDrawFixed;
            lZlecSpec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lZlecSpec.ItemHeight = 21;
            lZlecSpec.DrawItem += new DrawItemEventHandler(this.Spec_DrawItem);
            // Extended multi-selection lets the user move several rows at once with the arrow
            // buttons. Sorted makes the list order rows by their whole string, so rows group by
            // their leading fields rather than by the order they were added.
            lZlecSpec.SelectionMode = SelectionMode.MultiExtended;
            lZlecSpec.Sorted = true;
            pb.Controls.Add(lZlecSpec);


            lPaczki = new ListBox();
            lPaczki.Location = new Point(480, 25);
            lPaczki.Size = new Size(400, 150);
            lPaczki.BackColor = Color.FromArgb(220, 215, 220);
            lPaczki.Font = new Font("Tahoma", 9, System.Drawing.FontStyle.Regular);
            lPaczki.DrawMode = DrawMode.OwnerDrawFixed;
            lPaczki.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lPaczki.ItemHeight = 21;
            // Package rows use their own draw handler with a different column set. Changing the
            // selection loads that package's contents.
            lPaczki.DrawItem += new DrawItemEventHandler(this.Paczki_DrawItem);
            lPaczki.SelectedIndexChanged += new EventHandler(lPaczki_SelectedIndexChanged); 
            // Not sorted, so packages keep the paczkanr order from ReadPaczki. An index saved
            // before a reload therefore still points at the same package afterwards.
            lPaczki.Sorted = false;
            pb.Controls.Add(lPaczki);


            lPaczkiSpec = new ListBox();
            lPaczkiSpec.Location = new Point(480, 185);
            lPaczkiSpec.Size = new Size(400, 310);
            lPaczkiSpec.Font = new Font("Tahoma", 9, System.Drawing.FontStyle.Regular);
            lPaczkiSpec.DrawMode = DrawMode.OwnerDrawFixed;
            lPaczkiSpec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lPaczkiSpec.ItemHeight = 21;
            lPaczkiSpec.BackColor = Color.FromArgb(225, 220, 225);
            // Package contents share the order list's row format, so they reuse Spec_DrawItem.
            lPaczkiSpec.DrawItem += new DrawItemEventHandler(this.Spec_DrawItem);
            lPaczkiSpec.SelectionMode = SelectionMode.MultiExtended;
            pb.Controls.Add(lPaczkiSpec);
        
            button1 = new Button();
            button1.Location = new Point(425, 300);
            button1.Size = new Size(50, 20);
            button1.Font = new Font("Tahoma", 7, System.Drawing.FontStyle.Bold);
            button1.BackColor = System.Drawing.Color.DarkSeaGreen;
            button1.Text = ">>";
            // The >> button moves selected order rows into the selected package.
            button1.Click += new System.EventHandler(this.button1_Click);
            pb.Controls.Add(button1);

            button2 = new Button();
            button2.Location = new Point(425, 330);
            button2.Size = new Size(50, 20);
            button2.Font = new Font("Tahoma", 7, System.Drawing.FontStyle.Bold);
            button2.BackColor = System.Drawing.Color.PaleVioletRed;
            button2.Text = "<<";
            // The << button moves selected package rows back to the order list.
            button2.Click += new System.EventHandler(this.button2_Click);
            pb.Controls.Add(button2);

            var colParams = new ColumnParams();
			// Checkbox on the first toolstrip, checked by default. Its state becomes the ocynk
			// flag of each new package created by PaczkaInsert.
			chOcynk = new MyToolStripCheckBox(this.controlPanel, colParams);
			chOcynk.Size = new Size(67, 20);
			chOcynk.Font = new Font("Tahoma", 8.5f, System.Drawing.FontStyle.Regular);
			chOcynk.BackColor = Color.Transparent;
			chOcynk.Text = "Ocynk";
			chOcynk.AutoSize = false;
			((MyToolStripCheckBox)chOcynk).CheckBoxControl.Checked = true;
			// Placed at position 1 of the first strip.
			this.controlPanel.ToolStrips[0].Items.Insert(1, chOcynk);

			this.controlPanel.MyForm.RegexSaveAllIdFields(controlPanel.SpecMasterPanel);

			this.controlPanel.CreateMasterText();
		}

		/// <summary>
		/// Starts a session for the order selected in the master panel. It resets all state and
		/// reads the master row, and stops when there is no order id or the order is already
		/// locked. Otherwise it locks the order and loads the pool of unpacked items, then the
		/// package list. A failure before the lists are loaded closes the view by sending Escape.
		/// </summary>
		public void PaczkiOpen()
        {

            // Clearing the lists and flags first means a reopen, including the one
            // PaczkaSpecInsert triggers after a rejected save, never mixes old rows with new ones.
            lZlecSpec.Items.Clear();
            lPaczki.Items.Clear();
            lPaczkiSpec.Items.Clear();
            id_kr_paczki = 0;
            edit_paczka = false;
            saveSpec = false;
            zlec_status = 0;

			//wykrywanie rodzica, pobieranie danych z rodzica

            nr_zlec = "";

			// Only a string value is taken; a value of any other type leaves the number empty.
			object val = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("nr_zlec");
			if (val is string)
				nr_zlec = val.ToString();

			nr_podzlec = "";
			val = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("nr_podzlec");
			if (val is string)
				nr_podzlec = val.ToString();
            

            rok_kal = 0;
			// A missing or non-numeric year leaves 0.
			val = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("rok_kal");
			if (val != null)
				if (!short.TryParse(val.ToString(), out rok_kal))
					rok_kal = 0;
			
			id_kr_zlec = 0;
			// The master row's id becomes the order id; a missing or non-numeric value gives 0.
			val = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
			if (val != null)
				if (!long.TryParse(val.ToString(), out id_kr_zlec))
					id_kr_zlec = 0;

            // Without an order id nothing can be locked or queried, so the view is closed by
            // sending Escape.
            if (id_kr_zlec == 0)
            {
                Messages.ShowMessage("Zlecenie nie określone", "Paczki", MessageBoxButtons.OK);
                SendKeys.Send("{Escape}");
                return;
            }

            zlec_status = 0;

			// Status is read the same way, with 0 for a missing or non-numeric value.
			val = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("status");
			if (val != null)
				if (!int.TryParse(val.ToString(), out zlec_status))
					zlec_status = 0;

            // A status other than 1 only shows a message and loading continues. The editing
            // actions later return early on the same check, so the screen becomes view-only.
            if (zlec_status != 1)
                Messages.ShowMessage("Zlecenie musi mieć Status = Realizacja dla tworzenia Paczek", "Paczki", MessageBoxButtons.OK);


            // res starts true, so an exception or an empty result counts as locked and the view
            // closes. If a row comes back whose text is not a boolean, TryParse sets res to false
            // and the order is treated as free.
            bool res = true;
            using (IDbCommand cmd = DbFactory.GetCommand(" select iksys.lockrow(:_from, :_id::bigint) "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("_from", "kraty.kr_zlec"));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_id", id_kr_zlec));
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            bool.TryParse(reader[0].ToString(), out res);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Messages.ShowError(exc.Message, "Błąd przy czytaniu iksys.lockrow() ", true);
                }
            }
            // A true result means the order row is already held, so the view closes. This happens
            // before the hide handler is attached, so closing here does not release that lock.
            if (res)
            {
                Messages.ShowMessage("Zlecenie zajęte.", "Paczki", MessageBoxButtons.OK);
                SendKeys.Send("{Escape}");
                return;
            }

			// Attached before the lock is taken. If the lock call below fails and Escape closes
			// the view, the hide handler still runs its release call.
			controlPanel.MyControl.VisibleChanged += MyControl_VisibleChanged;

			// The three-argument form with true takes the lock. MyControl_VisibleChanged and the
			// rejected-save path in PaczkaSpecInsert call it with false to release it.
			using (IDbCommand cmd = DbFactory.GetCommand(" select iksys.lockrow(true, :_from, :_id::bigint) "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("_from", "kraty.kr_zlec"));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_id", id_kr_zlec));
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    Messages.ShowError(exc.Message, "Błąd przy insert w iksys.lockrow() ", true);
                    SendKeys.Send("{Escape}");
                    return;
                }

            }

            // Loads order items that still have quantity to pack. The subquery sums quantities
            // already placed in this order's packages whose status is not negative; the remainder
            // is shown, and fully packed items are left out. Example: ilosckrat 10 with 4 already
            // packed gives a row with quantity 6. Width and thickness come from the linked
            // material's parameters when present, otherwise from the item's own parameters,
            // otherwise 0.
            using (IDbCommand cmd = DbFactory.GetCommand(
                " select zs.id::text, " +
                "        zs.rodzaj||';'||case when coalesce(zs.ocynk,false) then 'T' else 'N' end ||';'|| " +
                "         case when coalesce(zs.wyciecie,false) then 'T' else 'N' end ||';'|| " +
                "        trunc(coalesce(zs.oczkox,0))::text||'x'||trunc(coalesce(zs.oczkoy,0))::text||';'|| " +
                "         trunc(coalesce(mp2.n_szerokosc,mp.n_szerokosc,0))::text||'x'||trunc(coalesce(mp2.n_grubosc,mp.n_grubosc,0))::text ||';'|| " +
                "        'L= '||zs.dlugl::text||'  B= '||zs.szerb::text ||';'||zs.lpkmk::text as sort, " +
                "        zs.ilosckrat - coalesce(ps.ilosc,0) as ilosc " +

                " from kraty.kr_zlec_spec zs " +
                " left join ( select ps.id_kr_zlec_spec, sum(ilosc) as ilosc " +
                "             from kraty.kr_paczki_spec  ps " +
                "             join kraty.kr_paczki       pa on pa.id=ps.id_kr_paczki and coalesce(pa.status,0)>=0 " +
                                                                                     " and pa.id_kr_zlec=:id_kr_zlec " +
                "             where ps.id_kr_zlec_spec is not null " +
				"             group by  ps.id_kr_zlec_spec " +
                "           ) ps on   ps.id_kr_zlec_spec=zs.id " +
                " left join kraty.mg_slin_parametry mp on mp.id_mg_slin = coalesce(zs.id_mg_slin_nosny,zs.id_mg_slin_mata) " +
                " left join kraty.mg_slin_parametry mp2 on mp2.id_mg_slin = mp.id_mg_slin_mat  " +

                " where coalesce(zs.ilosckrat,0) > coalesce(ps.ilosc,0) and zs.id_kr_zlec=:id_kr_zlec " +

                " order by zs.rodzaj, zs.ocynk, zs.wyciecie, mp.n_szerokosc, mp.n_grubosc, zs.oczkox, zs.oczkoy, zs.dlugl+zs.szerb desc, zs.lpkmk "
                ))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The row string holds the seven fields of the sort column, then the
                            // quantity at field 7 and the item id at field 8. The trailing empty
                            // fields keep Split long enough that the draw handlers can index
                            // fields 0 to 7 on any row.
                            lZlecSpec.Items.Add(
                                reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[0].ToString() + 
                                ";;;;;;;;;;"
                                );
                        }
                    }
                }
                catch (Exception exc)
                {
                    Messages.ShowError(exc.Message, "Błąd przy czytaniu kr_zlec_spec.", true);
                    SendKeys.Send("{Escape}");
                    return;
                }
            }


            // Loads order-level additions, those not tied to an item, that still have quantity to
            // pack. An addition is listed only when it is not invoiced, or when its warehouse code
            // does not start with any of the prefixes in the pattern. Packed quantities count only
            // package rows with a positive quantity in non-negative-status packages of this order.
            using (IDbCommand cmd = DbFactory.GetCommand(
                " select zd.id::text, 'ZZ'::text as rodzaj, case when coalesce(zd.ocynk,false) then 'T' else 'N' end, case when coalesce(zd.wyciecie,false) then 'T' else 'N' end, mg.indek, zd.lporz::text, " +
                "         coalesce(zd.ilosc_szt,0) - coalesce(ps.ilosc,0) as ilosc " +
                "    from kraty.kr_zlec_dodatki zd " +
                "    left join ( select ps.id_kr_zlec_dodatki, sum(ilosc) as ilosc " +
                "                from kraty.kr_paczki_spec  ps " +
                "                join kraty.kr_paczki       pa on pa.id=ps.id_kr_paczki and coalesce(pa.status,0)>=0 and ps.ilosc>0 " +
                                                                                         " and pa.id_kr_zlec=:id_kr_zlec " +
                "                where    ps.id_kr_zlec_dodatki is not null " +
                "                group by ps.id_kr_zlec_dodatki " +
                "              ) ps on   ps.id_kr_zlec_dodatki=zd.id " +
                "     left join mg_slin mg on mg.id=zd.id_mg_slin " +

                "    where zd.id_kr_zlec_spec is null " +

                "    and (  coalesce(zd.poz_fakturowana,false)=false " +
                         " or " +
                         " ( select mg.magazyn !~ '^U|^T|^04|^W|^03|^05|^06|^80' from mg_magazyny mg where id = zd.id_mg_magazyny ) " +
                        " ) " +

                "    and coalesce(zd.ilosc_szt,0) > 0 and zd.id_kr_zlec=:id_kr_zlec " +

                "    and coalesce(zd.ilosc_szt,0) > coalesce(ps.ilosc,0) " +

                "  order by zd.lporz "
                ))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Addition rows carry ZZ in field 0 and fill the same positions as
                            // item rows. Flags go in fields 1 and 2, the index in field 3, and
                            // fields 4 and 5 stay empty. The line number goes in field 6, the
                            // quantity in field 7 and the id in field 8. PaczkaSpecInsert uses the
                            // ZZ marker to tell the two kinds apart.
                            lZlecSpec.Items.Add(
                                    reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[3].ToString() + ";" +
                                    reader[4].ToString() + ";;;" + reader[5].ToString() + ";" + reader[6].ToString() + ";" + reader[0].ToString() +
                                    ";;;;"
                                    );
                        }
                    }
                }
                catch (Exception exc)
                {
                    Messages.ShowError(exc.Message, "Błąd przy czytaniu kr_zlec_dodatki.", true);
                    SendKeys.Send("{Escape}");
                    return;
                }
            }


            // Reached only when both pool queries succeeded; their error paths return before
            // loading packages.
            ReadPaczki();
        } // end PaczkiOpen

        /// <summary>
        /// Reloads the package list of the current order, sorted by package number, and empties the
        /// contents list because no package stays selected after the rebuild. Callers that need the
        /// selection back restore SelectedIndex themselves. A read error closes the view with
        /// Escape.
        /// </summary>
        public void ReadPaczki()
        {

            lPaczki.Items.Clear();
            lPaczkiSpec.Items.Clear();

            // Field 3 is the number of production lists as text. The left join gives null for a
            // package without lists, which becomes an empty field, and
            // lPaczki_SelectedIndexChanged treats that empty field as editable. Weight and height
            // are rounded to whole numbers.
            string sql = 
                " select pa.id, " +
                "        pa.paczkanr, " +
                "        pa.ocynk, " +
                "        lp.ilosc_lp, " +
                "        pa.status, " + 
                "        trunc(round(pa.waga,0)), " +
                "        trunc(round(pa.gab_wy,0)) " +

                " from kraty.kr_paczki pa " +
                " left join ( select lp.id_kr_paczki, count(1)::text as ilosc_lp " +
                "             from kraty.kr_listyproduk lp " +
                "             group by  lp.id_kr_paczki " +
                "           ) lp on lp.id_kr_paczki=pa.id " +
                " where pa.id_kr_zlec=:id_kr_zlec " +
				" order by paczkanr ";

            string strOcynk = "";
			using (IDbCommand cmd = DbFactory.GetCommand(sql))
			{

			cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
			try
			{
				using (IDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						// The ocynk column reads as True, False or empty; only True gives T, so a
						// null flag shows as N. button1_Click compares these T/N letters with
						// field 1 of the order rows.
						strOcynk = reader[2].ToString() == "True" ? "T" : "N";
						// Row layout is id, number, ocynk, list count, status, weight and height,
						// followed by padding. Paczki_DrawItem shows fields 1 to 6 and hides the
						// id.
						lPaczki.Items.Add(
							reader[0].ToString() + ";" + 
							reader[1].ToString() + ";" + 
							strOcynk + ";" + 
							reader[3].ToString() + ";" + 
							reader[4].ToString() + ";" + 
							reader[5].ToString() + ";" + 
							reader[6].ToString() +";;;;;;;;;;;"
							);
					}
				}
			}
			catch (Exception exc)
			{
				Messages.ShowError(exc.Message, "Błąd przy czytaniu kr_paczki.", true);
				SendKeys.Send("{Escape}");
				return;
			}
			}
		}

		/// <summary>
		/// Acts only when the control becomes hidden. It writes unsaved content of an editable
		/// package and detaches itself, so the next PaczkiOpen attaches exactly one copy. It then
		/// releases the order lock and refreshes the two parent grids.
		/// </summary>
		private void MyControl_VisibleChanged(object sender, EventArgs e) {
			if (!controlPanel.MyControl.Visible)
				{

				// Same condition as every other save point: only an editable, selected package
				// with pending changes is written.
				if (edit_paczka && id_kr_paczki > 0 && saveSpec)
				{
					PaczkaSpecInsert();

				}

				saveSpec = false;
				controlPanel.MyControl.VisibleChanged -= MyControl_VisibleChanged;

				// A release error is only reported; the grids are refreshed either way.
				using (IDbCommand cmd = DbFactory.GetCommand(" select iksys.lockrow(false, :_from, :_id::bigint) "))
				{
					cmd.Parameters.Add(DbFactory.GetDataParameter("_from", "kraty.kr_zlec"));
					cmd.Parameters.Add(DbFactory.GetDataParameter("_id", id_kr_zlec));
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch (Exception exc)
					{
						Messages.ShowError(exc.Message, "Błąd przy delete w iksys.lockrow() ", true);
					}

				}

				controlPanel.ControlPanelController.Algor.GridRefresh("PRR04A");
				controlPanel.ControlPanelController.Algor.GridRefresh("PRR04");
			}
		}



		/// <summary>
		/// Returns the text of the first toolstrip item with the given name, searching the strips
		/// in order. It returns an empty string when the panel, its strips or a matching item is
		/// missing.
		/// </summary>
		public string GetControlText(string name)
        {
            if (controlPanel != null)
                if (controlPanel.ToolStrips != null)
                    foreach (MyToolStrip ts in controlPanel.ToolStrips)
                        foreach (ToolStripItem c in ts.Items)
                        {
                            if (c.Name == name)
                                return c.Text;
                        }
            return "";
        }

        /// <summary>
        /// For each strip, moves the first item with the given name to the end of that strip.
        /// </summary>
        public void SetControlText(string name, int lp)
        {
            if (controlPanel != null)
            {
                if (controlPanel.ToolStrips != null)
                {
                    foreach (ToolStrip ts in controlPanel.ToolStrips)
                    {
                        foreach (ToolStripItem c in ts.Items)
                        {
                            if (c.Name == name)
                            {
                                // Removing and re-adding changes the collection being enumerated,
                                // so the loop must break at once; continuing the foreach would
                                // throw.
                                ts.Items.Remove(c);
                                ts.Items.Add(c);
                                break;
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Splits one order row into two rows of the same item, so part of an item can go into a
        /// package. The first row gets the quantity typed in the toolstrip field PACZKI_ilosckrat
        /// and the second gets the rest. Example: a row with quantity 10 and an entered 4 becomes
        /// rows of 4 and 6, both keeping the original id in field 8. If the row's quantity is not
        /// larger than the entered number, nothing changes.
        /// </summary>
        public void RozdzielIlosc()
        {
            if (zlec_status != 1)
                return;

            int Ilosc = 0;

            if (!int.TryParse(GetControlText("PACZKI_ilosckrat").ToString(), out Ilosc))
            {
                Messages.ShowMessage("Ilość nie podana prawidłowo.", "Komunikat", MessageBoxButtons.OK);
                return;
            }
            if (Ilosc <= 0)
            {
                Messages.ShowMessage("Ilość ma być dodatnia.", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            // Exactly one selected row is required; none or several only shows a message.
            if (lZlecSpec.SelectedItems.Count != 1)
            {
                Messages.ShowMessage("Do podziału ilości musi być zaznaczona jedna pozycja zlecenia. \n W paczce nie dzielimy ilości.", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            // Field 7 is the quantity in both item and addition rows.
            string s1 = lZlecSpec.Items[lZlecSpec.SelectedIndex].ToString().Split(';')[7];

            int zlecIlosc = 0;
            if (int.TryParse(s1, out zlecIlosc))
            {

                if (zlecIlosc > Ilosc)
                {
                    string x = lZlecSpec.Items[lZlecSpec.SelectedIndex].ToString();
                    string s = "";
                    // Copies fields 0 to 6 with their separators, so the new rows keep the display
                    // fields and get a new quantity and the same id.
                    for (int i = 0; i < 7; i++)
                        s += x.Split(';')[i] + ";";
                    // The original row is removed before the two new ones are added. Because the
                    // list is sorted, the new rows take their places by string order.
                    lZlecSpec.Items.Remove(lZlecSpec.SelectedItem);
                    lZlecSpec.Items.Add(s + Ilosc.ToString() + ";" + x.Split(';')[8] + ";;;;");
                    lZlecSpec.Items.Add(s + (zlecIlosc - Ilosc).ToString() + ";" + x.Split(';')[8] + ";;;;");
                }

            }

        }

        /// <summary>
        /// Deletes the selected package after returning its contents to the order list. It does
        /// nothing unless the order status is 1, a package is selected and editable, and exactly
        /// one package row is selected.
        /// </summary>
        public void PaczkaDelete()
        {
            if (zlec_status != 1)
                return;

            if (id_kr_paczki == 0)
                return;

            if (!edit_paczka)
                return;

            if (lPaczki.SelectedItems.Count != 1)
                return;


            // Every content row goes back into the pool. The contents list is then emptied, so
            // PaczkaSpecInsert sends empty arrays and the stored content is cleared before the
            // package row is deleted.
            for (int i = 0; i < lPaczkiSpec.Items.Count; i++)
            {
                object o = lPaczkiSpec.Items[i];
                lZlecSpec.Items.Add(o);
                saveSpec = true;
            }
            lPaczkiSpec.Items.Clear();
            PaczkaSpecInsert();

            // The flag set while moving rows is cleared because the empty content has just been
            // written.
            saveSpec = false;

            using (IDbCommand cmd = DbFactory.GetCommand(" delete from kraty.kr_paczki where id=:id_kr_paczki::bigint "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_paczki", id_kr_paczki));

                try
                {
                    cmd.ExecuteNonQuery();
                    // The list row and the id are dropped only after the delete succeeds; on
                    // failure the view is closed with Escape.
                    lPaczki.Items.Remove(lPaczki.SelectedItem);
                    lPaczkiSpec.Items.Clear();
                    id_kr_paczki = 0;
                }
                catch (Exception exc)
                {
                    Messages.ShowError(exc.Message, "Błąd przy delete kr_paczki.", true);
                    SendKeys.Send("{Escape}");
                }
                finally
                {
                    cmd.Parameters.Clear();
                }

            }


        }

        /// <summary>
        /// Creates a new package for the order. Pending content of the current package is written
        /// first and the selection state is reset. The number comes from the toolstrip field
        /// PACZKI_paczkanr. If that is empty, it is one more than the highest package number among
        /// all orders with the same register, year and order number.
        /// </summary>
        public void PaczkaInsert()
        {
            if (zlec_status != 1)
            {
                Messages.ShowMessage("Dodawać Paczki można gdy Status = Realizacja.", "Paczki", MessageBoxButtons.OK);
                return;
            }

            if (id_kr_paczki > 0 && saveSpec)
            {
                PaczkaSpecInsert();
            }

            id_kr_paczki = 0;
            saveSpec = false;

            string nr_paczki = GetControlText("PACZKI_paczkanr");

            if (nr_paczki == "")
            {

                // Example: if those sibling orders hold packages up to number 7, the query returns
                // 7 and the new number is 8. With no packages the maximum is null, which reads as
                // an empty string, and the number becomes 1.
                using (IDbCommand cmd = DbFactory.GetCommand(
                    " select max(paczkanr) as paczkanr " +
                    " from ( " +
                    "        select max(paczkanr) as paczkanr " +
                    "        from ( " +
                    "                select   id_kr_rejestry_zlec, rok_kal, nr_zlec " +
                    "                from kraty.kr_zlec zl " +
                    "                where id=:id_kr_zlec " +
                    "                ) zz " +
                    "              join kraty.kr_zlec zl on  ( zl.id_kr_rejestry_zlec, zl.rok_kal, zl.nr_zlec ) = ( zz.id_kr_rejestry_zlec, zz.rok_kal, zz.nr_zlec ) " +
                    "        join kraty.kr_paczki pa on pa.id_kr_zlec=zl.id " +
                    "        group by zl.id " +
                    "       ) x "
                    ))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                if (reader[0].ToString() == "")
                                    nr_paczki = "1";
                                else
                                {
                                    int n;
                                    if (int.TryParse(reader[0].ToString(), out n))
                                        nr_paczki = (n + 1).ToString();

                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Messages.ShowError(exc.Message, "Błąd przy czytaniu kr_paczki.", true);
                    }
                }

            }

            // A typed number that is not an integer stops here. So does a computed maximum that
            // could not be parsed, since it leaves the text empty.
            int i = 0;
            if (!int.TryParse(nr_paczki, out i))
            {
                Messages.ShowMessage("Numer paczki musi byc typu numerycznego.", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            // The ocynk argument comes from the toolstrip checkbox, and the last argument is
            // passed as null.
            using (IDbCommand cmd = DbFactory.GetCommand(
                "select kraty.Paczka_insert( :rok_kal::smallint, :id_kr_zlec::bigint, :paczkanr::integer, :ocynk::boolean, null::boolean /*, :wyciecie::boolean*/ )"
                ))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("rok_kal", rok_kal));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
                cmd.Parameters.Add(DbFactory.GetDataParameter("paczkanr", i));
				cmd.Parameters.Add(DbFactory.GetDataParameter("ocynk", ((MyToolStripCheckBox)chOcynk).CheckBoxControl.Checked));
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    Messages.ShowError(exc.Message, "Błąd przy kr_paczki.", true);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }

            // The list is rebuilt so the new package appears; no package is selected afterwards.
            lPaczki.Items.Clear();
            lPaczkiSpec.Items.Clear();
            ReadPaczki();

        }


        /// <summary>
        /// Writes the full current content of the selected package in one call, as three parallel
        /// arrays: item ids, addition ids and quantities. It does nothing unless the package is
        /// editable and selected. If the database returns false for any row, the lock is released
        /// and the whole screen is reloaded with PaczkiOpen, which drops unsaved in-memory changes.
        /// </summary>
        public void PaczkaSpecInsert()
        {

            bool _res = true;

            if (!edit_paczka)
                return;

            if (id_kr_paczki == 0)
                return;

            //wczytanie elementów do tablic

            long[] id_kr_zlec_spec = new long[lPaczkiSpec.Items.Count];
            long[] id_kr_zlec_dodatki = new long[lPaczkiSpec.Items.Count];
            int[] ilosc = new int[lPaczkiSpec.Items.Count];

            int i = 0;
            // Each row puts its id in exactly one of the two id arrays and 0 in the other: ZZ rows
            // are additions, all others are order items. Example: a ZZ row with quantity 3 and id
            // 55 gives item id 0, addition id 55 and quantity 3. Parsing runs before the try
            // block, so a row whose field 7 or 8 is not a number throws out of this method.
            foreach (object o in lPaczkiSpec.Items)
            {
                if (o.ToString().Split(';')[0] == "ZZ")
                {
                    id_kr_zlec_spec[i] = 0;
                    id_kr_zlec_dodatki[i] = long.Parse(o.ToString().Split(';')[8]);
                }
                else
                {
                    id_kr_zlec_spec[i] = long.Parse(o.ToString().Split(';')[8]);
                    id_kr_zlec_dodatki[i] = 0;
                }

                ilosc[i] = int.Parse(o.ToString().Split(';')[7]);

                i++;
            }

            using (IDbCommand cmd = DbFactory.GetCommand(
                     "select kraty.PaczkaSpec_insert( :id_kr_paczki::bigint, :id_kr_zlec::bigint, :a_id_kr_zlec_spec::bigint[], :a_id_kr_zlec_dodatki::bigint[], :a_ilosc::integer[] )"
                    ))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_paczki", id_kr_paczki));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
                cmd.Parameters.Add(DbFactory.GetDataParameter("a_id_kr_zlec_spec", id_kr_zlec_spec));
                cmd.Parameters.Add(DbFactory.GetDataParameter("a_id_kr_zlec_dodatki", id_kr_zlec_dodatki));
                cmd.Parameters.Add(DbFactory.GetDataParameter("a_ilosc", ilosc));
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Only a result that parses as false takes the reload path; true, null
                            // or other text is ignored.
                            if (bool.TryParse(reader[0].ToString(), out _res) && _res == false)
                            {
                                Messages.ShowMessage("Paczka źle spakowana", "Komunikat", MessageBoxButtons.OK);
                                // PaczkiOpen checks the lock and takes it again, so it is released
                                // here first.
                                using (IDbCommand _cmd = DbFactory.GetCommand(" select iksys.lockrow(false, :_from, :_id::bigint) "))
                                {
                                    _cmd.Parameters.Add(DbFactory.GetDataParameter("_from", "kraty.kr_zlec"));
                                    _cmd.Parameters.Add(DbFactory.GetDataParameter("_id", id_kr_zlec));
                                    try
                                    {
                                        _cmd.ExecuteNonQuery();
                                    }
                                    catch (Exception _exc)
                                    {
                                        Messages.ShowError(_exc.Message, "Błąd przy delete w iksys.lockrow() ", true);
                                    }

                                }
                                PaczkiOpen();
                                return;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    Messages.ShowError(exc.Message, "Błąd przy kr_paczki_spec.", true);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }

        }

        /// <summary>
        /// Loads the contents of the newly selected package. At this point id_kr_paczki still
        /// refers to the previously selected package, so that package's pending changes are saved
        /// first.
        /// </summary>
        private void lPaczki_SelectedIndexChanged(object sender, EventArgs e)
        {
            //zapisuje co dotychczas wczytane
            if (edit_paczka && id_kr_paczki > 0 && saveSpec)
            {
                PaczkaSpecInsert();
                saveSpec = false;
                // After the save, the list is reloaded so its status, weight and height columns
                // are re-read, and the old index is restored. Setting SelectedIndex raises this
                // handler again. saveSpec is already false then, so the nested call only loads
                // contents and does not save again.
                int i = lPaczki.SelectedIndex;
                lPaczki.Items.Clear();
                ReadPaczki();
                lPaczki.SelectedIndex = i;
            }

            id_kr_paczki = 0;
            edit_paczka = false;
            saveSpec = false;
            lPaczkiSpec.Items.Clear();

            if (lPaczki.SelectedItem is null)
                return;

            // A package with any production lists attached, meaning a non-empty field 3, is
            // view-only.
            if (lPaczki.SelectedItem.ToString().Split(';')[3] != "")
                edit_paczka = false;
            else
                edit_paczka = true;

            // A non-numeric id field leaves no package selected.
            if (long.TryParse(lPaczki.SelectedItem.ToString().Split(';')[0], out id_kr_paczki))
            {

                // Loads the package's order items with the quantity stored in the package, in the
                // same row format as the pool.
                using (IDbCommand cmd = DbFactory.GetCommand(
                    "  select zs.id::text, " +
                "        zs.rodzaj||';'||"+
                " case when coalesce(zs.ocynk,false) then 'T' else 'N' end ||';'|| " +
			 " case when coalesce(zs.wyciecie,false) then 'T' else 'N' end ||';'|| " +
			 " trunc(coalesce(zs.oczkox,0))::text||'x'||trunc(coalesce(zs.oczkoy,0))::text||';'|| " +
			 " trunc(coalesce(mp2.n_szerokosc,mp.n_szerokosc,0))::text||'x'||trunc(coalesce(mp2.n_grubosc,mp.n_grubosc,0))::text ||';'|| " +
			 " 'L='||zs.dlugl::text||'  B='||zs.szerb::text ||';'||zs.lpkmk::text as sort, " +
			 " ps.ilosc::text " +

			 " from  kraty.kr_paczki_spec ps " +
			 " join  kraty.kr_zlec_spec zs on zs.id=ps.id_kr_zlec_spec " +
			 " left join kraty.mg_slin_parametry mp on mp.id_mg_slin = coalesce(zs.id_mg_slin_nosny,zs.id_mg_slin_mata) " +
			 " left join kraty.mg_slin_parametry mp2 on mp2.id_mg_slin = mp.id_mg_slin_mat " +
			" where ps.id_kr_zlec=:id_kr_zlec " +
                "    and id_kr_paczki=:id_kr_paczki " +
                "  order by ps.id "
                    ))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_paczki", id_kr_paczki));
                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                lPaczkiSpec.Items.Add(
                                    reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[0].ToString() +
                                    ";;;;;;;;;;"
                            );
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // On a read error the selection state is reset, so later actions see no
                        // editable package.
                        id_kr_paczki = 0;
                        edit_paczka = false;
                        Messages.ShowError(exc.Message, "Błąd przy czytaniu kr_paczki_spec.", true);
                        return;
                    }
                }

                // Loads the package's additions in the same format as the pool's addition rows.
                // Only rows with a positive quantity in non-negative-status packages count. The
                // warehouse pattern here has fewer prefixes than the one in PaczkiOpen.
                using (IDbCommand cmd = DbFactory.GetCommand(
                    "  select zd.id::text, 'ZZ'::text as rodzaj, case when coalesce(zd.ocynk,false) then 'T' else 'N' end, case when coalesce(zd.wyciecie,false) then 'T' else 'N' end, mg.indek, " +
                    " zd.lporz::text, ps.ilosc::text " +

                    "    from kraty.kr_paczki_spec ps " +
                    "    join kraty.kr_paczki pa on pa.id= ps.id_kr_paczki and coalesce(pa.status,0)>=0 " +
                    "    join kraty.kr_zlec_dodatki zd on zd.id=ps.id_kr_zlec_dodatki and zd.id_kr_zlec_spec is null " +
                    "     left join mg_slin mg on mg.id=zd.id_mg_slin " +

                    "   where ps.ilosc>0  " +
                    "        and (  coalesce(zd.poz_fakturowana,false)=false " +
                             " or " +
                             " ( select mg.magazyn !~ '^U|^T|^04|^W|^03' from mg_magazyny mg where id = zd.id_mg_magazyny ) " +
                            " ) " +

                    "         and ps.id_kr_zlec=:id_kr_zlec " +
                    "         and ps.id_kr_paczki=:id_kr_paczki " +
                    "   order by ps.id  "


                    ))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", id_kr_zlec));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_paczki", id_kr_paczki));
                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                lPaczkiSpec.Items.Add(reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[3].ToString() + ";" +
                                reader[4].ToString() + ";;;" + reader[5].ToString() + ";" + reader[6].ToString() + ";" + reader[0].ToString() +
                                ";;;;"
                            );
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        id_kr_paczki = 0;
                        edit_paczka = false;
                        Messages.ShowError(exc.Message, "Błąd przy czytaniu kr_paczki_spec.", true);
                        return;
                    }
                }

            }
            else
            {
                id_kr_paczki = 0;
                edit_paczka = false;
            }

        }

        /// <summary>
        /// Moves selected order rows into the selected package and saves at once. It needs status 1
        /// and an editable selected package. A row moves only when its ocynk letter in field 1
        /// equals the package's letter in field 2 of the package row; other rows stay selected in
        /// the pool.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) //pokaż wybrane pachetki do paczki
        {
            if (zlec_status != 1)
                return;

            if (id_kr_paczki == 0)
            {
                Messages.ShowMessage("Wybierz paczke, a następnie dopisuj elementy.", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            if (!edit_paczka)
            {
                Messages.ShowMessage("Wybrana paczka ma przyłączone list produkcyjne - dopisywanie zablokowane.", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            string ocynk = lPaczki.SelectedItem.ToString().Split(';')[2];

            // Matching rows are copied first and removed in a second loop, because removing from
            // Items also changes SelectedItems.
            for (int i = 0; i < lZlecSpec.SelectedItems.Count; i++)
            {
                object o = lZlecSpec.SelectedItems[i];


                string ci_ocynk = o.ToString().ToString().Split(';')[1];

                if (ci_ocynk == ocynk)
                {
                    lPaczkiSpec.Items.Add(o);
                    saveSpec = true;
                }
                else if (ci_ocynk == ocynk && o.ToString().ToString().Split(';')[0] == "ZZ")
                {
                    lPaczkiSpec.Items.Add(o);
                    saveSpec = true;
                }
            }

            // Walks the selection from the end, so removing a row does not shift the indexes still
            // to be visited.
            for (int i = lZlecSpec.SelectedItems.Count - 1; i >= 0; i--)
            {
                object o = lZlecSpec.SelectedItems[i];

                string ci_ocynk = o.ToString().ToString().Split(';')[1];
                string ci_wyciecie = o.ToString().ToString().Split(';')[2];

                if (ci_ocynk == ocynk)
                    lZlecSpec.Items.Remove(o);
                else if (ci_ocynk == ocynk && o.ToString().ToString().Split(';')[0] == "ZZ")
                    lZlecSpec.Items.Remove(o);
            }

            // saveSpec is true only if at least one row moved, so a click with no matching rows
            // writes nothing.
            if (edit_paczka && id_kr_paczki > 0 && saveSpec)
            {
                PaczkaSpecInsert();
                saveSpec = false;
                int i = lPaczki.SelectedIndex;
                lPaczki.Items.Clear();
                ReadPaczki();
                lPaczki.SelectedIndex = i;
            }

        }

        /// <summary>
        /// Moves selected package rows back to the order list and saves at once. The same status
        /// and package checks as button1_Click apply, and there is no ocynk filter on the way back.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)  //usuń z paczki
        {
            if (zlec_status != 1)
                return;


            if (id_kr_paczki == 0)
            {
                Messages.ShowMessage("Wybierz paczke, a następnie dopisuj elementy.", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            if (!edit_paczka)
            {
                Messages.ShowMessage("Wybrana paczka ma przyłączone list produkcyjne - dopisywanie zablokowane.", "Komunikat", MessageBoxButtons.OK);
                return;
            }

            // Rows return unchanged, so an item split earlier comes back as a separate row with
            // its own quantity.
            for (int i = 0; i < lPaczkiSpec.SelectedItems.Count; i++)
            {
                object o = lPaczkiSpec.SelectedItems[i];
                lZlecSpec.Items.Add(o);
                saveSpec = true;
            }

            // Removes from the end of the selection for the same reason as in button1_Click.
            for (int i = lPaczkiSpec.SelectedItems.Count - 1; i >= 0; i--)
            {
                object o = lPaczkiSpec.SelectedItems[i];
                lPaczkiSpec.Items.Remove(o);
            }

            // Writes the reduced content and re-reads the package list, restoring the selection as
            // lPaczki_SelectedIndexChanged does.
            if (edit_paczka && id_kr_paczki > 0 && saveSpec)
            {
                PaczkaSpecInsert();
                saveSpec = false;
                int i = lPaczki.SelectedIndex;
                lPaczki.Items.Clear();
                ReadPaczki();
                lPaczki.SelectedIndex = i;
            }

        }

        /// <summary>
        /// Draws one row of the order list or the package-contents list as cells. It lays out the
        /// cell rectangles and fills the first eight with a horizontal gradient, lighter when the
        /// row is selected. It then draws fields 0 to 7 of the row string into them. Field 8, the
        /// id, is never drawn.
        /// </summary>
        private void Spec_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 arrives when there is no row to draw.
            if (e.Index == -1)
                return;


            // j starts at the row's left edge and each rectangle adds e.Bounds.Left again, so
            // cells are offset twice by that edge. Measured from j, the cells start at 0, 30, 60,
            // 90, 140, 190, 307, 347 and 397.
            int j = e.Bounds.Left;
            int w = 30;
            r[0] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 30;
            r[1] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 30;
            r[2] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 50;
            // This cell is 350 wide but the next one starts only 50 further on, so it reaches
            // under cells 4 to 7. Their fills come after it and cover its background, and its text
            // can overlap theirs.
            r[3] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w + 300, e.Bounds.Height);
            j += w;

            w = 50;
            r[4] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 117;
            r[5] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w =  40;
            r[6] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 50;
            r[7] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 60;
            r[8] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            String s1 = ((ListBox)sender).Items[e.Index].ToString();

            // Selected rows get a lighter gradient, navy text and a raised 3D border around the
            // whole row.
            if ((e.State & DrawItemState.Selected) != 0)
            {
                for (int i = 0; i < 8; i++)
                {
                    System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(r[i], Color.FromArgb(215, 210, 215),
                        Color.FromArgb(230, 225, 230),
                            System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

                    e.Graphics.FillRectangle(brush, r[i]);
                    brush.Dispose();
                }

                for (int i = 0; i < 8; i++)
                {
                    e.Graphics.DrawString(s1.Split(';')[i], e.Font, brush_fontSelect, r[i]);
                }
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Raised);

            }
            else // not selected
            {

                for (int i = 0; i < 8; i++)
                {
                    var brush = new System.Drawing.Drawing2D.LinearGradientBrush(r[i], Color.FromArgb(190, 185, 190),
                        Color.FromArgb(210, 205, 210),
                              System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

                    e.Graphics.FillRectangle(brush, r[i]);
                    brush.Dispose();
                }
                // Fill background of Item that is not selected using FromArgb color

                for (int i = 0; i < 8; i++)
                    e.Graphics.DrawString(s1.Split(';')[i], e.Font, brush_font, r[i]);
            }

        }


        /// <summary>
        /// Draws one package row. Seven cells are laid out, and field k of the row string, for k
        /// from 1 to 6, is drawn into rectangle k-1, so the id in field 0 is never shown.
        /// </summary>
        private void Paczki_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;

            int i = 0;
            int j = e.Bounds.Left;
            int w = 40;
            r[i++] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 60;
            r[i++] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 118;
            r[i++] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 58;
            r[i++] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 60;
            r[i++] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            w = 60;
            r[i++] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            
            // The last cell's width is the row width minus 100 pixels.
            w = e.Bounds.Width - 100;
            r[i++] = new Rectangle(e.Bounds.Left + j, e.Bounds.Top, w, e.Bounds.Height);
            j += w;

            

            String s1 = ((ListBox)sender).Items[e.Index].ToString();

            if ((e.State & DrawItemState.Selected) != 0)
            {
                // i is 7 here, so the loops run k from 1 to 6.
                for (int k = 1; k < i; k++)
                {

                    System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(r[k], Color.FromArgb(215,210,215),
                        Color.FromArgb(230, 225, 230),
                            System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

                    e.Graphics.FillRectangle(brush, r[k-1]);
                    brush.Dispose();
                }

                for (int k = 1; k < i; k++)
                    e.Graphics.DrawString(s1.Split(';')[k], e.Font, brush_fontSelect, r[k - 1]);
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Raised);

            }
            else // not selected
            {

                // The unselected branch uses a darker gradient and black text, with no border.
                for (int k = 1; k < i; k++)
                {
                    var brush = new System.Drawing.Drawing2D.LinearGradientBrush(r[k], Color.FromArgb(190, 185, 190),
                        Color.FromArgb(210, 205, 210),
                              System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

                    e.Graphics.FillRectangle(brush, r[k-1]);
                    brush.Dispose();
                }

                // Fill background of Item that is not selected using FromArgb color

                for (int k = 1; k < i; k++)
                    e.Graphics.DrawString(s1.Split(';')[k], e.Font, brush_font, r[k-1]);
            }

        }


    }
        

}
