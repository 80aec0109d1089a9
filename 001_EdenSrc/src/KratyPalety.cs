/*
 * Builds a pallet-packing screen inside a control panel with three lists: packages of the current
 * order group and contractor that are not yet packed, the pallets of the current shipment
 * contractor record, and the packages on the selected pallet. The >> and << buttons move packages
 * between them. PaletyOpen fills the lists from the kraty schema, using the master panel and the
 * PRR06/PRR06K panels chosen by ocynk_klient. PaletaInsert, PaletaDelete and the button handlers
 * write through kraty.palety_exe, passing a function name plus bigint, numeric and text arrays.
 * List items are semicolon-joined strings whose field positions are shared by the queries, the
 * handlers and the owner-draw routines, while _id_kr_wysylki_kontr and _id_kr_wysylki_palety carry
 * the current contractor record and pallet between calls. When the hosting control is hidden, the
 * weight totals are recalculated through palety_exe and the related grids are refreshed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Sql;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Src
{
    public class KratyPalety
    {
        /// <summary>
        /// Docked to fill Panel2 and parent of every other control here, so all the fixed Location
        /// values below are relative to it.
        /// </summary>
        private PictureBox pb;

        /// <summary>
        /// Available packages, one string per package: year, register, order, signed package
        /// number, T/N flag, weight, height, package id, order id, spec id, pallet id, lporz and
        /// raw weight (fields 0 to 12), followed by empty padding fields.
        /// </summary>
        private ListBox lKontrPaczki;
        /// <summary>
        /// Pallets, one string per pallet: lporz, the three pallet types, weight and pallet id
        /// (fields 0 to 5), followed by empty padding fields.
        /// </summary>
        private ListBox lPalety;
        /// <summary>
        /// Packages on the selected pallet, using the same 13-field layout as lKontrPaczki, with
        /// fields 9 to 11 holding the kr_wysylki_spec id, the pallet id and the spec lporz.
        /// </summary>
        private ListBox lPaletySpec;

        private Label lbKontrPaczki;
        private Label lbPalety;
        private Label lbPaletySpec;

        private Button button1;
        private Button button2;
        
        /// <summary>
        /// Order-group filter read in PaletyOpen; an empty string also matches orders whose zlepr
        /// is null, because the queries compare coalesce(zl.zlepr,'').
        /// </summary>
        private string _zlepr = "";
        
        /// <summary>
        /// Contractor filter read in PaletyOpen; 0 also matches orders with a null id_kontr_perso,
        /// through coalesce(...,0).
        /// </summary>
        private long _id_kontr_perso;
        /// <summary>
        /// Id of the kr_wysylki_kontr row taken from the master panel in PaletyOpen. It is used for
        /// the pallet lists, for new pallets and for the weight updates when the control is hidden.
        /// When it is 0, ReadPalety lists every pallet of the shipment instead.
        /// </summary>
        private long _id_kr_wysylki_kontr;
        /// <summary>
        /// Currently selected pallet; 0 means none. Both arrow buttons refuse to work while it is
        /// 0, and PaletyOpen resets it to 0 so the user has to pick a pallet in lPalety first.
        /// </summary>
        private long _id_kr_wysylki_palety;
        /// <summary>
        /// Shipment id, assigned only in MyControl_VisibleChanged from the PRR06 or PRR06K panel.
        /// </summary>
        private long _id_kr_wysylki;
        
        /// <summary>
        /// The RoyalBlue brush writes the text of selected rows and the Black brush writes all
        /// other rows in both draw handlers.
        /// </summary>
        private SolidBrush brush_fontSelect = new SolidBrush(Color.RoyalBlue);
        private SolidBrush brush_font = new SolidBrush(Color.Black);

        private SolidBrush brushSelectColor = new SolidBrush(Color.WhiteSmoke);
        private SolidBrush brushBackColor1 = new SolidBrush(Color.Snow);
        private SolidBrush brushBackColor2 = new SolidBrush(Color.GhostWhite);

        /// <summary>
        /// Column rectangles shared by both draw handlers; each DrawItem call recomputes them
        /// before use, so no value carries over from one row to the next.
        /// </summary>
        private Rectangle[] r = new Rectangle[10];

        private MyControlPanel controlPanel;
        /// <summary>
        /// Chooses the panel family: "O" reads PRR06, PRR06SPEC and PRR06POZ, and "K" reads the
        /// PRR06K variants. Any other value leaves the panel reads null, so the shipment ids fall
        /// back to 0 and the package query text stays empty.
        /// </summary>
        private string ocynk_klient;

        /// <summary>
        /// Builds the whole UI at fixed pixel positions and hooks the visibility handler. It loads
        /// no data; PaletyOpen has to be called to fill the lists.
        /// </summary>
        public KratyPalety(MyControlPanel controlPanel, string ocynk_klient)
        {
            this.controlPanel = controlPanel;
            this.ocynk_klient = ocynk_klient;

            // pb 
            pb = new MyPictureBox(new PanelParams(), controlPanel.Panel2);
            pb.Name = "pictureBox";
            controlPanel.Panel2.Controls.Add(pb);
            pb.Dock = DockStyle.Fill;
            pb.Enabled = true;
            // Brings the picture box in front of any other controls already in Panel2, so the
            // packing UI is the visible layer.
            pb.BringToFront();

            // lbKontrPaczki
            lbKontrPaczki = new Label();
            lbKontrPaczki.Location = new Point(20, 12);
            lbKontrPaczki.Size = new Size(303, 17);
            lbKontrPaczki.Font = new Font("Tahoma", 9, FontStyle.Regular);
            // The spacing of this header is tuned to the column widths in Spec_DrawItem. Its seven
            // titles cover fields 0 to 6, which are the columns that fall inside the list's width.
            lbKontrPaczki.Text = "  Rok   Rej.   Zlecenie   Paczka O Waga[kg] Wys[mm]";
            pb.Controls.Add(lbKontrPaczki);

            // lbPalety
            lbPalety = new Label();
            lbPalety.Location = new Point(380, 12);
            lbPalety.Size = new Size(300, 17);
            lbPalety.Font = new Font("Tahoma", 9, FontStyle.Regular);
            lbPalety.Text = "   Lp       Paleta1    Paleta2    Paleta3        Waga[kg]  ";
            pb.Controls.Add(lbPalety);

            // lbPaletySpec
            lbPaletySpec = new Label();
            lbPaletySpec.Location = new Point(380, 262);
            lbPaletySpec.Size = new Size(303, 17);
            lbPaletySpec.Font = new Font("Tahoma", 9, FontStyle.Regular);
            lbPaletySpec.Text = "  Rok   Rej.   Zlecenie  Paczka O Waga[kg] Wys[mm]";
            pb.Controls.Add(lbPaletySpec);


            // lKontrPaczki
            lKontrPaczki = new ListBox();
            lKontrPaczki.Location = new Point(20, 25);
            lKontrPaczki.Size = new Size(300, 350);
            lKontrPaczki.BackColor = Color.FromArgb(230, 225, 230);
            lKontrPaczki.Font = new Font("Tahoma", 9, FontStyle.Regular);
            // Owner drawing is required because rows are raw semicolon strings; Spec_DrawItem
            // splits them into columns, and with normal drawing the raw string would be shown.
            lKontrPaczki.DrawMode = DrawMode.OwnerDrawFixed;
            lKontrPaczki.BorderStyle = BorderStyle.Fixed3D;
            lKontrPaczki.ItemHeight = 21;
            lKontrPaczki.DrawItem += new DrawItemEventHandler(Spec_DrawItem);
            // MultiExtended lets the user select several packages with Shift or Ctrl;
            // button1_Click processes every selected item.
            lKontrPaczki.SelectionMode = SelectionMode.MultiExtended;
            // Sorted compares the whole strings as text, so the display order follows the leading
            // year, register and order text rather than the SQL order by. Packages moved back from
            // a pallet are inserted in that same text order.
            lKontrPaczki.Sorted = true;
            pb.Controls.Add(lKontrPaczki);

            // lPalety
            lPalety = new ListBox();
            lPalety.Location = new Point(380, 25);
            lPalety.Size = new Size(300, 250);
            lPalety.BackColor = Color.FromArgb(220, 215, 220);
            lPalety.Font = new Font("Tahoma", 9, FontStyle.Regular);
            lPalety.DrawMode = DrawMode.OwnerDrawFixed;
            lPalety.BorderStyle = BorderStyle.Fixed3D;
            lPalety.ItemHeight = 21;
            lPalety.DrawItem += new DrawItemEventHandler(Palety_DrawItem);
            // Selecting a pallet sets _id_kr_wysylki_palety and loads its packages. Several
            // methods rely on this by setting SelectedIndex to trigger the reload.
            lPalety.SelectedIndexChanged += new EventHandler(lPaczki_SelectedIndexChanged);
            // Left unsorted so the pallets keep the lporz order in which the queries return them
            // and the new rows are appended.
            lPalety.Sorted = false;

            pb.Controls.Add(lPalety);

            // lPaletySpec
            lPaletySpec = new ListBox();
            lPaletySpec.Location = new Point(380, 277);
            lPaletySpec.Size = new Size(300, 90);
            lPaletySpec.Font = new Font("Tahoma", 9, FontStyle.Regular);
            lPaletySpec.DrawMode = DrawMode.OwnerDrawFixed;
            lPaletySpec.BorderStyle = BorderStyle.Fixed3D;
            lPaletySpec.ItemHeight = 21;
            lPaletySpec.BackColor = Color.FromArgb(225, 220, 225);
            lPaletySpec.DrawItem += new DrawItemEventHandler(Spec_DrawItem);
            lPaletySpec.SelectionMode = SelectionMode.MultiExtended;
            pb.Controls.Add(lPaletySpec);

            // button1
            button1 = new Button();
            button1.Location = new Point(325, 200);
            button1.Size = new Size(50, 20);
            button1.Font = new Font("Tahoma", 7, FontStyle.Bold);
            button1.BackColor = Color.DarkSeaGreen;
            button1.Text = ">>";
            button1.Click += new EventHandler(button1_Click);
            pb.Controls.Add(button1);

            // button2
            button2 = new Button();
            button2.Location = new Point(325, 230);
            button2.Size = new Size(50, 20);
            button2.Font = new Font("Tahoma", 7, FontStyle.Bold);
            button2.BackColor = Color.PaleVioletRed;
            button2.Text = "<<";
            button2.Click += new EventHandler(button2_Click);
            pb.Controls.Add(button2);

            // These calls run after all child controls have been added to pb; what they do is
            // defined in MyForm and MyControlPanel.
            controlPanel.MyForm.RegexSaveAllIdFields(controlPanel.SpecMasterPanel);
            controlPanel.CreateMasterText();
            // Hiding the hosting control is the moment when the weight totals are written back,
            // see MyControl_VisibleChanged.
            controlPanel.MyControl.VisibleChanged += MyControl_VisibleChanged;
        }

        /// <summary>
        /// Runs on every visibility change, but acts only on hide. It issues four palety_exe calls
        /// in a fixed order: two weight updates for the contractor record, then two for the whole
        /// shipment. After that it refreshes the three grids of the active panel family. Each
        /// failure shows an error and sends Escape, but the remaining calls still run.
        /// </summary>
        void MyControl_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the control does nothing here; all work happens when the control becomes
            // hidden.
            if (controlPanel.MyControl.Visible == false)
            {
                // zapisane do kr_wysylki_kontr
                using (IDbCommand cmd = DbFactory.GetCommand(
                    " select kraty.palety_exe( :funkcja, array[:id_kr_wysylki_kontr]::bigint[], array[0.0]::numeric[], array['']::text[] ) "))
                {
                    // Uses the _id_kr_wysylki_kontr stored by the last PaletyOpen. Only the first
                    // element of each array carries data for this function; the numeric and text
                    // arrays are placeholders.
                    cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "update_kontr_waga"));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_kontr", _id_kr_wysylki_kontr));
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy update  kraty.kr_wysylki_kontr.", true);
                        SendKeys.Send("{Escape}");
                    }
                    finally { cmd.Parameters.Clear(); }
                }

                // zapisane do kr_wysylki_kontr
                using (IDbCommand cmd = DbFactory.GetCommand(
                    " select kraty.palety_exe( :funkcja, array[:id_kr_wysylki_kontr]::bigint[], array[0.0]::numeric[], array['']::text[] ) "))
                {
                    // Second contractor-level update, again keyed only by the contractor record
                    // id.
                    cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "update_kontr_waga_palet"));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_kontr", _id_kr_wysylki_kontr));
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy update  kraty.kr_wysylki_kontr.", true);
                        SendKeys.Send("{Escape}");
                    }
                    finally { cmd.Parameters.Clear(); }
                }

                object obj = null;

                // The shipment id comes from the header panel of the active family, PRR06 for "O"
                // and PRR06K for "K".
                if (ocynk_klient == "O")
                {
                    obj = ReadFieldPanel("PRR06", "id");
                }
                if (ocynk_klient == "K")
                {
                    obj = ReadFieldPanel("PRR06K", "id");
                }

                long nr = 0;

                // A null cell leaves nr at 0, and a DBNull or non-numeric value fails TryParse and
                // is also forced to 0. The shipment updates below therefore run with id 0 when no
                // header row is current.
                if (obj != null && long.TryParse(obj.ToString(), out nr) == false)
                {
                    nr = 0;
                }

                // Remembered in the field, but only this method assigns or reads it.
                _id_kr_wysylki = nr;

                // zapisane do kr_wysylki
                using (IDbCommand cmd = DbFactory.GetCommand(
                    " select kraty.palety_exe( :funkcja, array[:id_kr_wysylki]::bigint[], array[0.0]::numeric[], array['']::text[] ) "))
                {
                    // Shipment-level weight updates use the id just read from the panel rather
                    // than _id_kr_wysylki_kontr.
                    cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "update_waga"));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki", nr));
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy update  kraty.kr_wysylki.", true);
                        SendKeys.Send("{Escape}");
                    }
                    finally { cmd.Parameters.Clear(); }
                }

                // zapisane do kr_wysylki
                using (IDbCommand cmd = DbFactory.GetCommand(
                    " select kraty.palety_exe( :funkcja, array[:id_kr_wysylki]::bigint[], array[0.0]::numeric[], array['']::text[] ) "))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "update_waga_palet"));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki", nr));
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy update  kraty.kr_wysylki.", true);
                        SendKeys.Send("{Escape}");
                    }
                    finally { cmd.Parameters.Clear(); }
                }

                // Refreshes the header, spec and position grids of the active family so they show
                // the recalculated weights.
                if (ocynk_klient == "O")
                {
                    controlPanel.ControlPanelController.Algor.GridRefresh("PRR06");
                    controlPanel.ControlPanelController.Algor.GridRefresh("PRR06SPEC");
                    controlPanel.ControlPanelController.Algor.GridRefresh("PRR06POZ");
                }
                if (ocynk_klient == "K")
                {
                    controlPanel.ControlPanelController.Algor.GridRefresh("PRR06K");
                    controlPanel.ControlPanelController.Algor.GridRefresh("PRR06KSPEC");
                    controlPanel.ControlPanelController.Algor.GridRefresh("PRR06KPOZ");
                }
            }
        }

        /// <summary>
        /// Loads all three lists for the current master row. First it loads the unassigned packages
        /// matching the master row's zlepr and contractor, then the pallets of the contractor
        /// record, then the packages of the pallet current in the POZ panel. Any read error shows a
        /// message, sends Escape and returns early, leaving the later lists empty.
        /// </summary>
        public void PaletyOpen()
        {
            lKontrPaczki.Items.Clear();
            lPalety.Items.Clear();
            lPaletySpec.Items.Clear();

            _zlepr = "";

            _id_kontr_perso = 0;

            object zlepr = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("zlepr");
            // Only a string cell is used; DBNull or any other type gives "", which the query
            // matches against orders with a null or empty zlepr.
            if (zlepr is String) _zlepr = zlepr.ToString(); else _zlepr = "";

            object idKontaktPerso = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id_kontr_perso");
            // A null, DBNull or non-numeric contractor value becomes 0, which matches orders with
            // a null id_kontr_perso.
            if (idKontaktPerso != null && long.TryParse(idKontaktPerso.ToString(), out _id_kontr_perso) == false)
                _id_kontr_perso = 0;


            // kr_paczki
            StringBuilder query = new StringBuilder();
            // "O" lists packages with status 1 to 3 that have no kr_wysylki_spec row at all; the
            // left join with ws.id is null keeps only unmatched packages. Columns 9 to 11 are
            // constant zeros so the row has the same 13 fields as spec rows.
            if (ocynk_klient == "O")
            {
            query = new StringBuilder(
            " select zl.rok_kal, rz.rejestr, zl.nr_zlec::text||'.'||zl.nr_podzlec, " +
            "         case when coalesce(pa.b_wyrob,false) then '+'||pa.paczkanr::text else '-'||pa.paczkanr::text end as paczkanr, " +
            "         case when coalesce(pa.ocynk,false) then 'T' else 'N' end, " +
            "        pa.waga, pa.gab_wy::integer as wysokosc,  pa.id as id_kr_paczki, zl.id as id_kr_zlec" +
            "       ,0,0,0 "+
            "       ,pa.waga as waga_czarne "+
            " from kraty.kr_paczki pa " +
            " join kraty.kr_zlec zl on zl.id = pa.id_kr_zlec " +
            " join kraty.kr_rejestry_zlec rz on rz.id = zl.id_kr_rejestry_zlec " +
            " left join kraty.kr_wysylki_spec ws on ws.id_kr_paczki=pa.id " +
            " where pa.status>0 and pa.status<4 " +
            " and ws.id is null " +
            "       and coalesce(zl.zlepr,'')=:zlepr and coalesce(zl.id_kontr_perso,0)=:id_kontr_perso " +
            " order by zl.rok_kal, rz.rejestr, zl.nr_zlec, zl.nr_podzlec, pa.paczkanr ");
            }

            // "K" lists packages without the ocynk flag if they have status 1 to 3 or an
            // ocynk_powrot flag, and packages with the ocynk flag only if ocynk_powrot is set. A
            // null ocynk matches neither branch and is excluded. Packages already on a shipment
            // whose ocynkownia is false are also excluded. For returned ocynk packages the weight
            // is scaled: 100.00 becomes round(107.00,2); the unscaled weight stays in field 12.
            if (ocynk_klient == "K")
            {
                query = new StringBuilder(
                " select zl.rok_kal, rz.rejestr, zl.nr_zlec::text||'.'||zl.nr_podzlec, "+
                "          case when coalesce(pa.b_wyrob,false) then '+'||pa.paczkanr::text else '-'||pa.paczkanr::text end as paczkanr, "+
                "         case when coalesce(pa.ocynk,false) then 'T' else 'N' end, " +
                "         case when pa.ocynk and coalesce(ocynk_powrot,false)= true then round(pa.waga*1.07,2) else pa.waga end as waga, " +
                "         pa.gab_wy::integer as wysokosc,  pa.id as id_kr_paczki, zl.id as id_kr_zlec, 0::bigint as id,0::bigint as id_kr_wysylki_palety,0::int as lporz, pa.waga as waga_czarne "+
                " from kraty.kr_paczki pa   "+
                " join kraty.kr_zlec zl on zl.id = pa.id_kr_zlec  "+
                " join kraty.kr_rejestry_zlec rz on rz.id = zl.id_kr_rejestry_zlec  "+
                " where case when pa.ocynk    "+
                "             then coalesce(ocynk_powrot,false)= true "+
                "          when not pa.ocynk then (( pa.status>0 and pa.status<4  )or( coalesce(ocynk_powrot,false)=true))"+
                "          else false  "+
                "        end "+
                "         and coalesce(zl.zlepr,'')=:zlepr and coalesce(zl.id_kontr_perso,0)=:id_kontr_perso"+
                "       and pa.id not in ( "+
                "	select id_kr_paczki "+
                "	from kraty.kr_wysylki_spec ws "+
                "                        left join kraty.kr_wysylki_palety wp on wp.id=ws.id_kr_wysylki_palety "+
                "                        left join kraty.kr_wysylki_kontr wk on wk.id=wp.id_kr_wysylki_kontr "+
                "                        left join kraty.kr_wysylki wy on wy.id=wk.id_kr_wysylki "+
		        "                    where wy.ocynkownia=false "+
                " )"+
                " order by zl.rok_kal, rz.rejestr, zl.nr_zlec, zl.nr_podzlec, pa.paczkanr ");
            }

            // If ocynk_klient is neither "O" nor "K", the query text is empty here.
            using (IDbCommand cmd = DbFactory.GetCommand(query.ToString()))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("zlepr", _zlepr));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kontr_perso", _id_kontr_perso));

                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Joins the 13 columns with ';' and adds ten empty fields. The padding
                            // guarantees that the Split(';')[i] calls in the draw and button
                            // handlers never index past the end of the array.
                            lKontrPaczki.Items.Add(reader[0].ToString() + ";" + reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[3].ToString() + ";" +
                                reader[4].ToString() + ";" + reader[5].ToString() + ";" + reader[6].ToString() + ";" + reader[7].ToString() + ";" +
                                reader[8].ToString() + ";" + reader[9].ToString() + ";" + reader[10].ToString() + ";" + reader[11].ToString() + ";" + reader[12].ToString() + ";"+
                                ";;;;;;;;;;");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu kr_paczki.", true);
                    SendKeys.Send("{Escape}");
                    return;
                }
            }

            // palety
            _id_kr_wysylki_kontr = 0;

            // The master row's own id is the kr_wysylki_kontr id; null or non-numeric values give
            // 0.
            object obj = controlPanel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
            if (obj != null && long.TryParse(obj.ToString(), out _id_kr_wysylki_kontr) == false)
                _id_kr_wysylki_kontr = 0;

            // This pallet list is replaced at the end of the method by ReadPalety, which clears
            // lPalety and reloads it.
            using (IDbCommand cmd = DbFactory.GetCommand(
                "select lporz, paletaa, paletab, paletac, waga, id from kraty.kr_wysylki_palety where id_kr_wysylki_kontr=:id_kr_wysylki_kontr order by lporz "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_kontr", _id_kr_wysylki_kontr));

                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lPalety.Items.Add(reader[0].ToString() + ";" + reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[3].ToString() + ";" +
                                reader[4].ToString() + ";" + reader[5].ToString() + ";" +
                                ";;;;;;;;;;");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu kraty.kr_wysylki_palety.", true);
                    SendKeys.Send("{Escape}");
                    return;
                }
            }

            // Cleared so that a failed parse or a missing POZ row below leaves no stale pallet id.
            _id_kr_wysylki_palety = 0;

            // kr_wysylki_spec wybranej palety
            obj = null;
            // The pallet whose contents are shown first is the row current in the POZ panel of the
            // active family.
            if (ocynk_klient == "O")
            {
                obj = ReadFieldPanel("PRR06POZ", "id");
            }
            if (ocynk_klient == "K")
            {
                obj = ReadFieldPanel("PRR06KPOZ", "id");
            }

            if (obj != null && long.TryParse(obj.ToString(), out _id_kr_wysylki_palety) == false)
                _id_kr_wysylki_palety = 0;

            // With no current pallet in the POZ panel, lPaletySpec stays empty.
            if (_id_kr_wysylki_palety > 0)
            {
                using (IDbCommand cmd = DbFactory.GetCommand(
                " select zl.rok_kal, rz.rejestr, zl.nr_zlec::text||'.'||zl.nr_podzlec as zlecenie,"+
                "          case when coalesce(pa.b_wyrob,false) then '+'||pa.paczkanr::text else '-'||pa.paczkanr::text end as paczkanr,"+
                "         case when coalesce(pa.ocynk,false) then 'T' else 'N' end , "+
                "         case when pa.ocynk and coalesce(ocynk_powrot,false)= true then round(pa.waga*1.07,2) else pa.waga end as waga,"+
                "         pa.gab_wy::integer as wysokosc,  ws.id_kr_paczki, zl.id as id_kr_zlec, "+
                "         ws.id,  ws.id_kr_wysylki_palety, ws.lporz, pa.waga "+
                " from kraty.kr_wysylki_spec ws "+
                " join kraty.kr_paczki pa on pa.id=ws.id_kr_paczki"+
                " join kraty.kr_zlec zl on zl.id = pa.id_kr_zlec  "+
                " join kraty.kr_rejestry_zlec rz on rz.id = zl.id_kr_rejestry_zlec " +
                " where ws.id_kr_wysylki_palety=:id_kr_wysylki_palety " +
                " order by zl.rok_kal, rz.rejestr, zl.nr_zlec, zl.nr_podzlec, pa.paczkanr "))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_palety", _id_kr_wysylki_palety));

                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                lPaletySpec.Items.Add(reader[0].ToString() + ";" + reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[3].ToString() + ";" +
                                    reader[4].ToString() + ";" + reader[5].ToString() + ";" + reader[6].ToString() + ";" + reader[7].ToString() + ";" +
                                    reader[8].ToString() + ";" + reader[9].ToString() + ";" + reader[10].ToString() + ";" + reader[11].ToString() + ";" + reader[12].ToString() +";" +
                                    ";;;;;;;;;;");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu kraty.kr_wysylki_palety.", true);
                        SendKeys.Send("{Escape}");
                        return;
                    }
                }
            }

            // Reset after loading so the arrow buttons stay disabled until the user selects a
            // pallet in lPalety.
            _id_kr_wysylki_palety = 0;

            // ReadPalety clears lPaletySpec, so its items are copied out first and added back
            // afterwards. This keeps the POZ pallet's contents visible after the pallet list is
            // reloaded.
            object[] specItems = new object[lPaletySpec.Items.Count];
            lPaletySpec.Items.CopyTo(specItems, 0);
            ReadPalety();
            lPaletySpec.Items.AddRange(specItems);
        }

        /// <summary>
        /// Reloads lPalety and empties lPaletySpec. With a contractor record id it loads only that
        /// record's pallets; with id 0 it loads the pallets of every contractor record of the
        /// shipment current in PRR06 or PRR06K. Callers that need the pallet contents again must
        /// reselect a pallet afterwards.
        /// </summary>
        public void ReadPalety()
        {
            lPalety.Items.Clear();
            // Clearing the contents list here is why callers save lPaletySpec first or reselect a
            // pallet after the call.
            lPaletySpec.Items.Clear();

            if (_id_kr_wysylki_kontr > 0)
            {
                using (IDbCommand cmd = DbFactory.GetCommand(
                    "select lporz, paletaa, paletab, paletac, waga, id from kraty.kr_wysylki_palety where id_kr_wysylki_kontr=:id_kr_wysylki_kontr "+
                    "  order by lporz"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_kontr", _id_kr_wysylki_kontr));

                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                lPalety.Items.Add(reader[0].ToString() + ";" + reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[3].ToString() + ";" +
                                    reader[4].ToString() + ";" + reader[5].ToString()+";"  +
                                    ";;;;;;;;;;");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu kraty.kr_wysylki_palety.", true);
                        SendKeys.Send("{Escape}");
                        return;
                    }
                }
            }
            else
            {
                // The left join acts as an inner join because the where clause tests a column of
                // k; pallets are sorted by lporz across all contractor records.
                using (IDbCommand cmd = DbFactory.GetCommand(
                    "select p.lporz, p.paletaa, p.paletab, p.paletac, p.waga, p.id from kraty.kr_wysylki_palety p " +
                    "left join kraty.kr_wysylki_kontr k on p.id_kr_wysylki_kontr=k.id " +
                    "where k.id_kr_wysylki=:id_kr_wysylki  order by p.lporz "))
                {
                    object obj = null;
                    if (ocynk_klient == "O")
                    {
                        obj = ReadFieldPanel("PRR06", "id");
                    }
                    if (ocynk_klient == "K")
                    {
                        obj = ReadFieldPanel("PRR06K", "id");
                    }

                    long nr = 0;

                    // Same fallback as elsewhere: null, DBNull or non-numeric ids become 0, and
                    // the query then finds the pallets whose contractor record has shipment id 0.
                    if (obj != null && long.TryParse(obj.ToString(), out nr) == false)
                    {
                        nr = 0;
                    }
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki", nr));

                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                lPalety.Items.Add(reader[0].ToString() + ";" + reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[3].ToString() + ";" +
                                    reader[4].ToString() + ";" + reader[5].ToString() + ";" +
                                    ";;;;;;;;;;");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu kraty.kr_wysylki_palety.", true);
                        SendKeys.Send("{Escape}");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Searches every item of every tool strip for the given name. A combo box returns its
        /// SelectedValue, which may be null; any other item returns its Text. If the name is not
        /// found, or the panel has no tool strips, it returns an empty string.
        /// </summary>
        public object GetControlValue(String name)
        {
            if (controlPanel != null && controlPanel.ToolStrips != null)
            {
                foreach (MyToolStrip toolStrip in controlPanel.ToolStrips)
                {
                    foreach (ToolStripItem item in toolStrip.Items)
                    {
                        // The combo box test must come before the plain name test; otherwise a
                        // combo box would return its display text instead of its selected value.
                        if (item.Name == name && item as MyToolStripComboBox != null)
                        {
                            return (item as MyToolStripComboBox).ComboBox.SelectedValue;
                        }
                        if (item.Name == name)
                        {
                            return item.Text;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Same search as GetControlValue, but always returns Text, including for combo boxes; it
        /// returns an empty string when nothing matches.
        /// </summary>
        public String GetControlText(String name)
        {
            if (controlPanel != null && controlPanel.ToolStrips != null)
            {
                foreach (MyToolStrip toolStrip in controlPanel.ToolStrips)
                {
                    foreach (ToolStripItem item in toolStrip.Items)
                    {
                        if (item.Name == name)
                        {
                            return item.Text;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Finds the named item and moves it to the end of its tool strip by removing and re-adding
        /// it. The lp argument is not read.
        /// </summary>
        public void SetControlText(String name, int lp)
        {
            if (controlPanel != null && controlPanel.ToolStrips != null)
            {
                foreach (ToolStrip toolStrip in controlPanel.ToolStrips)
                {
                    foreach (ToolStripItem item in toolStrip.Items)
                    {
                        if (item.Name == name)
                        {
                            toolStrip.Items.Remove(item);
                            toolStrip.Items.Add(item);
                            // The break leaves the inner foreach right after Items was changed;
                            // continuing to enumerate a modified collection would throw. The outer
                            // loop still checks the remaining tool strips.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the single selected pallet and its contents through three palety_exe calls:
        /// delete_wysylki, delete_wysylki_spec and delete_wysylki_palety. Its packages go back to
        /// lKontrPaczki, and then the last remaining pallet is selected.
        /// </summary>
        public void PaletaDelete()
        {
            // Works only with exactly one selected pallet; lPalety uses single selection, so this
            // also returns when nothing is selected.
            if (lPalety.SelectedItems.Count != 1) return;

            bool b_palety = false;
            // True when the deleted pallet is not the last one in the list. For example, with
            // three pallets and index 1 selected, 1 != 2 gives true; with index 2 selected it is
            // false and the update_wysylki_palety call below is skipped.
            if ( lPalety.SelectedIndex != lPalety.Items.Count-1) b_palety = true;

            // Field 5 of a pallet row is its id.
            long.TryParse(lPalety.SelectedItem.ToString().Split(';')[5], out _id_kr_wysylki_palety);

            // delete_wysylki
            using (IDbCommand cmd = DbFactory.GetCommand(
                " select kraty.palety_exe( :funkcja, array[:id_kr_wysylki_palety]::bigint[], array[0.0]::numeric[], array['']::text[] ) "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "delete_wysylki"));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_palety", _id_kr_wysylki_palety));
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // A non-empty text returned by delete_wysylki is a message for the user,
                        // and it stops the method before anything is deleted or moved. An empty
                        // result lets the deletion continue.
                        if (reader.Read() && reader[0].ToString() != "")
                        {
                            Messages.ShowMessage("Uwaga : " + reader[0].ToString(), "Komunikat",
                                MessageBoxButtons.OK, MessageBoxIcon.None);
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy delete wysylki", true);
                }
            }

            // przypisanie do paczek w kr_wysylki
            for (int i = 0; i < lPaletySpec.Items.Count; i++)
            {
                // lPaletySpec holds the contents of the selected pallet, loaded by the selection
                // handler. Each row goes back to the available list, and the sorted list places it
                // in text order.
                object r = lPaletySpec.Items[i];
                lKontrPaczki.Items.Add(r);
            }
            
            // delete kr_wysylki_spec
            using (IDbCommand cmd = DbFactory.GetCommand(
                " select kraty.palety_exe( :funkcja, array[:id_kr_wysylki_palety]::bigint[], array[0.0]::numeric[], array['']::text[] ) "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "delete_wysylki_spec"));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_palety", _id_kr_wysylki_palety));
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy delete kr_wysylki_spec.", true);
                    SendKeys.Send("{Escape}");
                }
                finally { cmd.Parameters.Clear(); }
            }
            // Emptied here, before the pallet row itself is deleted, so the pallet's contents are
            // no longer shown.
            lPaletySpec.Items.Clear();

            // delete kr_wysylki_palety
            using (IDbCommand cmd = DbFactory.GetCommand(
                " select kraty.palety_exe( :funkcja, array[:id_kr_wysylki_palety]::bigint[], array[0.0]::numeric[], array['']::text[] ) "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "delete_wysylki_palety"));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_palety", _id_kr_wysylki_palety));
                try
                {
                    cmd.ExecuteNonQuery();

                    // The local list is changed only after delete_wysylki_palety succeeds; on an
                    // error the pallet row stays visible.
                    lPalety.Items.Remove(lPalety.SelectedItem);
                    lPaletySpec.Items.Clear();
                    _id_kr_wysylki_palety = 0;
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy delete kr_wysylki_palety.", true);
                    SendKeys.Send("{Escape}");
                }
                finally { cmd.Parameters.Clear(); }
            }

            // With no pallets left, nothing is selected and _id_kr_wysylki_palety stays 0.
            if (lPalety.Items.Count > 0)
            {
                if (b_palety)
                {
                    // prz lporz
                    using (IDbCommand cmd = DbFactory.GetCommand(
                        " select kraty.palety_exe( :funkcja, array[:id_kr_wysylki_kontr]::bigint[], array[0.0]::numeric[], array['']::text[] ) "))
                    {
                        // Called only when a pallet other than the last was removed, keyed by the
                        // contractor record id. ReadPalety then reloads the list so the lporz
                        // values shown come from the database.
                        cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "update_wysylki_palety"));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_kontr", _id_kr_wysylki_kontr));
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            Messages.ShowError(ex.Message, "Błąd przy delete kr_wysylki_palety.", true);
                            SendKeys.Send("{Escape}");
                        }
                        finally { cmd.Parameters.Clear(); }
                    }
                    ReadPalety();
                } // if
                // ustaw focus na current record
                lPalety.SelectedIndex = lPalety.Items.Count-1;
                // Selecting the last pallet has already raised the selection handler, which loads
                // its contents; the id is parsed again from field 5 of that row.
                long.TryParse(lPalety.SelectedItem.ToString().Split(';')[5], out _id_kr_wysylki_palety);
            }
        } // PaletaDelete

        /// <summary>
        /// Reads a field of the current row of the panel with the given name on the same form. The
        /// panel must exist; otherwise the as-cast yields null and the GetCellValue call throws.
        /// String values have each double quote replaced by a backslash and an apostrophe; other
        /// values, including DBNull, are returned unchanged.
        /// </summary>
        public object ReadFieldPanel(string panelName, string fieldName)
        {
            MyControlPanel panel = DalvofenBuilder.FindBottomControl(controlPanel.MyForm, panelName) as MyControlPanel;
            object obj = null;
            obj = panel.ControlPanelController.GetCellValue(fieldName);
            if (obj is String) obj = obj.ToString().Replace("\"", "\\'");
            return obj;
        } // ReadFieldPanel


        /// <summary>
        /// Creates a new pallet for the current contractor record and moves packages onto it. It
        /// sums the weights of the pallet types chosen in the tool strip, takes the next lporz and
        /// a new sequence id, and calls insert_paleta. It then appends and selects the pallet and
        /// calls button1_Click for the selected packages, or for the first package when none is
        /// selected.
        /// </summary>
        public void PaletaInsert()
        {
            // walidacjie
            if (ocynk_klient == "O" && ReadFieldPanel("PRR06SPEC", "id") == DBNull.Value) return;
            // Both checks compare by reference with DBNull.Value, so only a DBNull id in the SPEC
            // panel stops the insert; for any other ocynk_klient value neither check applies.
            if (ocynk_klient == "K" && ReadFieldPanel("PRR06KSPEC", "id") == DBNull.Value) return;
            // Cleared before the early return below, so when there are no packages the arrow
            // buttons are disabled until a pallet is selected again.
            _id_kr_wysylki_palety = 0;
            // A pallet is created only while at least one unassigned package is listed.
            if (lKontrPaczki.Items.Count == 0) return;

            // suma wag
            string paletaa = ""; string paletab = ""; string paletac = "";
            // The three pallet types come from the tool strip items named PALETY_paletaa,
            // PALETY_paletab and PALETY_paletac.
            object paa = GetControlValue("PALETY_paletaa");
            object pab = GetControlValue("PALETY_paletab");
            object pac = GetControlValue("PALETY_paletac");
            // Convert.ToString turns a null SelectedValue into an empty string, so an unset combo
            // box becomes "" and finds no mass below.
            paletaa = Convert.ToString(paa);
            paletab = Convert.ToString(pab);
            paletac = Convert.ToString(pac);

            decimal wag_paleta_a = 0.00M;
            decimal wag_paleta_b = 0.00M;
            decimal wag_paleta_c = 0.00M;

            // Looks up the unit mass masa_j of an index in mg_slin by its upper-cased code. The
            // same query runs once for each of the three types. A type with no match, or a mass
            // that does not parse, keeps a weight of 0.
            string qry_waga = "select masa_j from mg_slin s  join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id where upper(s.indek) = :paleta ";

            using (IDbCommand cmd = DbFactory.GetCommand(qry_waga))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("paleta", paletaa.ToUpper()));

                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            if (decimal.TryParse(reader[0].ToString(), out wag_paleta_a) == false) wag_paleta_a = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy wagi palet " + qry_waga, true);
                }
            }

            using (IDbCommand cmd = DbFactory.GetCommand(qry_waga))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("paleta", paletab.ToUpper()));

                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            if (decimal.TryParse(reader[0].ToString(), out wag_paleta_b) == false) wag_paleta_b = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy wagi palet " + qry_waga, true);
                }
            }
            using (IDbCommand cmd = DbFactory.GetCommand(qry_waga))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("paleta", paletac.ToUpper()));

                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            if (decimal.TryParse(reader[0].ToString(), out wag_paleta_c) == false) wag_paleta_c = 0;

                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy wagi palet " + qry_waga, true);
                }
            }

            // Only types whose text is exactly TypA, TypB or TypC count, matched with case. The
            // lookup above ignores case, so "typa" finds a mass but adds nothing. For example,
            // TypA with a mass of 25 and TypB with 20, plus an empty third type, give a waga of
            // 45.
            decimal waga = 0.00M;

            if (paletaa == "TypA") waga = waga + wag_paleta_a;
            if (paletab == "TypA") waga = waga + wag_paleta_b;
            if (paletac == "TypA") waga = waga + wag_paleta_c;

            if (paletaa == "TypB") waga = waga + wag_paleta_a;
            if (paletab == "TypB") waga = waga + wag_paleta_b;
            if (paletac == "TypB") waga = waga + wag_paleta_c;

            if (paletaa == "TypC") waga = waga + wag_paleta_a;
            if (paletab == "TypC") waga = waga + wag_paleta_b;
            if (paletac == "TypC") waga = waga + wag_paleta_c;

            int lporz = 0;
            // The next lporz is one above the highest for this contractor record: existing values
            // 1 and 2 give 3, and no pallets give coalesce(null,0)+1 = 1.
            string query = " select coalesce(max(lporz),0)+1 as lporz from kraty.kr_wysylki_palety where id_kr_wysylki_kontr=:id_kr_wysylki_kontr ";

            using (IDbCommand cmd = DbFactory.GetCommand(query))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_kontr", _id_kr_wysylki_kontr));
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            int.TryParse(reader[0].ToString(), out lporz);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu " + query, true);
                }
            }

            // The pallet id is taken from the sequence before the insert so it can be passed to
            // insert_paleta and stored in the new list row. If the read fails,
            // _id_kr_wysylki_palety stays at the 0 set above.
            query = " select nextval('kraty.kr_wysylki_palety_id_seq') ";

            using (IDbCommand cmd = DbFactory.GetCommand(query))
            {
                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            long.TryParse(reader[0].ToString(), out _id_kr_wysylki_palety);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu " + query, true);
                }
            }

            // insert into kr_wysylki_palety
            object obj = null;
            // The shipment id for the new pallet comes from the header panel of the active family;
            // null or non-numeric values give 0.
            if (ocynk_klient == "O")
            {
                obj = ReadFieldPanel("PRR06", "id");
            }
            if (ocynk_klient == "K")
            {
                obj = ReadFieldPanel("PRR06K", "id");
            }

            long nr = 0;

            if (obj != null && long.TryParse(obj.ToString(), out nr) == false)
            {
                nr = 0;
            }

            // Bigint array order is pallet id, contractor record id, lporz, shipment id and order
            // id; the numeric array holds the summed weight, and the text array holds the three
            // pallet types.
            using (IDbCommand cmd = DbFactory.GetCommand(" select kraty.palety_exe( :funkcja, array[:id_kr_wysylki_palety,:id_kr_wysylki_kontr,:lporz,:id_kr_wysylki,:id_kr_zlec]::bigint[], array[:waga]::numeric[], array[:paletaa,:paletab,:paletac]::text[] ) "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "insert_paleta"));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_palety", _id_kr_wysylki_palety));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki", nr));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_kontr", _id_kr_wysylki_kontr));
                cmd.Parameters.Add(DbFactory.GetDataParameter("lporz", lporz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("paletaa", paletaa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("paletab", paletab));
                cmd.Parameters.Add(DbFactory.GetDataParameter("paletac", paletac));
                cmd.Parameters.Add(DbFactory.GetDataParameter("waga", waga));
                long _id_kr_zlec = 0;
                // The order id comes from field 8 of the chosen package: the single selected
                // package, or the first package, which is selected here when none is. With several
                // packages selected it stays 0.
                if (lKontrPaczki.SelectedItems.Count == 1 && lKontrPaczki.Items.Count > 0)
                {
                    if (long.TryParse(lKontrPaczki.SelectedItem.ToString().Split(';')[8], out _id_kr_zlec))
                    {
                    }
                }
                else if (lKontrPaczki.SelectedItems.Count == 0 && lKontrPaczki.Items.Count > 0)
                {
                    lKontrPaczki.SelectedIndex = 0;
                    long.TryParse(lKontrPaczki.SelectedItem.ToString().Split(';')[8], out _id_kr_zlec);   
                }
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_zlec", _id_kr_zlec));

                try
                {
                    using (IDataReader reader = cmd.ExecuteReader())
                    {
                        // A non-empty text returned by insert_paleta is shown to the user and ends
                        // the method, so no row is added and no package is moved.
                        if (reader.Read() && reader[0].ToString() != "")
                        {
                            Messages.ShowMessage("Uwaga : " + reader[0].ToString(), "Komunikat",
                                MessageBoxButtons.OK, MessageBoxIcon.None);
                            return;
                        }
                    }

                    // The new row uses the lPalety layout: lporz, the three types, weight and id,
                    // then padding.
                    lPalety.Items.Add(lporz.ToString() + ";" + paletaa.ToString() + ";" + paletab.ToString() + ";" + paletac.ToString() + ";" + waga.ToString() + ";" + _id_kr_wysylki_palety.ToString() +
                        ";;;;;;;;;;");
                    // Selecting the new row raises the selection handler, which sets
                    // _id_kr_wysylki_palety from field 5 and loads its empty contents.
                    lPalety.SelectedIndex = lPalety.Items.Count - 1;
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy  insert_paleta", true);
                }
                finally { cmd.Parameters.Clear(); }
            }

            // specs zawartosci
            lPaletySpec.Items.Clear();
            // The move runs only for exactly one selected package, or for none, in which case the
            // first is selected; with several selected the new pallet stays empty.
            if (lKontrPaczki.SelectedItems.Count == 1 && lKontrPaczki.Items.Count > 0)
            {
                button1_Click(button1, EventArgs.Empty);
            }
            else if (lKontrPaczki.SelectedItems.Count == 0 && lKontrPaczki.Items.Count > 0)
            {
                lKontrPaczki.SelectedIndex = 0;
                button1_Click(button1, EventArgs.Empty);
            }
        }


        // event Selected Items

        private void lPaczki_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handler for lPalety despite its name. It always empties the contents list first,
            // then loads the kr_wysylki_spec rows of the newly selected pallet.
            lPaletySpec.Items.Clear();

            // When the selection is cleared, the method returns without resetting
            // _id_kr_wysylki_palety, so the previous pallet id is kept.
            if (lPalety.SelectedItem == null) return;

            // Field 5 is the pallet id; the loaded rows have the 13-field layout, with ws.id at
            // field 9, which button2_Click reads.
            if (long.TryParse(lPalety.SelectedItem.ToString().Split(';')[5], out _id_kr_wysylki_palety))
            {
                using (IDbCommand cmd = DbFactory.GetCommand(
                    " select zl.rok_kal, rz.rejestr, zl.nr_zlec::text||'.'||zl.nr_podzlec as zlecenie, " +
                    " case when coalesce(pa.b_wyrob,false) then '+'||pa.paczkanr::text else '-'||pa.paczkanr::text end as paczkanr," +
                    " case when coalesce(pa.ocynk,false) then 'T' else 'N' end, " +
                    " case when pa.ocynk and coalesce(ocynk_powrot,false)= true then round(pa.waga*1.07,2) else pa.waga end as waga," +
                    " pa.gab_wy::integer as wysokosc,  ws.id_kr_paczki, zl.id as id_kr_zlec,  " +
                    " ws.id,  ws.id_kr_wysylki_palety, ws.lporz, pa.waga " +
                    " from kraty.kr_wysylki_spec ws " +
                    " join kraty.kr_paczki pa on pa.id=ws.id_kr_paczki " +
                    " join kraty.kr_zlec zl on zl.id = pa.id_kr_zlec  " +
                    " join kraty.kr_rejestry_zlec rz on rz.id = zl.id_kr_rejestry_zlec " +
                    " where ws.id_kr_wysylki_palety=:id_kr_wysylki_palety " +
                    " order by zl.rok_kal, rz.rejestr, zl.nr_zlec, zl.nr_podzlec, pa.paczkanr "))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_palety", _id_kr_wysylki_palety));

                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                lPaletySpec.Items.Add(reader[0].ToString() + ";" + reader[1].ToString() + ";" + reader[2].ToString() + ";" + reader[3].ToString() + ";" +
                                    reader[4].ToString() + ";" + reader[5].ToString() + ";" + reader[6].ToString() + ";" + reader[7].ToString() + ";" +
                                    reader[8].ToString() + ";" + reader[9].ToString() + ";" + reader[10].ToString() + ";" + reader[11].ToString() + ";" + reader[12].ToString() + ";" +
                                    ";;;;;;;;;;");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu kraty.kr_wysylki_palety.", true);
                        SendKeys.Send("{Escape}");
                        return;
                    }
                }
                return;
            }
            // Reached only when field 5 does not parse, and then no pallet counts as selected.
            _id_kr_wysylki_palety = 0;
        }


        // button action

        void button1_Click(object sender, EventArgs e)
        {
            // Packages can only be added onto a selected pallet; PaletyOpen and PaletaInsert reset
            // this id to 0.
            if (_id_kr_wysylki_palety == 0)
            {
                Messages.ShowMessage("Wybierz palete, a następnie dopisuj paczki.", "Komunikat",
                     MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            // Handles each selected package in turn: it gets a new kr_wysylki_spec id, checks
            // whether the package is already on a shipment of the same kind, calls insert_click1
            // if it is not, and adds a row to lPaletySpec. Any returned message or error stops the
            // whole method before the selected packages are removed from lKontrPaczki.
            for (int i = 0; i < lKontrPaczki.SelectedItems.Count; i++)
            {
                object kp = lKontrPaczki.SelectedItems[i];

                // Reads fields 12, 5, 6 and 7 of the package row. Field 12 is the unscaled weight
                // and field 5 is the weight shown, which differ for returned ocynk packages in "K"
                // mode, for example 200 and 214.00. Field 6 is parsed into waga_do_palety but
                // never sent.
                string _waga_czarne = kp.ToString().Split(';')[12];
                string _waga = kp.ToString().Split(';')[5];
                string _waga_do_palety = kp.ToString().Split(';')[6];
                string _id_kr_paczki = kp.ToString().Split(';')[7];

                decimal waga_czarne = 0.0M;
                decimal waga = 0.0M;
                decimal waga_do_palety = 0.0M;

                decimal.TryParse(_waga_czarne, out waga_czarne);
                decimal.TryParse(_waga, out waga);
                decimal.TryParse(_waga_do_palety, out waga_do_palety);


                // Reassigning kp changes only the local variable, not the selected item, which is
                // removed later through SelectedItems.
                string kpText =  kp.ToString();
                string spec_lista = "";
                kp = "";

                // Copies fields 0 to 10, each followed by ';'. The new spec id and pallet id are
                // appended after them as fields 11 and 12.
                for (int j = 0; j < 11; j++)
                {
                    spec_lista += kpText.Split(';')[j] + ";";
                }

                long _id_kr_wysylki_spec = 0;
                using (IDbCommand cmd = DbFactory.GetCommand( "select nextval('kraty.kr_wysylki_spec_id_seq')"))
                {
                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // The sequence value is accepted only when the provider returns it
                                // as a long; otherwise it stays 0, and the check after the insert
                                // ends the method.
                                if (reader[0] is long) _id_kr_wysylki_spec = long.Parse(reader[0].ToString());
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy  select nextval('kraty.kr_wysylki_spec_id_seq')", true);
                        SendKeys.Send("{Escape}");
                        return;
                    }
                }

                // isertion into kr_wysylki_spec
                long _id = 0;

                bool istnieje = false;
                if(long.TryParse(_id_kr_paczki,out _id))
                {
                    // Finds an existing spec row for this package on any shipment with the given
                    // ocynkownia flag. "O" looks at shipments where ocynkownia is true and "K" at
                    // those where it is false; any other value is treated like "K".
                    string qry = " select ws.id  from kraty.kr_wysylki_spec ws  join kraty.kr_wysylki_palety wp on wp.id=ws.id_kr_wysylki_palety  join kraty.kr_wysylki_kontr wk on wk.id=wp.id_kr_wysylki_kontr  join kraty.kr_wysylki wy on wy.id=wk.id_kr_wysylki  where wy.ocynkownia=:ocynkownia and id_kr_paczki=:id_kr_paczki ";
                    bool ocynk = false;
                    if (ocynk_klient == "O")
                    {
                        ocynk = true;
                    }
                    if (ocynk_klient == "K")
                    {
                        ocynk = false;
                    }

                    using (IDbCommand cmd = DbFactory.GetCommand(qry))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_paczki", _id));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("ocynkownia", ocynk));
                        try
                        {
                            using (IDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    // Errors from this check are swallowed and leave istnieje
                                    // false, so the insert is attempted.
                                    if (reader[0] is long) istnieje = true;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // When the package is already on a shipment of this kind, no insert is made,
                    // but it still gets a row in lPaletySpec and is removed from lKontrPaczki
                    // below.
                    if (istnieje == false)
                    {
                        using (IDbCommand cmd = DbFactory.GetCommand(
                    " select kraty.palety_exe( :funkcja, array[:id_kr_wysylki_spec,:id_kr_wysylki_palety,:id_kr_paczki,:lporz]::bigint[], array[:waga_czarne,:waga]::numeric[], array['']::text[] ) "
                        ))
                        {
                            // Bigint array: new spec id, pallet id, package id and the lporz
                            // parameter; numeric array: unscaled weight first, then the weight
                            // shown.
                            cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "insert_click1"));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_spec", _id_kr_wysylki_spec));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_wysylki_palety", _id_kr_wysylki_palety));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("id_kr_paczki", _id));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("lporz", DbType.AnsiString));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("waga", waga));
                            cmd.Parameters.Add(DbFactory.GetDataParameter("waga_czarne", waga_czarne));

                            try
                            {
                                using (IDataReader reader = cmd.ExecuteReader())
                                {
                                    // A non-empty text returned by insert_click1 is shown and ends
                                    // the method; an empty result means the row was inserted.
                                    if (reader.Read() && reader[0].ToString() != "")
                                    {
                                        Messages.ShowMessage("Uwaga : " + reader[0].ToString(), "Komunikat",
                                            MessageBoxButtons.OK, MessageBoxIcon.None);
                                        return;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Messages.ShowError(ex.Message, "Błąd przy  insert into kraty.kr_wysylki_spec", true);
                                SendKeys.Send("{Escape}");
                                return;
                            }
                            finally { cmd.Parameters.Clear(); }
                        }
                    }
                }
                
                if (_id_kr_wysylki_spec > 0)
                {
                    kp = spec_lista + _id_kr_wysylki_spec + ";" + _id_kr_wysylki_palety + ";;;;;;;;";
                }
                else
                {
                    return;
                }
                // This row has the spec id at field 11 instead of field 9. It is replaced when the
                // list is reloaded from the database at the end of the method.
                lPaletySpec.Items.Add(kp);
            } // for

            // remove kontr_paczki
            for (int i = lKontrPaczki.SelectedItems.Count - 1; i >= 0; i--)
            {
                // Runs from the last index down because removing an item also drops it from
                // SelectedItems, which would shift the positions of the items not yet visited if
                // the loop ran forward.
                object item = lKontrPaczki.SelectedItems[i];
                lKontrPaczki.Items.Remove(item);
            }

            if (_id_kr_wysylki_palety > 0)
            {
                // ReadPalety clears both lists. Restoring SelectedIndex after the clear raises the
                // selection handler, which reloads lPaletySpec from the database with the updated
                // weight of the pallet.
                if (lPalety.SelectedIndex >= 0)
                {
                    int _palety = lPalety.SelectedIndex;
                    lPalety.Items.Clear();
                    ReadPalety();
                    lPalety.SelectedIndex = _palety;

                }
                else
                {
                    lPalety.Items.Clear();
                    ReadPalety();
                }
            }
        }

        /// <summary>
        /// Removes the selected packages from the current pallet. Each one is removed through
        /// insert_click2 with the spec row id from field 9, and each package is put back into
        /// lKontrPaczki when the call returns an empty text. The selected rows are then removed
        /// from lPaletySpec, and the pallet list is reloaded with the same pallet selected.
        /// </summary>
        void button2_Click(object sender, EventArgs e)
        {
            // Packages can only be removed from a selected pallet, the same rule as for the >>
            // button.
            if (_id_kr_wysylki_palety == 0)
            {
                Messages.ShowMessage("Wybierz palete, a następnie dopisuj paczki.", "Komunikat",
                     MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            // remove palet spec
            for (int i = 0; i < lPaletySpec.SelectedItems.Count; i++)
            {
                object item = lPaletySpec.SelectedItems[i];
                // Field 9 holds ws.id in rows loaded from the database by the selection handler or
                // by PaletyOpen.
                string str_id = item.ToString().Split(';')[9];
                long _id = 0;
                if (long.TryParse(str_id, out _id))
                {
                    using (IDbCommand cmd = DbFactory.GetCommand(
                        " select kraty.palety_exe( :funkcja, array[:id]::bigint[], array[0.0]::numeric[], array['']::text[] ) "))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("funkcja", "insert_click2"));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id", _id));

                        try
                        {
                            using (IDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    // A non-empty text returned by insert_click2 is shown and
                                    // stops the method, so this item and all following selected
                                    // items stay in lPaletySpec.
                                    if (reader[0].ToString() != "")
                                    {
                                        Messages.ShowMessage("Uwaga : " + reader[0].ToString(), "Komunikat",
                                            MessageBoxButtons.OK, MessageBoxIcon.None);
                                        return;
                                    }

                                    // The spec row goes back as it is; the sorted list puts it in
                                    // text order, and fields 9 to 11 still hold the spec values.
                                    lKontrPaczki.Items.Add(item);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Messages.ShowError(ex.Message, "Błąd przy  delete from kraty.kr_wysylki_spec ", true);
                            SendKeys.Send("{Escape}");
                            return;
                        }
                    }
                }
                else
                {
                    // When field 9 does not parse, the raw text is shown, no database call is
                    // made, and the row is still removed from lPaletySpec below.
                    Messages.ShowMessage("_id" + str_id, "Palety", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
            for (int i = lPaletySpec.SelectedItems.Count - 1; i >= 0; i--)
            {
                // Runs backwards for the same reason as in button1_Click: removing an item shifts
                // the remaining SelectedItems.
                object item = lPaletySpec.SelectedItems[i];
                lPaletySpec.Items.Remove(item);
            }

            if (_id_kr_wysylki_palety > 0)
            {
                // Restoring the index after ReadPalety raises the selection handler, which reloads
                // the remaining contents of the pallet from the database.
                int _palety = lPalety.SelectedIndex;
                lPalety.Items.Clear();
                ReadPalety();
                lPalety.SelectedIndex = _palety;
            }
        }


        // draw itmes

        void Spec_DrawItem(object sender, DrawItemEventArgs e)
        {if (e.Index == -1)
                return;
            // The offsets start at Bounds.Left and are then added to Bounds.Left again. For the
            // usual Left of 0, the columns start at x = 0, 40, 70, 135, 170, 190, 245, 300, 360
            // and 410.
            int tbx = e.Bounds.Left;
            int tbs = 40;
            // With the 300-pixel-wide lists, the first seven columns end exactly at 300, matching
            // the seven header titles. The package id and order id columns start at 300 and 360
            // and lie outside the visible area.
            r[0] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 30;
            r[1] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 65;
            r[2] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 35;
            r[3] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 20;
            r[4] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 55;
            r[5] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 55;
            r[6] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 60;
            r[7] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 50;
            r[8] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 60;
            r[9] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;
            
            // The row string must have at least nine fields; all rows built in this class have
            // that many thanks to the padding added after the data fields.
            string Msg = ((ListBox)sender).Items[e.Index].ToString();

            // Selected rows get a lighter gradient, blue text and a raised 3D border; the return
            // skips the plain branch.
            if ((e.State & DrawItemState.Selected) != 0)
            {

                // Only rectangles 0 to 8 are painted, one for each of fields 0 to 8. Each gradient
                // brush is disposed right after use because one is created for every cell on every
                // repaint.
                for (int i = 0; i < 9; i++)
                {
                    Brush backGround = new LinearGradientBrush(r[i], Color.FromArgb(215, 210, 215), Color.FromArgb(250, 245, 250), LinearGradientMode.Horizontal);
                    e.Graphics.FillRectangle(backGround, r[i]);
                    backGround.Dispose();
                }
                for (int i = 0; i < 9; i++)
                {
                    e.Graphics.DrawString(Msg.Split(';')[i], e.Font, brush_fontSelect, r[i]);
                }

                // The border is drawn last so it sits on top of the cell gradients.
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Raised);
                return;
            }
            else
            {
                // Unselected rows use a darker gradient and black text, with no border.
                for (int i = 0; i < 9; i++)
                {
                 Brush backGround = new LinearGradientBrush(r[i], Color.FromArgb(190, 185, 190), Color.FromArgb(225, 220, 225), LinearGradientMode.Horizontal);
                 e.Graphics.FillRectangle(backGround, r[i]);
                 backGround.Dispose();
                }
              for (int i = 0; i < 9; i++)
              {
                  e.Graphics.DrawString(Msg.Split(';')[i], e.Font, brush_font, r[i]);
              }

            }
        } // Spec_DrawItem
        
        
        // draw itmes

        void Palety_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be raised with index -1, for example for an empty list that has focus;
            // there is no row to draw then.
            if (e.Index == -1)
                return;
            // Same doubled Left offset as in Spec_DrawItem. With Left of 0, the columns start at x
            // = 0, 50, 110, 170, 230, 294, 352, 410 and 470, so the pallet id at field 5 starts at
            // 294 and is mostly outside the 300-pixel list.
            int tbx = e.Bounds.Left;
            int tbs = 50;
            r[0] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 60;
            r[1] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 60;
            r[2] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 60;
            r[3] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;


            tbs = 64;
            r[4] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 60;
            r[5] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 58;
            r[6] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 60;
            r[7] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            tbs = 60;
            r[8] = new Rectangle(e.Bounds.Left + tbx, e.Bounds.Top, tbs, e.Bounds.Height);
            tbx = tbx + tbs;

            // A pallet row has six data fields. Fields 6 and 7, which are also drawn, come from
            // the empty padding and paint as blank cells.
            string Msg = ((ListBox)sender).Items[e.Index].ToString();

            if ((e.State & DrawItemState.Selected) != 0)
            {

                // Eight cells, fields 0 to 7, are painted and written; r[8] is computed above but
                // not used in this handler.
                for (int i = 0; i < 8; i++)
                {
                    Brush backGround = new LinearGradientBrush(r[i], Color.FromArgb(215, 210, 215), Color.FromArgb(250, 245, 250), LinearGradientMode.Horizontal);
                    e.Graphics.FillRectangle(backGround, r[i]);
                    backGround.Dispose();
                }
                for (int i = 0; i < 8; i++)
                {
                    // Blue text for the selected pallet, drawn over the light gradient before the
                    // raised border.
                    e.Graphics.DrawString(Msg.Split(';')[i], e.Font, brush_fontSelect, r[i]);
                }

                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds, Border3DStyle.Raised);
                return;
            }
            else
            {
                // Unselected pallets use the darker gradient and black text, the same styling as
                // unselected package rows.
                for (int i = 0; i < 8; i++)
                {
                    Brush backGround = new LinearGradientBrush(r[i], Color.FromArgb(190, 185, 190), Color.FromArgb(225, 220, 225), LinearGradientMode.Horizontal);
                    e.Graphics.FillRectangle(backGround, r[i]);
                    backGround.Dispose();
                }
                for (int i = 0; i < 8; i++)
                {
                    e.Graphics.DrawString(Msg.Split(';')[i], e.Font, brush_font, r[i]);
                }

            }
        } // Palety_DrawItem

    } // class KratyPalety

}
