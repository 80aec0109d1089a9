/*
 * Prepares and runs a report from one entry method that fills unset parameters with defaults,
 * hides columns according to the print flags, and zeroes the running totals. It then takes one of
 * two paths. When rodz_rap is "b", it prints a sorted table followed by a "Razem" row built from
 * the accumulated totals. Any other value looks up bank accounts and the signing user, cuts an RTF
 * template into two spool streams, and runs the sorted output. At the end it shows the rkw_fak
 * total in a message.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiWezwanieEuro
{
    public partial class BFR05DRU0W : ReportBase
    {
         public void A00()
        {
            base.d_raportu = this.Coalesce(base.d_raportu, "");
            // A value equal to the literal name of its own variable, "d_raportu", is treated as
            // empty.
            if (Convert.ToBoolean(this.ToString(base.d_raportu) == "d_raportu")) { base.d_raportu = ""; }
            // Each default below applies only when IsVarNoEmpty reports the variable as unset or
            // empty, so any value set beforehand is kept.
            base.rodz_rap = base.IsVarNoEmpty("rodz_rap") ? base.rodz_rap : "a";
            base.tytul = base.IsVarNoEmpty("tytul") ? base.tytul : "Wezwanie do zapłaty faktur";
            base.osoba = base.IsVarNoEmpty("osoba") ? base.osoba : "";
            base.koperty = base.IsVarNoEmpty("koperty") ? base.koperty : "";
            base.sort_com = base.IsVarNoEmpty("sort_com") ? base.sort_com : 1;
            base.wersja = base.IsVarNoEmpty("wersja") ? base.wersja : "";
            base.data_noty = base.IsVarNoEmpty("data_noty") ? base.data_noty : base.DataNowS("yyyy-MM-dd");
            base.iledni = base.IsVarNoEmpty("iledni") ? base.iledni : 14;
            base.kopia = base.IsVarNoEmpty("kopia") ? base.kopia : 1;
            base.druk_zl = base.IsVarNoEmpty("druk_zl") ? base.druk_zl : true;
            base.druk_wal = base.IsVarNoEmpty("druk_wal") ? base.druk_wal : true;
            base.druk_kurs = base.IsVarNoEmpty("druk_kurs") ? base.druk_kurs : true;
            base.druk_ods = base.IsVarNoEmpty("druk_ods") ? base.druk_ods : false;
            base.odbiorca = base.IsVarNoEmpty("odbiorca") ? base.odbiorca : false;
            base.ColumnHide("p04,P04", "Opis", true);
            // Columns 7 and 9 are hidden by either druk_zl/druk_wal or druk_ods, so they stay
            // visible only when both flags that govern them are true.
            if (Convert.ToBoolean(!base.druk_zl)) { base.ColumnHide("p", 6); base.ColumnHide("p", 7); }
            if (Convert.ToBoolean(!base.druk_wal)) { base.ColumnHide("p", 8); base.ColumnHide("p", 9); }
            if (Convert.ToBoolean(!base.druk_kurs)) { base.ColumnHide("p", 11); base.ColumnHide("p", 12); base.ColumnHide("p", 13); }
            if (Convert.ToBoolean(!base.druk_ods)) { base.ColumnHide("p", 7); base.ColumnHide("p", 9); }
            base.orientacja = this.SetOrientation("p21");
            // The combo text is read twice. Characters 0–3 become r_kal and characters 5–6 become
            // m_kal, which skips the separator at position 4.
            base.r_kal = this.ToInt(this.Substring(base.ReadCombo("CBROKMCF1"), 0, 4));
            base.m_kal = this.ToInt(this.Substring(base.ReadCombo("CBROKMCF1"), 5, 2));
            base.rodz_nr = "#/" + base.ToString(base.mcKal) + "/" + base.ToString(base.rokKal);
            // These placeholder strings stay in the output when no bank id is found below.
            base.kontob = ".. .... .... .... .... .... ....";
            base.kontobw = ".. .... .... .... .... .... ....";
            base.kontr_old = "><><";
            base.Kont = base.Tabl("", "", "", "", "", "", "", "", "");
            base.Odbiorca = base.Tabl("", "", "", "", "", "", "", "", "");
            base.RunAlgor(base.raportShort, 90);
            // Counters and totals are zeroed before the sorted run, so the values printed at the
            // end of each branch start from zero.
            base.lp_kontr = 0;
            base.lp = 0;
            base.b = false;
            base.kw_fak = 0m;
            base.kw_ods = 0m;
            base.rkw_fak = 0m;
            base.rkw_ods = 0m;
            base.kw_fakw = 0m;
            base.kw_odsw = 0m;
            base.rkw_fakw = 0m;
            base.rkw_odsw = 0m;
            base.c = ",";
            base.Header(base.raportShort, 93);
            base.Linia1 = "";
            base.Linia2 = "";
            // Both footer lines and the footer are set up only when TFirma[11] is positive and
            // TFirma[14] is true. Otherwise Linia1 and Linia2 stay empty.
            if (Convert.ToBoolean(base.TFirma[11] > 0 && base.TFirma[14])) {
                base.Linia1 = (("KRS: " + base.TFirma[12]) + " ") + base.TFirma[13];
                base.Linia2 = ((("Kapitał zakładowy: " + this.ToString(base.TFirma[11], "N2")) + " zł") + "  Regon: ") + base.TFirma[10];
                base.Footer(base.raportShort, 92);
            }
            // Only the exact value "b" takes this branch. The default "a" and any other value fall
            // through to the else branch.
            if (Convert.ToBoolean(base.rodz_rap == "b")) {
                base.Header(base.raportShort, 94);
                base.Footer(base.raportShort, 92);
                base.TOrder = base.Tabl(13);
                this.SqlSorti("t1", base.TOrder, base.TKumul, 11);
                base.LineMove(1, 3);
                // Prints after SqlSorti, so it uses whatever totals the sorted run left in
                // rkw_fak, rkw_ods, rkw_fakw and rkw_odsw.
                this.DruP("p02", "", "", "", "", "Razem", "", base.rkw_fak, base.rkw_ods, base.rkw_fakw, base.rkw_odsw);
            }
            else
            {
                // With no bank id given, it picks the first bank alphabetically by the combined
                // code and description whose id_ks_waluta is null. If no row exists, BZ[0] becomes
                // 0.
                if (Convert.ToBoolean(!(base.IsVarNoEmpty("id_sl_bank")))) {
                    base.SqlSetCommand("select id,kods||'   '||opis as k from sl_bank where id_ks_waluta is null order by k limit 1", 0);
                    base.SqlOpenQuery(7);
                    base.BZ = base.ReadSelect(7);
                    if (Convert.ToBoolean(!(base.IsSelect))) { base.BZ = base.Tabl(0, ""); }
                    base.id_sl_bank = base.BZ[0];
                }
                // Does the same as the block above, but for banks with a non-null id_ks_waluta,
                // and stores the result in id_sl_bankw.
                if (Convert.ToBoolean(!(base.IsVarNoEmpty("id_sl_bankw")))) {
                    base.SqlSetCommand("select id,kods||'   '||opis as k from sl_bank where id_ks_waluta is not null order by k limit 1", 0);
                    base.SqlOpenQuery(7);
                    base.BW = base.ReadSelect(7);
                    if (Convert.ToBoolean(!(base.IsSelect))) { base.BW = base.Tabl(0, ""); }
                    base.id_sl_bankw = base.BW[0];
                }
                if (Convert.ToBoolean(!(this.IsEmpty(base.id_sl_bank)))) {
                    base.SqlSetCommand(" select opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx')  from sl_bank where id = :_id_sl_bank ", 0);
                    this.SqlAddParameter("_id_sl_bank", base.id_sl_bank);
                    base.SqlOpenQuery(7);
                    base.KontoB = base.ReadSelect(7);
                    if (Convert.ToBoolean(!(base.IsSelect))) { base.KontoB = base.Tabl("", "", "", ""); }
                    // Joins description and account parts with spaces. A missing row gives four
                    // empty strings, so the line holds only separators.
                    base.kontob = (((((base.KontoB[0] + "  ") + base.KontoB[1]) + " ") + base.KontoB[2]) + " ") + base.KontoB[3];
                }
                if (Convert.ToBoolean(!this.IsEmpty(base.id_sl_bankw))) {
                    base.SqlSetCommand(" select opis, prefix, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') from sl_bank where id = :_id_sl_bank ", 0);
                    this.SqlAddParameter("_id_sl_bank", base.id_sl_bankw);
                    base.SqlOpenQuery(7);
                    base.KontoB = base.ReadSelect(7);
                    if (Convert.ToBoolean(!(base.IsSelect))) {
                        base.KontoB = base.Tabl("", "", "", "", "");
                    }
                    // This version adds a prefix column, so it uses five parts instead of four.
                    base.kontobw = (((((((base.KontoB[0] + "  ") + base.KontoB[1]) + " ") + base.KontoB[2]) + " ") + base.KontoB[3]) + " ") + base.KontoB[4];
                }
                this.Kopia(base.kopia);
                if (Convert.ToBoolean(!this.IsEmpty(base.osoba)))
                {
                    base.SqlSetCommand(" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba = :_osoba ", 0);
                    this.SqlAddParameterT<string>("_osoba", base.osoba);
                    base.SqlOpenQuery(3);
                    base.Osoba = base.ReadSelect(3);
                    if (Convert.ToBoolean(!(base.IsSelect))) { base.Osoba = base.Tabl("", ""); }
                }
                else
                {
                    base.Osoba = base.Tabl("", "");
                }
                // Becomes "" when osoba is empty or no users row matches.
                base.sporzadzil = base.Osoba[0];
                base.Header(base.raportShort, 93);
                base.sciezka = base.TPath + "WEZWANIE.RTF";
                // The template is split into spool streams only when DTVCount("NADRUK") returns 0.
                // RTF1 covers the text from the first marker to the second, and RTF2 covers the
                // text from the second marker to "##". An empty wersja leaves the plain marker
                // names.
                if (Convert.ToBoolean(base.DTVCount("NADRUK") == 0)) {
                    this.RtfToSpoolStream(base.sciezka, "RTF1", "##WEZWANIE1" + this.ToString(base.wersja), "##WEZWANIE2" + this.ToString(base.wersja));
                    this.RtfToSpoolStream(base.sciezka, "RTF2", "##WEZWANIE2" + this.ToString(base.wersja), "##");
                }
                // Registers the placeholder fields that each spool stream contains.
                base.Param("RTF1_POLA", "<<osoba_tel>>", "<<numer>>", "<<data>>");
                base.Param("RTF2_POLA", "<<osoba>>", "<<osoba_tel>>", "<<numer>>");
                base.TOrder = base.Tabl(13);
                this.SqlSorti("t1", base.TOrder, base.TKumul);
                // Reports the rkw_fak total, formatted N2, after SqlSorti has finished.
                this.ShowM("Razem kwota faktur " + this.ToString(base.rkw_fak, "N2"), "Wezwanie do zapłaty", 0, 0);
            }
        }
    }
}
