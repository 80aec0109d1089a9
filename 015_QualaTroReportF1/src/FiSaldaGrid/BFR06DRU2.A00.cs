/*
 * Prepares and runs a balance-confirmation report from the record array read from the "data"
 * field. It fills each unset option with a default, hides grid columns according to the print
 * flags, and sets headers and footers. It then branches on rodz_rap. With "c" and zerowe it only
 * sets a header and footer. With "b" it sorts and prints one total row. Otherwise it resolves the
 * two bank accounts and the preparing person, loads the RTF template sections, sorts and shows the
 * totals in a message.
 */
using System.Windows.Forms;
using QualaTro.Report;
using QualaTro.Algor;
using QualaTro.Report.F1.FiSaldaGrid;
namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU2 : ReportBase
    {
        public void A00()
        {
	TD = (object[])ReadField("data");
            d_raportu = TD[0];
            ColumnHide("p04,P04", "Opis", true);
            // Each IsVarNoEmpty line keeps a value the caller already set and otherwise assigns
            // the default on the right.
            zerowe = IsVarNoEmpty("zerowe") ? zerowe : false;
            rodz_rap = IsVarNoEmpty("rodz_rap") ? rodz_rap : "a";
            tytul = IsVarNoEmpty("tytul") ? tytul : "Potwierdzenie sald";
            osoba_w = IsVarNoEmpty("osoba_w") ? osoba_w : "";
            kop_odc = IsVarNoEmpty("kop_odc") ? kop_odc : false;
            koperty = IsVarNoEmpty("koperty") ? koperty : "";
            wersja = IsVarNoEmpty("wersja") ? wersja : "";
            // When unset, the note date defaults to today's date formatted as yyyyMMdd.
            data_noty = IsVarNoEmpty("data_noty") ? data_noty : DataNowS("yyyyMMdd");
            iledni = IsVarNoEmpty("iledni") ? iledni : 14;
            kopia = IsVarNoEmpty("kopia") ? kopia : 1;
            druk_zl = IsVarNoEmpty("druk_zl") ? druk_zl : false;
            druk_kwo_zl = IsVarNoEmpty("druk_kwo_zl") ? druk_kwo_zl : true;
            druk_ods_zl = IsVarNoEmpty("druk_ods_zl") ? druk_ods_zl : true;
            druk_wal = IsVarNoEmpty("druk_wal") ? druk_wal : true;
            druk_kurs = IsVarNoEmpty("druk_kurs") ? druk_kurs : true;
            // Unlike its neighbours, druk_ods is forced to false whether or not the variable was
            // set.
            druk_ods = false;
            odbiorca = IsVarNoEmpty("odbiorca") ? odbiorca : false;
            sort_com = IsVarNoEmpty("sort_com") ? sort_com : 1;
            // Column 5 is always hidden. The following blocks hide column 6, column 8, columns 7
            // and 9, or columns 10 to 13 when their flags are false.
            ColumnHide("p", 5);
            if (!druk_kwo_zl)
            {
                ColumnHide("p", 6);
            }
            if (!druk_ods_zl)
            {
                ColumnHide("p", 8);
            }
            if (!druk_wal)
            {
                ColumnHide("p", 7);
                ColumnHide("p", 9);
            }
            if (!druk_kurs)
            {
                ColumnHide("p", 10);
                ColumnHide("p", 11);
                ColumnHide("p", 12);
                ColumnHide("p", 13);
            }
            orientacja = SetOrientation("p21");
            // The combo text is split by position: characters 0–3 give r_kal and the two
            // characters starting at offset 5 give m_kal, so the character at offset 4 is skipped.
            r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
            m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
            rodz_nr = "#/" + ToString(mcKal) + "/" + ToString(rokKal);
            // Dotted placeholders remain as the account text when no bank id is found below.
            kontob = ".. .... .... .... .... .... ....";
            kontobw = ".. .... .... .... .... .... ....";
            kontr_old = "><><";
            // Kont and Odbiorca start as nine empty entries each.
            Kont = Tabl("", "", "", "", "", "", "", "", "");
            Odbiorca = Tabl("", "", "", "", "", "", "", "", "");
            RunAlgor("BFR06DRU2", 90);
            // These counters and totals are zeroed after the RunAlgor call, so any values that
            // call leaves in them are cleared.
            lp_kontr = 0;
            lp = 0;
            b = false;
            kw_nal = 0m;
            kw_zob = 0m;
            rkw_nal = 0m;
            rkw_zob = 0m;
            kw_nalw = 0m;
            kw_zobw = 0m;
            rkw_nalw = 0m;
            rkw_zobw = 0m;
            c = ",";
            Header(raportShort, 93);
            Linia1 = "";
            Linia2 = "";
            // The KRS and share-capital footer lines are built only when TFirma[11] is positive
            // and TFirma[14] is true. Otherwise Linia1 and Linia2 stay empty and no footer is set
            // here.
            if (TFirma[11] > 0 && TFirma[14])
            {
                Linia1 = "KRS: " + TFirma[12] + " " + TFirma[13];
                Linia2 = "Kapitał zakładowy: " + ToString(TFirma[11], "N2") + " zł" + "  Regon: " + TFirma[10];
                Footer(raportShort, 92);
            }
            // This branch returns before any bank, person or RTF setup runs.
            if (rodz_rap == "c" && zerowe)
            {
                Header(raportShort, 95);
                Footer(raportShort, 92);
                return;
            }
            // This branch sorts "t1" and prints a single "Razem" row from the rkw_* totals, then
            // returns.
            if (rodz_rap == "b")
            {
                Header(raportShort, 94);
                Footer(raportShort, 92);
                TOrder = Tabl(13);
                SqlSorti("t1", TOrder, TKumul, 11);
                LineMove(1, 3);
                DruP("p02", "", "", "", "", "Razem", "", rkw_nal, rkw_zob, rkw_nalw, rkw_zobw);
                return;
            }
            if (IsVarNoEmpty("id_sl_bank") == false)
            {
                // With no bank chosen, the first account without a currency is used, ordered by
                // the combined code-and-description text.
                SqlSetCommand("select id,kods||'   '||opis as k from sl_bank where id_ks_waluta is null order by k limit 1", 0);
                SqlOpenQuery(7, null);
                BZ = (object[])ReadSelect(7);
                id_sl_bank = BZ[0];
            }
            if (IsVarNoEmpty("id_sl_bankw") == false)
            {
                SqlSetCommand("select id,kods||'   '||opis as k from sl_bank where id_ks_waluta is not null order by k limit 1", 0);
                SqlOpenQuery(7, null);
                BW = (object[])ReadSelect(7);
                // When no currency account exists, id_sl_bankw is set to NULL instead of reading
                // BW.
                if (IsSelect == false)
                {
                    id_sl_bankw = NULL;
                }
                else
                {
                    id_sl_bankw = BW[0];
                }
            }

            if (!IsEmpty(id_sl_bank))
            {
                SqlSetCommand(" select opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') from sl_bank where id = :_id_sl_bank ", 0);
                SqlAddParameter("_id_sl_bank", id_sl_bank);
                SqlOpenQuery(7, null);
                KontoB = (object[])ReadSelect(7);
                // The account text joins the description and the formatted number groups, each
                // separated by a space.
                kontob = KontoB[0] + " " + KontoB[1] + " " + KontoB[2] + " " + KontoB[3];
            }
            if (!IsEmpty(id_sl_bankw))
            {
                SqlSetCommand(" select opis, prefix, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') from sl_bank where id = :_id_sl_bank ", 0);
                SqlAddParameter("_id_sl_bank", id_sl_bankw);
                SqlOpenQuery(7, null);
                KontoB = (object[])ReadSelect(7);
                // The currency account text also includes the prefix column, with two spaces after
                // the description.
                kontobw = KontoB[0] + "  " + KontoB[1] + " " + KontoB[2] + " " + KontoB[3] + " " + KontoB[4];
            }
            Kopia(kopia);
            if (!IsEmpty(osoba_w))
            {
                SqlSetCommand(" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba=:_osoba ", 0);
                SqlAddParameterT<string>("_osoba", osoba_w);
                SqlOpenQuery(3, null);
                Osoba = (object[])ReadSelect(3);
                // If no user row matches, or no person was given, Osoba falls back to two empty
                // strings, so Osoba[0] is always readable.
                if (IsSelect == false)
                {
                    Osoba = Tabl("", "");
                }
            }
            else
            {
                Osoba = Tabl("", "");
            }
            sporzadzil = Osoba[0];
            Header(raportShort, 93);
            sciezka = TPath + "SALDO.RTF";
            // Template sections are cut from SALDO.RTF only when NADRUK has no rows. RTF1 runs
            // from "##SALDO1" to "##SALDO2" and RTF2 from "##SALDO2" to "##", with wersja appended
            // to the markers; an empty wersja uses the bare markers.
            if (DTVCount("NADRUK") == 0)
            {
                RtfToSpoolStream(sciezka, "RTF1", "##SALDO1" + ToString(wersja), "##SALDO2" + ToString(wersja));
                RtfToSpoolStream(sciezka, "RTF2", "##SALDO2" + ToString(wersja), "##");
            }
            // These parameters list the placeholder fields to fill in each RTF section.
            Param("RTF1_POLA", "<<osoba_tel>>", "<<numer>>", "<<data>>");
            Param("RTF2_POLA", "<<osoba>>", "<<osoba_tel>>", "<<numer>>");
            Odbiorca = Tabl("", "", "", "", "", "", "", "", "");
            TOrder = Tabl(13);
            TKumul = Tabl(45);
            // The main sort over "t1" uses a 13-entry order array and a 45-entry accumulator
            // array.
            SqlSorti("t1", TOrder, TKumul);
            // Both totals are shown with two decimals under the report title.
            ShowM("Razem kwota należności  " + ToString(rkw_nal, "N2") + "   Razem kwota zobowiązań  " + ToString(rkw_zob, "N2"), tytul, 0);
        }
    }
}
