/*
 * Sets up and prints an interest note report. Report variables the caller left empty get defaults,
 * and print switches hide columns of "p". When zapis is set, the note date and due term are saved
 * to ks_notaods before printing. A summary kind ("b") prints sorted rows and a total line. Other
 * kinds first look up bank account text, load the RTF template sections and add a company footer.
 * Totals are reset before RunAlgor and shown in a message at the end.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
    public partial class BFR04DRU0W : ReportBase
    {
        public void A00()
        {
            sort_com = 1;
            // Each IsVarNoEmpty check keeps a value the caller already supplied and only falls
            // back to the literal when that variable is empty, so every default here can be
            // overridden.
            rodz_rap = IsVarNoEmpty("rodz_rap") ? rodz_rap : "a";
            tytul = IsVarNoEmpty("tytul") ? tytul : "Nota odsetkowa";
            osoba = IsVarNoEmpty("osoba") ? osoba : "";
            koperty = IsVarNoEmpty("koperty") ? koperty : "";
            wersja = IsVarNoEmpty("wersja") ? wersja : "";
            iledni = IsVarNoEmpty("iledni") ? iledni : 14;
            kopia = IsVarNoEmpty("kopia") ? kopia : 1;
            druk_kwo_zl = IsVarNoEmpty("druk_kwo_zl") ? druk_kwo_zl : true;
            druk_ods_zl = IsVarNoEmpty("druk_ods_zl") ? druk_ods_zl : true;
            druk_wal = IsVarNoEmpty("druk_wal") ? druk_wal : true;
            odbiorca = IsVarNoEmpty("odbiorca") ? odbiorca : false;
            obl_ods_zl = IsVarNoEmpty("obl_ods_zl") ? obl_ods_zl : false;
            druk_kurs = IsVarNoEmpty("druk_kurs") ? druk_kurs : true;
            zapis = IsVarNoEmpty("zapis") ? zapis : false;
            // data_noty has no literal default; when empty it takes the result of Data().
            if (!IsVarNoEmpty("data_noty"))
            {
                data_noty = Data();
            }

            kopia = kopia + 1;
            Kopia(kopia);

            // Each false switch hides its own columns of "p": 6, 7, then 8 and 9, then 10 to 13.
            if (!druk_kwo_zl)
            {
                ColumnHide("p", 6);
            }
            if (!druk_ods_zl)
            {
                ColumnHide("p", 7);
            }
            if (!druk_wal)
            {
                ColumnHide("p", 8);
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
            kontob = ".. .... .... .... .... .... ....";
            kontobw = ".. .... .... .... .... .... ....";
            // Year and month are cut from the combo text by fixed positions: characters 0 to 3 and
            // characters 5 to 6, so the text must keep that layout or ToInt gets the wrong slice.
            r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
            m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
            rodz_fakt = ReadCombo("CBRODZODS");

            if (zapis)
            {
                // term_p is data_noty plus iledni days, so the default of 14 sets the term two
                // weeks after the note date.
                s_upd = "\r\n                         update ks_notaods set d_dowodu=:data_noty, \r\n                                               term_p=(:data_noty::date+:iledni::int)::date\r\n                         where 1=1 and (rok_kal,mc_kal,rodz_faktur)=(:r_kal::smallint,:m_kal::smallint,:rodz_fakt)\r\n                       ";
                st = GridSelRow();
                if (!IsEmpty(st))
                {
                    // With a grid selection, the "1=1" placeholder becomes an id list, so only the
                    // selected ids in the chosen year, month and kind are updated; without one,
                    // all rows of that period and kind are.
                    s_upd = Replace(s_upd, "1=1", " id in (" + st + ")");
                }
                SqlSetCommand(s_upd);
                SqlAddParameter("data_noty", data_noty);
                SqlAddParameterT<int>("iledni", iledni);
                SqlAddParameter("r_kal", r_kal);
                SqlAddParameter("m_kal", m_kal);
                SqlAddParameter("rodz_fakt", rodz_fakt);
                SqlOpenDml();
                GridRefresh("FR04");
            }

            // Only company "PRK" uses the note date as dzien; every other company gets today's
            // date as yyyy-MM-dd.
            if (idfirm == "PRK")
            {
                dzien = data_noty;
            }
            else
            {
                dzien = DataNowS("yyyy-MM-dd");
            }

            sortg = "2";
            sortf = "1";
            kontr_old = "><><";
            Kont = Tabl("", "", "", "", "", "", "", "");
            c_kw1 = "Kwota zł";
            c_kw2 = "zapłaty";
            c_kw1w = "Kwota $";
            c_kw2w = "zapłaty";
            // For kind "b" the column captions switch from payment amounts to invoice balances.
            if (rodz_fakt == "b")
            {
                c_kw1 = "Saldo zł";
                c_kw2 = "faktury";
                c_kw1w = "Saldo $";
                c_kw2w = "faktury";
            }
            // Counters and the rkw_ totals start at zero before RunAlgor; the totals later fill
            // the RAZEM line and the closing message.
            lp_kontr = 0;
            kw_zap = 0m;
            kw_ods = 0m;
            kw_zap2 = 0m;
            kw_ods2 = 0m;
            c = ",";
            rkw_ods = 0m;
            rkw_ods2 = 0m;
            rkw_zap = 0m;
            rkw_zap2 = 0m;

            RunAlgor(raportShort, 90);

            if (rodz_rap == "b")
            {
                Header(raportShort, 94);
                TOrder = Tabl(14);
                SqlSorti("t1", TOrder, TKumul, 11);
                LineMove(1, 2);
                DruP("p02", "", "", "", "", "", "RAZEM", rkw_zap, rkw_ods, rkw_zap2, rkw_ods2);
            }
            else
            {
                // With no bank id given, the first bank without a currency, ordered by k, is used;
                // if none exists the fallback row makes the id 0.
                if (!IsVarNoEmpty("id_sl_bank"))
                {
                    SqlSetCommand("select id, kods||'   '||opis as k from sl_bank where id_ks_waluta is null order by k limit 1", 0);
                    SqlOpenQuery(7, null);
                    BZ = ReadSelect(7);
                    if (!IsSelect)
                    {
                        BZ = Tabl(0, "");
                    }
                    id_sl_bank = BZ[0];
                }
                // The same lookup for the currency account takes the first bank that has a
                // currency.
                if (!IsVarNoEmpty("id_sl_bankw"))
                {
                    SqlSetCommand("select id, kods||'   '||opis as k from sl_bank where id_ks_waluta is not null order by k limit 1", 0);
                    SqlOpenQuery(7, null);
                    BW = ReadSelect(7);
                    if (!IsSelect)
                    {
                        BW = Tabl(0, "");
                    }
                    id_sl_bankw = BW[0];
                }
                // An empty id leaves kontob as the dotted mask set earlier; a missing row leaves
                // only the joining spaces.
                if (!IsEmpty(id_sl_bank))
                {
                    SqlSetCommand(" select opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') from sl_bank where id = :_id_sl_bank ", 0);
                    SqlAddParameter("_id_sl_bank", id_sl_bank);
                    SqlOpenQuery(7, null);
                    KontoB = ReadSelect(7);
                    if (!IsSelect)
                    {
                        KontoB = Tabl("", "", "", "");
                    }
                    kontob = KontoB[0] + "  " + KontoB[1] + " " + KontoB[2] + " " + KontoB[3];
                }
                if (!IsEmpty(id_sl_bankw))
                {
                    // This query has an extra prefix column, so the fallback row and the joined
                    // text hold five parts instead of four.
                    SqlSetCommand(" select opis, prefix, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') from sl_bank where id = :_id_sl_bank ", 0);
                    SqlAddParameter("_id_sl_bank", id_sl_bankw);
                    SqlOpenQuery(7, null);
                    KontoB = ReadSelect(7);
                    if (!IsSelect)
                    {
                        KontoB = Tabl("", "", "", "", "");
                    }
                    kontobw = KontoB[0] + "  " + KontoB[1] + " " + KontoB[2] + " " + KontoB[3] + " " + KontoB[4];
                }
            }

            Kopia(kopia);
            sciezka = TPath + "NOTAODSETKOWA.RTF";

            // Osoba always ends as two values, name and phone, which are empty strings when no
            // person is set or none matches.
            if (!IsEmpty(osoba))
            {
                SqlSetCommand(" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM quadalio.users WHERE osoba = :_osoba ", 0);
                SqlAddParameterT<string>("_osoba", osoba);
                SqlOpenQuery(3, null);
                Osoba = ReadSelect(3);
                if (!IsSelect)
                {
                    Osoba = Tabl("", "");
                }
            }
            else
            {
                Osoba = Tabl("", "");
            }

            Header(raportShort, 93);
            // An empty version becomes "A", which picks template names such as "RTF1A" and
            // "##NOTAODSETKOWA1A".
            if (wersja == "")
            {
                wersja = "A";
            }
            wersja_all = wersja;
            wersja_my = wersja;
            // The template is only split into its two sections when DTVCount("NADRUK") is 0; the
            // first runs between the two version markers, the second from the second marker to
            // "##".
            if (DTVCount("NADRUK") == 0)
            {
                RtfToSpoolStream(sciezka, "RTF1" + wersja_my, "##NOTAODSETKOWA1" + ToString(wersja_my), "##NOTAODSETKOWA2" + ToString(wersja_my));
                RtfToSpoolStream(sciezka, "RTF2" + wersja_my, "##NOTAODSETKOWA2" + ToString(wersja_my), "##");
            }
            Param("RTF1" + wersja_my + "_POLA", "<<osoba_tel>>", "<<numer>>", "<<data>>");
            Param("RTF2" + wersja_my + "_POLA", "<<osoba>>", "<<osoba_tel>>", "<<iledni>>");

            // The footer is only added when TFirma[11] is above zero and TFirma[14] holds; the
            // capital amount is shown with two decimals.
            if (TFirma[11] > 0 && TFirma[14])
            {
                Linia1 = "KRS: " + TFirma[12] + " " + TFirma[13];
                Linia2 = "Kapitał zakładowy: " + ToString(TFirma[11], "N2") + " zł" + "  Regon: " + TFirma[10];
                Footer(raportShort, 92);
            }

            // t1C is reset before the final sort, which, unlike the summary path, passes no 11.
            t1C = SqlZerujT(t1C);
            TOrder = Tabl(14);
            SqlSorti("t1", TOrder, TKumul);

            // Both interest totals are shown with two decimals once the report is done.
            ShowM("Razem kwota odsetek " + ToString(rkw_ods, "N2") + " $ " + ToString(rkw_ods2, "N2"), "Nota odsetkowa", 0, 0);
        }
    }
}
