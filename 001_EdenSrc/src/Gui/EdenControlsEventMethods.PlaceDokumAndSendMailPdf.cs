/*
 * Turns report output into per-person PDF files, then either stores them in the place_dokum table
 * or sends them by mail. PlaceDokum picks one of three row sources by par and reads up to 50 rows
 * that have no stored document yet. For each row it puts key values into the form's Interview,
 * runs the report with RapGrid, has the PRINTER control write a PDF to the temp folder, and
 * inserts the file bytes together with the row's columns. SendMailPdf either toggles a flag on an
 * e_deklaracje row or runs the EPITY2015 report and mails the resulting PDF. Both methods look up
 * the PRINTER control only after RapGrid has run.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using Eden.Src.Gui.Controls;
using Eden.Src.AlgorEngine;
using System.Data;
using System.Linq;
using Eden.Src.Sql;
using Eden.Src.Gui.Dialogs;
namespace Eden.Src.Gui
{
    public partial class EdenControlsEventMethods
    {
        #region "" place dokum"
        #endregion"" myctronl panel"

        /// <summary>
        /// par selects the row source: "1" reads pl_listy_spec, "2" reads pl_bpeditb, and "3" reads
        /// pl_bparch for a whole year after prompting for a surname. Any other value leaves sp
        /// empty, so no known query is built. All three selects return the same 22 columns in the
        /// same order, because the loop and the insert read them by index (for example 4 =
        /// id_pl_listy_spec, 12 = pesel, 13 = nip).
        /// </summary>
        public static void PlaceDokum(object sender, string par)
        {
            MyControlPanel mypanel;
            mypanel = (sender as IEdenClickable).MyControlPanel;

            // Nothing is done when the clickable is not attached to a panel.
            if (mypanel == null) return;

            // The view values default to "0", and int.Parse throws if the view holds text that is
            // not a number.
            int rok = int.Parse(mypanel.MyForm.ReadView(":rok", "0").ToString());
            int mc = int.Parse(mypanel.MyForm.ReadView(":mc", "0").ToString());

            int len;
            object[] data;
            // Rows are keyed by column 0, the nextval id, so each row gets its own entry. Every
            // value is stored as a string.
            Dictionary<String, Object[]> dictionaryListy = new Dictionary<String, Object[]>();
            string sp = "";
            string nazw = null;
            if (par == "1")
            {
                // Picks payroll list entries for the chosen year and month that have no
                // place_dokum row yet (the left join finds none) and that have an email_pit other
                // than null or '-'. Because stored rows drop out of this query, repeated runs with
                // limit 50 work through the next batch each time. nextval is taken once per
                // returned row.
                sp = " select nextval('place_dokum_id_seq') as id_place_dokum, "
                        + " ls.rok, "
                        + " ls.mc, "
                        + " li.id as id_pl_listy, "
                        + " ls.id as id_pl_listy_spec, "
                        + " null::bigint as id_pl_bpeditb,  "
                        + " null::bigint as id_e_deklaracje,  "
                        + " ls.imie, "
                        + " ls.nazwisko, "
                        + " pe.nr_prac, "
                        + " ls.id_ka_umowy, "
                        + " um.id_ka_perso, "
                        + " pe.pesel, "
                        + " pe.nip, "
                        + " ls.kategoria, "
                        + " li.nr_listy || '_' || ls.mc::text || ls.rok::text as pathfile, "
                        + " li.nr_listy || '_' || li.d_wyplaty::text as namefile, "
                        + " pe.email_pit, "
                        + " ls.osoba, "
                        + " current_date as data_utworz, "
                        + " li.nr_listy, li.nazwa_listy "
                        + " from pl_listy_spec ls "
                        + " join pl_listy li on li.id = ls.id_pl_listy "
                        + " join ka_umowy um on um.id = ls.id_ka_umowy "
                        + " join ka_perso pe on pe.id = um.id_ka_perso "
                        + " left join public.place_dokum pd on pd.id_pl_listy_spec=ls.id "
                        + " where (ls.rok, ls.mc) = (:rok, :mc) and pd.id_pl_listy_spec is null and coalesce(pe.email_pit,'-')<>'-' "
                        + " order by ls.nazwisko,ls.imie,pe.pesel "
                        + " limit 50 ";
            }

            if (par == "2")
            {
                // Same column layout as the par "1" query, but the source id goes into the
                // id_pl_bpeditb slot (index 5) and id_pl_listy_spec is null. This is why the loop
                // reads index 5 for this variant.
                sp = "  select nextval('place_dokum_id_seq') as id_place_dokum, "
                        + " ls.rok, "
                        + " ls.mc, "
                        + " li.id as id_pl_listy, "
                        + "   null::bigint as id_pl_listy_spec,  "
                        + " ls.id as id_pl_bpeditb,                         "
                        + "   null::bigint as id_e_deklaracje,  "
                        + " pe.imie, "
                        + " pe.nazwisko, "
                        + " pe.nr_prac, "
                        + "   null::bigint as id_ka_umowy, "
                        + " um.id_ka_perso, "
                        + " pe.pesel, "
                        + " pe.nip, "
                        + " null::character varying as kategoria, "
                        + " li.nr_listy || '_' || ls.mc::text || ls.rok::text as pathfile, "
                        + " li.nr_listy || '_' || li.d_wyplaty::text as namefile, "
                        + " pe.email_pit, "
                        + " ls.osoba, "
                        + " current_date as data_utworz, "
                        + " li.nr_listy, li.nazwa_listy "

                        + " from pl_bpeditb ls"
                        + " join pl_listy li on li.id = ls.id_pl_listy "
                        + " join ka_umowa um on um.id = ls.id_ka_umowa "
                        + " join ka_perso pe on pe.id = ls.id_ka_perso "
                        + " left join public.place_dokum pd on pd.id_pl_bpeditb=ls.id "
                        + " where (ls.rok, ls.mc) = (:rok,:mc) and pd.id_pl_bpeditb is null  and coalesce(pe.email_pit,'-')<>'-'"
                        + " order by pe.nazwisko,pe.imie,pe.pesel"
                        + " limit 50 ";
            }
            if (par == "3")
            {
                // "Cancel" aborts the whole run. An empty answer means no surname filter is
                // applied.
                nazw = DialogHelper.MyInputBoxT(mypanel, "TextBox", "Podaj nazwisko", "", "");
                if (nazw == "Cancel")
                {
                    return;
                }

                // distinct on(pe.pesel) gives one row per person for the year. mc is fixed to 12.
                // A person counts as already done when a place_dokum row exists with the same
                // pesel and pathfile 'RMUA_' plus rok. Since the where clause keeps only payouts
                // from year rok, the pathfile generated for the row matches that check.
                sp = "select * from"
                    + "     (select distinct on(pe.pesel)"
                    + ""
                    + "        nextval('place_dokum_id_seq') as id_place_dokum,"
                    + "        :rok as rok,"
                    + "        12 as mc,"
                    + "        null::bigint as id_pl_listy,"
                    + "        null::bigint as id_pl_listy_spec,"
                    + "        ls.id as id_pl_bpeditb,"
                    + "          null::bigint as id_e_deklaracje,"
                    + "        pe.imie,"
                    + "        pe.nazwisko,"
                    + "        pe.nr_prac,"
                    + "          null::bigint as id_ka_umowy,"
                    + "        pe.id as id_ka_perso,"
                    + "        pe.pesel,"
                    + "        pe.nip,"
                    + "        null::character varying as kategoria,"
                    + "        'RMUA' || '_' || extract(year from d_wyplaty)::text as pathfile,"
                    + "        'RMUA' || '_' || extract(year from d_wyplaty)::text as namefile,"
                    + "        pe.email_pit,"
                    + "        ls.osoba,"
                    + "        current_date as data_utworz,"
                    + "        '01':: text nr_listy, 'RMUA_'::text||:rok as nazwa_listy"
                    + ""
                    + "     from pl_bparch ls "
                    + "     join ka_perso pe on pe.id = ls.id_ka_perso "
                    + "     left join public.place_dokum pd on pd.pesel=pe.pesel and pd.pathfile='RMUA_'||:rok"
                    + "     where  1=1 and extract(year from d_wyplaty) = (:rok)  and pd.id is null and 2=2 and pe.pesel is not null"
                    + "    ) x order by nazwisko, imie, pesel"
                    + "    limit 50"
                    + "    ";
                // The 1=1 and 2=2 placeholders are swapped for real conditions. With a surname,
                // 1=1 becomes a case-insensitive regex match on the start of nazwisko, and the
                // email filter is dropped, so people without email_pit are found too. Without a
                // surname, only 2=2 is replaced and only people with an email are listed.
                if (!string.IsNullOrEmpty(nazw))
                    sp = sp.Replace("1=1", "pe.nazwisko~*('^'||:nazw)");
                else
                    sp = sp.Replace("2=2", "coalesce(pe.email_pit,'-')<>'-'");
            }

            using (IDbCommand co = DbFactory.GetCommand(sp))
            {
                co.Parameters.Add(DbFactory.GetDataParameter("rok", rok));
                co.Parameters.Add(DbFactory.GetDataParameter("mc", mc));
                // :nazw is bound only in the case where the surname placeholder was actually put
                // into the query text.
                if (par == "3" && !string.IsNullOrEmpty(nazw))
                    co.Parameters.Add(DbFactory.GetDataParameter("nazw", nazw));
                try
                {
                    using (IDataReader re = co.ExecuteReader())
                    {
                        // Every field becomes a string, so a database null ends up as "". The
                        // insert later turns "" back into DBNull for the id columns.
                        len = re.FieldCount;
                        while (re.Read())
                        {
                            data = new Object[len];
                            dictionaryListy[re[0].ToString()] = data;
                            for (int i = 0; i < re.FieldCount; i++) data[i] = re[i].ToString();
                        }
                    }
                }
                catch (Exception e)
                {
                    // On a read error the method returns before the progress bar starts and before
                    // anything is stored.
                    Messages.ShowError(e.Message, "Błąd przy czytaniu select pl_listy_spec ", true);
                    return;
                }
            }
            ProgressBarHelper.ProgressStart(mypanel, mypanel.MyForm, ProgressBarStyle.Continuous);
            String fname = "";
            // Each par value uses its own report definition, which RapGrid receives once per row.
            if (par == "1") fname = "BPlaceDokum";
            if (par == "2") fname = "BPlaceDokum2";
            if (par == "3") fname = "BPlaceDokum3";
            int val, i1 = 0;

            foreach (KeyValuePair<String, Object[]> pair in dictionaryListy)
            {
                i1++;
                // Worked example: with 50 rows, the 10th row gives 10*100/50 = 20 %. i1 is
                // incremented first, so the last row shows 100.
                val = ((i1 * 100) / dictionaryListy.Count);
                ProgressBarHelper.ProgressSet(mypanel, val, val.ToString() + " %");
                if (par == "1")
                {
                    // The keys are removed before Add so that values left over from the previous
                    // row (or an earlier run) do not collide. RapGrid then runs with this row's
                    // id_pl_listy_spec, id_pl_listy and id_ka_umowy.
                    if (mypanel.MyForm.Interview.ContainsKey(":_id"))
                        mypanel.MyForm.Interview.Remove(":_id");
                    if (mypanel.MyForm.Interview.ContainsKey(":_id_pl_listy"))
                        mypanel.MyForm.Interview.Remove(":_id_pl_listy");
                    if (mypanel.MyForm.Interview.ContainsKey(":_id_ka_umowy"))
                        mypanel.MyForm.Interview.Remove(":_id_ka_umowy");

                    mypanel.MyForm.Interview.Add(":_id", pair.Value[4]);
                    mypanel.MyForm.Interview.Add(":_id_pl_listy", pair.Value[3]);
                    mypanel.MyForm.Interview.Add(":_id_ka_umowy", pair.Value[10]);
                }
                if (par == "2")
                {
                    if (mypanel.MyForm.Interview.ContainsKey(":_id")) mypanel.MyForm.Interview.Remove(":_id");
                    // For pl_bpeditb rows the identifying id is the one in slot 5.
                    mypanel.MyForm.Interview.Add(":_id", pair.Value[5]);
                }
                if (par == "3")
                {
                    if (mypanel.MyForm.Interview.ContainsKey(":_pesel"))
                        mypanel.MyForm.Interview.Remove(":_pesel");
                    // For the yearly variant the person is identified by pesel (slot 12) rather
                    // than by a list id.
                    mypanel.MyForm.Interview.Add(":_pesel", pair.Value[12]);
                }

                RapGrid(sender, fname);
                // The printer control is looked up under the top tab page after RapGrid has run.
                // If it is missing, the method returns; rows already inserted stay in the table.
                Control c = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(mypanel, typeof(MyTabPageAdv)), "PRINTER");
                if (c == null) return;
                MyPrinter myp = (MyPrinter)c;
                // The container three levels above the printer is hidden while the PDF is written
                // and shown again afterwards. DoEvents lets pending UI messages be processed
                // first.
                myp.Parent.Parent.Parent.Visible = false;
                Application.DoEvents();
                // The same temp file name is reused for every row. It is deleted beforehand so a
                // leftover file from the previous row is never read back.
                string fileN = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Raport1.PDF");
                if (File.Exists(fileN)) File.Delete(fileN);
                // sign starts as true only for par "3". It is passed by ref only when pesel is
                // present, and if cmdPdfWriteAuto changes it, the run stops without inserting the
                // current row.
                bool sign = false;
                if (par == "3")
                {
                    sign = true;
                }
                if (pair.Value[12].ToString() != "")
                {
                    bool w = sign;
                    // w keeps the value sign had before the call. A change means the loop ends:
                    // the container is shown again, the progress bar is stopped, and the method
                    // returns.
                    myp.cmdPdfWriteAuto(fileN, ref sign, pair.Value[12].ToString());

                    if (sign != w)
                    {
                        myp.Parent.Parent.Parent.Visible = true;
                        ProgressBarHelper.ProgressStop(mypanel, mypanel.MyForm);
                        return;
                    }
                }
                else if (pair.Value[13].ToString() != "")
                    myp.cmdPdfWriteAuto(fileN, pair.Value[13].ToString());
                else if (pair.Value[9].ToString() != "")
                    myp.cmdPdfWriteAuto(fileN, pair.Value[9].ToString());
                else myp.cmdPdfWriteAuto(fileN, pair.Value[8].ToString());
                myp.Parent.Parent.Parent.Visible = true;

                byte[] img = null;
                // The whole PDF is read into img, which becomes the dane parameter. The cast to
                // int means a file longer than int.MaxValue bytes cannot be read this way. The
                // temp file is deleted once its bytes are in memory.
                FileStream fs = new FileStream(fileN, System.IO.FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                long numBytes = new FileInfo(fileN).Length;
                img = br.ReadBytes((int)numBytes);
                br.Close();
                fs.Close();
                if (File.Exists(fileN))
                {
                    File.Delete(fileN);
                }

                // Parameters are filled from the row array by index, in the column order of the
                // selects. An insert failure is shown to the user and the loop continues with the
                // next row. Clearing the parameters in finally happens whether or not the insert
                // succeeded.
                using (IDbCommand cda = DbFactory.GetCommand(
                @" insert into public.place_dokum                                                                  
                                         ( id, rok, mc, id_pl_listy, id_pl_listy_spec, 
                                           id_pl_bpeditb,  id_e_deklaracje,   imie, nazwisko, nr_prac, id_ka_umowy, 
                                           id_ka_perso, pesel,  kategoria,
                                           pathfile, namefile, email, osoba, 
                                           data_utworz, nr_listy, nazwa_listy, dane,par,podpis_elektroniczny )
                                  values ( :id_place_dokum, :rok, :mc, :id_pl_listy, :id_pl_listy_spec, 
                                           :id_pl_bpeditb,  :id_e_deklaracje, :imie, :nazwisko, :nr_prac, :id_ka_umowy, 
                                           :id_ka_perso, :pesel,  :kategoria,
                                           :pathfile, :namefile, :email, :osoba, 
                                           :data_utworz, :nr_listy, :nazwa_listy, :dane,:par,:podpis )"
                ))
                {
                    // The id was fetched by nextval in the select, so it is fixed when the row is
                    // read, not when it is inserted.
                    cda.Parameters.Add(DbFactory.GetDataParameter("id_place_dokum", long.Parse(pair.Value[0].ToString())));
                    cda.Parameters.Add(DbFactory.GetDataParameter("rok", short.Parse(pair.Value[1].ToString())));
                    cda.Parameters.Add(DbFactory.GetDataParameter("mc", short.Parse(pair.Value[2].ToString())));

                    // Nullable id columns: an empty string from the reader (a database null) is
                    // sent as DBNull, otherwise it is parsed as long.
                    if (pair.Value[3] == null || pair.Value[3].ToString() == "") cda.Parameters.Add(DbFactory.GetDataParameter("id_pl_listy", DBNull.Value));
                    else cda.Parameters.Add(DbFactory.GetDataParameter("id_pl_listy", long.Parse(pair.Value[3].ToString())));

                    if (pair.Value[4] == null || pair.Value[4].ToString() == "") cda.Parameters.Add(DbFactory.GetDataParameter("id_pl_listy_spec", DBNull.Value));
                    else cda.Parameters.Add(DbFactory.GetDataParameter("id_pl_listy_spec", long.Parse(pair.Value[4].ToString())));

                    if (pair.Value[5] == null || pair.Value[5].ToString() == "") cda.Parameters.Add(DbFactory.GetDataParameter("id_pl_bpeditb", DBNull.Value));
                    else cda.Parameters.Add(DbFactory.GetDataParameter("id_pl_bpeditb", long.Parse(pair.Value[5].ToString())));

                    if (pair.Value[6] == null || pair.Value[6].ToString() == "") cda.Parameters.Add(DbFactory.GetDataParameter("id_e_deklaracje", DBNull.Value));
                    else cda.Parameters.Add(DbFactory.GetDataParameter("id_e_deklaracje", long.Parse(pair.Value[6].ToString())));

                    // Text columns are stored as they are, so a null in the source is written as
                    // an empty string rather than null.
                    cda.Parameters.Add(DbFactory.GetDataParameter("imie", pair.Value[7].ToString()));
                    cda.Parameters.Add(DbFactory.GetDataParameter("nazwisko", pair.Value[8].ToString()));
                    cda.Parameters.Add(DbFactory.GetDataParameter("nr_prac", pair.Value[9].ToString()));
                    if (pair.Value[10] == null || pair.Value[10].ToString() == "") cda.Parameters.Add(DbFactory.GetDataParameter("id_ka_umowy", DBNull.Value));
                    else cda.Parameters.Add(DbFactory.GetDataParameter("id_ka_umowy", long.Parse(pair.Value[10].ToString())));

                    if (pair.Value[11] == null || pair.Value[11].ToString() == "") cda.Parameters.Add(DbFactory.GetDataParameter("id_ka_perso", DBNull.Value));
                    else cda.Parameters.Add(DbFactory.GetDataParameter("id_ka_perso", long.Parse(pair.Value[11].ToString())));

                    cda.Parameters.Add(DbFactory.GetDataParameter("pesel", pair.Value[12].ToString()));
                    cda.Parameters.Add(DbFactory.GetDataParameter("kategoria", pair.Value[14].ToString()));
                    cda.Parameters.Add(DbFactory.GetDataParameter("pathfile", pair.Value[15].ToString()));
                    cda.Parameters.Add(DbFactory.GetDataParameter("namefile", pair.Value[16].ToString()));
                    cda.Parameters.Add(DbFactory.GetDataParameter("email", pair.Value[17].ToString()));
                    cda.Parameters.Add(DbFactory.GetDataParameter("osoba", pair.Value[18].ToString()));
                    // current_date was turned into a string with the current culture by ToString,
                    // and DateTime.Parse reads it back with the same culture.
                    cda.Parameters.Add(DbFactory.GetDataParameter("data_utworz", DateTime.Parse(pair.Value[19].ToString())));
                    cda.Parameters.Add(DbFactory.GetDataParameter("nr_listy", pair.Value[20].ToString()));
                    cda.Parameters.Add(DbFactory.GetDataParameter("nazwa_listy", pair.Value[21].ToString()));
                    cda.Parameters.Add(DbFactory.GetDataParameter("dane", img));
                    cda.Parameters.Add(DbFactory.GetDataParameter("par", par.ToString()));
                    // Stores the final value of sign in podpis_elektroniczny. For par "3" rows
                    // stored without a pesel, this is the initial true, because cmdPdfWriteAuto
                    // was not called with sign.
                    cda.Parameters.Add(DbFactory.GetDataParameter("podpis", bool.Parse(sign.ToString())));
                    try { cda.ExecuteNonQuery(); }
                    catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy dodawaniu rekordu place_dokum.", true); }
                    finally { cda.Parameters.Clear(); }
                }
            }
            // The grid is refreshed once, after all rows have been processed.
            GridRefresh(sender, string.Empty);
            ProgressBarHelper.ProgressStop(mypanel, mypanel.MyForm);
        }
        #region "" mail pit ""
        // zastapuje pierwsza breif wiekszoscia mala 
        private static string UppercaseFirstPL(string s)
        {

            // Null or empty input returns an empty string, which also keeps a[0] below from
            // indexing an empty array.
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            // Lowercasing comes first, so only lowercase Polish letters need replacing. For
            // example "ŻÓŁW" becomes "żółw", then "zolw", then "Zolw".
            s = s.ToLower();
            s = s.Replace("ą", "a")
            .Replace("ę", "e")
            .Replace("ó", "o")
            .Replace("ś", "s")
            .Replace("ż", "z")
            .Replace("ź", "z")
            .Replace("ń", "n")
            .Replace("ł", "l")
            .Replace("ć", "c");
            char[] a = s.ToCharArray();
            a[0] = char.ToUpper(a[0]);
            return new string(a);
        }
        /// <summary>
        /// Runs only when sender is a clickable with a panel. On the E_DEKLARACJE panel, par is
        /// checked for "|0", "|1" and "|2" in that order; any other par there returns. On other
        /// panels the report runs with the default haslo and the fallback address.
        /// </summary>
        public static void SendMailPdf(object sender, string par)
        {
            if (sender is IEdenClickable && (sender as IEdenClickable).MyControlPanel != null)
            {
                MyControlPanel mypanel;
                mypanel = (sender as IEdenClickable).MyControlPanel;

                long id = 0;
                // Defaults used when the E_DEKLARACJE branch does not replace them.
                String haslo = "0000";
                String imie = "";
                String nazwisko = "";
                string mail = "";

                if (mypanel.Name == "E_DEKLARACJE")
                {
                    // dekluracji PIT11
                    if (par.Contains("|0"))
                    {
                        // najpierw podstawa               
                        haslo = mypanel.ControlPanelController.GetCellValue("master_field_3").ToString();
                        // master_field_3 is tried first. If that cell is empty, master_field_1 is
                        // used instead.
                        if (string.IsNullOrEmpty(haslo))
                        {
                            haslo = mypanel.ControlPanelController.GetCellValue("master_field_1").ToString();
                        }
                        // jak nie ma maila to budujemy go 
                        mail = mypanel.ControlPanelController.GetCellValue("email_pit").ToString();
                        // With no email_pit, an address is built from the normalized first name, a
                        // dot and the normalized surname.
                        if (string.IsNullOrEmpty(mail))
                        {
                            imie = UppercaseFirstPL(mypanel.ControlPanelController.GetCellValue("master_field_2").ToString());
                            nazwisko = UppercaseFirstPL(mypanel.ControlPanelController.GetCellValue("master_field_1").ToString());
                            mail = imie + "." + nazwisko + "@firma.example";
                        }
                    }
                    else if (par.Contains("|1"))
                    {
                        // switch mail send   

                        string sp = @"update e_deklaracje set email_wyslane=not coalesce(email_wyslane,false) where id=:id ";
                        // Both toggles store not coalesce(flag,false), so a null flag becomes true
                        // on the first click. The grid is refreshed with the row id after a
                        // successful update.
                        id = long.Parse(mypanel.ControlPanelController.GetCellValue("id").ToString());
                        using (IDbCommand o = DbFactory.GetCommand(sp))
                        {
                            o.Parameters.Add(DbFactory.GetDataParameter("id", id));
                            try { o.ExecuteNonQuery(); ControlPanelHelper.GridRefresh(mypanel, mypanel.Name, id); }
                            catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy zapisie.", true); }
                        }
                        return;

                    }
                    else if (par.Contains("|2"))
                    {
                        // switch mail pot  

                        string sp = @"update e_deklaracje set  email_potwierdzone=not coalesce(email_potwierdzone,false) where id=:id ";
                        id = long.Parse(mypanel.ControlPanelController.GetCellValue("id").ToString());
                        using (IDbCommand o = DbFactory.GetCommand(sp))
                        {
                            o.Parameters.Add(DbFactory.GetDataParameter("id", id));
                            try { o.ExecuteNonQuery(); ControlPanelHelper.GridRefresh(mypanel, mypanel.Name, id); }
                            catch (Exception ex) { Messages.ShowError(ex.Message, "Błąd przy zapisie.", true); }
                        }
                        return;
                    }
                    else
                        return;

                }
                // Fallback address used when no address was found or built.
                if (string.IsNullOrEmpty(mail))
                {
                    mail = "YourUsername@about.me";
                }
                // FuncPar is set only for the duration of RapGrid and cleared right after, so
                // later reports do not see this par.
                mypanel.MyForm.Interview["FuncPar"] = par;
                string R_WYDRUK = "EPITY2015";

                RapGrid(sender, R_WYDRUK);
                mypanel.MyForm.Interview["FuncPar"] = "";
                Control c = DalvofenBuilder.FindBottomControl(DalvofenBuilder.FindTopControl(mypanel, typeof(MyTabPageAdv)), "PRINTER");
                if (c == null) return;
                MyPrinter myp = (MyPrinter)c;

                // The PDF is written to a fixed temp name. Any old copy is deleted first so the
                // File.Exists check below reflects this run only.
                string fileN = Path.Combine(Path.GetTempPath(), "Pit11_2020.PDF");
                if (File.Exists(fileN)) File.Delete(fileN);
                myp.cmdPdfWriteAuto(fileN, haslo);
                // The mail is sent only if the printer actually produced the file. The file is
                // deleted after SendMail returns.
                if (File.Exists(fileN))
                {
                    string t = "Pracodawca, PIT 11 za 2020r.";
                    string bd = "Dzień dobry \n\rW załączniku przesyłam PIT 11 za rok 2020. \n\rWszelkie uwagi proszę kierować do wydziału płac. Informacja dotycząca hasła do otwarcia dokumentu została podana we wcześniejszym e-mailu.   \n\r \n\rProszę potwierdzić otrzymanie dokumentu Pit 11.";
                    string[] mails = new string[] { mail };
                    string[] files = { fileN };
                    MailHelper.SendMail(mails, t, bd, files,true);
                    File.Delete(fileN);
                    myp.MyForm.IsRaport = false;
                    // Walks up the parents until it reaches the MyForm or the currently selected
                    // tab page, where the report control is expected to be.
                    Control r = mypanel.Parent;
                    while (r != null)
                    {
                        if (r is MyForm || (r is MyTabPageAdv && r == mypanel.MyForm.TabControl.SelectedTab))
                        {
                            break;
                        }
                        r = r.Parent;
                    }
                    // The report control is found by the panel name plus the report name and
                    // closed after sending.
                    string key = mypanel.Name + "_" + R_WYDRUK;

                    if (r.Controls.ContainsKey(key))
                    {
                        Control ctrl = r.Controls[key];
                        (ctrl as MyControl).CloseControl();
                    }
                }
                else
                {
                    // When no file exists, the user is told that the PDF report was not created,
                    // and no mail is sent.
                    Messages.ShowMessage("Raport w PDF nie został utworzony.", "Komunikat", MessageBoxButtons.OK, 0, 0);
                }

            }

        }
        #endregion 
    }    // edend controlmetods
}
