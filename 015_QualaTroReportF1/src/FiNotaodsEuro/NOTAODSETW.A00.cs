/*
 * Builds an interest note report from the class fields, which every step reads and writes, so the
 * order of assignments matters. It fills in default parameters, hides column groups according to
 * the print flags, and parses a bar-separated year and month. A valid year and month allow the two
 * insert statements to be prepared. It sets the column captions and zeroes the running totals.
 * When rodz_rap is "b" it prints a summary with a RAZEM row and returns. Otherwise it picks the
 * bank accounts and the contact person, loads the RTF template fragments, runs the sorted detail
 * set and shows the interest totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
	public partial class NOTAODSETW : ReportBase
  {
    public void A00()
        {
            koperty = IsVarNoEmpty("koperty") ? koperty : "";
            rodz_fakt = Coalesce(rodz_fakt, "");
            rodz_rap = Coalesce(rodz_rap, "");
            // Defaults kopia to 1 and then adds one before passing it to Kopia, so an empty value
            // gives 2 and a value of 3 gives 4.
            kopia = IsEmpty(kopia) ? 1 : kopia;
            nr = IsEmpty(nr) ? 1 : nr;
            kopia += 1;
            Kopia(kopia);
            ods_ust_ebc = Coalesce(ods_ust_ebc, 0);
            // Each flag hides its own columns of set "p": druk_zl hides 6–7, druk_wal hides 8–9
            // and druk_kurs hides 10–13.
            if (!druk_zl)
            {
                ColumnHide("p",6);
                ColumnHide("p",7);
            }
            if (!druk_wal)
            {
                ColumnHide("p",8);
                ColumnHide("p",9);
            }
            if (!druk_kurs)
            {
                ColumnHide("p",10);
                ColumnHide("p",11);
                ColumnHide("p",12);
                ColumnHide("p",13);
            }
            orientacja = SetOrientation("p21"); 
            // nr_noty starts at nr and is raised by one only on the saving path, just before the
            // inserts are prepared.
            nr_noty = nr;
            rok_zapis = 0;
            mc_zapis = 0;
            #region Zapis Rok, MC
            c = "|";
            b = !IsEmpty(rokmc_zapis);
            if (b) 
            {
                // The part before the bar becomes rok_zapis and the part after it becomes
                // mc_zapis, both through ToInt, so a month written as 01 becomes 1.
                rm1 = Split(rokmc_zapis, c, 0);
                rm2 = Split(rokmc_zapis, c, 1);
                // Multiplies two 0/1 flags, giving 1 only when both parts are non-empty; otherwise
                // the error message is shown and both values stay 0.
                b = (!IsEmpty(rm1) ? 1 : 0) * (!IsEmpty(rm2) ? 1 : 0);
                if (b == 1)
                {
                    rok_zapis = ToInt(rm1);
                    mc_zapis = ToInt(rm2);
                }
                else ShowM("Format " + ToString(rokmc_zapis) + " jest błędny  \n (Rok i mc musi być przedzielony kreską pionową np.  2018|01)\n Zapis nie został wykonany","Nota odsetkowa", 0, 2);
            }
            #endregion
            // A zero year or month, including a missing or malformed rokmc_zapis, turns zapis off
            // even when saving was requested, so no insert text is built.
            if (rok_zapis == 0 || mc_zapis == 0) zapis = false;
            if (zapis)
            {
                nr_noty += 1;
                s_g = @"
                              insert into ks_notaods ( id, rok_kal, mc_kal,numer_lp,numer,rodz_faktur, zlepr,id_kontr_perso,  data )
                                     values( :TID::bigint,:rok_kal::smallint,:mc_kal::smallint,:nr_noty,  :NR,:rodz_faktur,:Kont7,:Kont8::bigint,:dzien::date);
                            ";
                // Each detail row takes its own id from the sequence and points at the header row
                // through the same :TID that the header insert uses as its id.
                s_p = @"
                                   insert into ks_notaods_poz (id,id_ks_notaods,id_ks_dekret,id_ks_rozrachunki, konto, nr_dowodu, kwota, d_dowodu, term_p, d_zaplaty, dni_zwloki, k_odsetek, id_ks_waluta, data_kurs, nr_tabeli, kurs, kwotaw, k_odsetekw )
                        values( nextval('ks_notaods_poz_id_seq'),         :TID,  :id_dekret::bigint,  :id_rozrachunki::bigint,:konto,:nr_dowodu,:kwota,:d_dowodu::date,:term_p::date,:d_zaplaty::date,:dni_zwloki,:k_odsetek,  :id_ks_waluta::bigint, :data_kurs::date, :nr_tabeli::smallint, :kurs, :kwotaw, :k_odsetekw );
                            ";
            }
            odset = true;
            sortg = "2";
            sortf = "1";
            // Joins "#/" with the month, a slash and the year taken from mcKal and rokKal.
            rodz_nr = "#/" + ToString(mcKal) + "/" + ToString(rokKal);
            if (IsEmpty(wersja)) wersja = "";
            if (IsEmpty(iledni)) iledni = 14;
            if (IsEmpty(kopia)) kopia = 1;
            // These dotted placeholders remain as the account text when no bank id is available.
            kontob = ".. .... .... .... .... .... ....";
            kontobw = ".. .... .... .... .... .... ....";
            kontr_old = "><><";
            #region Row 40
            Kont = Tabl("","","","","","","","");
            #endregion
            #region Row 44
            NR = Tabl("");
            #endregion
            c_kw1 = "Kwota zł";
            c_kw2 = "zapłaty";
            c_kw1w = "Kwota $";
            c_kw2w = "zapłaty";
            // For rodz_fakt "b" the amount captions change from payment amount to invoice balance,
            // in both the złoty and the dollar columns.
            if ((rodz_fakt == "b")) // saldo
            {
                c_kw1 = "Saldo zł";
                c_kw2 = "faktury";

                c_kw1w = "Saldo $";
                c_kw2w = "faktury";
            }
            // The rkw_* totals must be zero before the report sets run, because the RAZEM row and
            // the closing message print them.
            lp_kontr = 0;
            kw_zap = 0.00m;
            kw_ods =0.00m;
            kw_zap2 = 0.00m;
            kw_ods2 = 0.00m;
            c = ",";
            rkw_ods = 0.00m;
            rkw_ods2 = 0.00m;
            rkw_zap = 0.00m;
            rkw_zap2 = 0.00m;
            #region Set2 - Preview
            RunAlgor(raportShort, 90);
            #endregion
            if ((rodz_rap == "b"))
            {
                Header(raportShort, 94);
                // The footer is added only when TFirma[11] is positive and TFirma[14] is true; it
                // is built from TFirma entries 10 to 13.
                if (TFirma[11] > 0 && TFirma[14])
                {
                    Linia1 = "KRS: " + TFirma[12] + " " + TFirma[13];
                    Linia2 = "Kapitał zakładowy: " + ToString(TFirma[11], "N2") + " zł" + "  Regon: " + TFirma[10];
                    Footer(raportShort, 92);
                }
                #region Row 78
                TOrder = Tabl(14);
                #endregion
                #region Set1 - Calc1
                // The summary passes 11 as an extra argument, which the detail run at the end
                // leaves out.
                SqlSorti("t1", TOrder, TKumul, 11);
                #endregion
                LineMove(1, 2);
                DruP("p02", "", "", "", "", "", "RAZEM", rkw_zap, rkw_ods, rkw_zap2, rkw_ods2);
                // Returning here skips the bank, contact-person and RTF steps, which only the
                // detail note uses.
                return;
            }
          if (IsEmpty(id_sl_bank)) 
          {
              // Without a chosen bank, takes the first bank without a currency in label order; if
              // there is none, the row becomes 0 and empty text.
              SqlSetCommand(" SELECT id, kods||'   '||opis as k FROM sl_bank WHERE id_ks_waluta is null order by k limit 1", 0);
              SqlOpenQuery(7);
              BZ = ReadSelect(7);
              if (!IsSelect) BZ = Tabl(0, "");
              id_sl_bank = BZ[0];
          }
          if (IsEmpty(id_sl_bankw)) 
          {
              SqlSetCommand(" SELECT id, kods||'   '||opis as k FROM sl_bank WHERE id_ks_waluta is not null order by k limit 1", 0);
              SqlOpenQuery(7);
              BW = ReadSelect(7);
              if (!IsSelect) BW = Tabl(0, "");
              id_sl_bankw = BW[0];
          }
          if (!IsEmpty(id_sl_bank)) 
          {
              // The account text is the description, bank1, bank2 in groups of four and bank3 in
              // groups of four, joined by spaces.
              SqlSetCommand(" SELECT opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') FROM sl_bank WHERE id = :_id_sl_bank ", 0);
              SqlAddParameter("_id_sl_bank", id_sl_bank);
              SqlOpenQuery(7);
              KontoB = ReadSelect(7);
              if (!IsSelect) KontoB = Tabl("", "", "", "");
              kontob = KontoB[0] + "  " + KontoB[1] + " " + KontoB[2] + " " + KontoB[3];
          }
          if (!IsEmpty(id_sl_bankw)) 
          {
              // The foreign-currency account also includes prefix, so this query reads five
              // columns instead of four.
              SqlSetCommand(" SELECT opis, prefix, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') FROM sl_bank WHERE id = :_id_sl_bank ", 0);
              SqlAddParameter("_id_sl_bank", id_sl_bankw);
              SqlOpenQuery(7);
              KontoB = ReadSelect(7);
              if (!IsSelect) KontoB = Tabl("", "", "", "", "");
              kontobw = KontoB[0] + "  " + KontoB[1] + " " + KontoB[2] + " " + KontoB[3] + " " + KontoB[4];
          }
		    Kopia(kopia);
      sciezka = TPath + "NOTAODSETKOWA.RTF";
            if (!IsEmpty(osoba))
            {
                SqlSetCommand(" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba = :_osoba ", 0);
                SqlAddParameterT<string>("_osoba", osoba);
                SqlOpenQuery(3);
                Osoba = ReadSelect(3);
                if (!IsSelect) Osoba = Tabl("","");
            }
            else Osoba = Tabl("","");
            #region Set2 - Preview
            Header(raportShort, 93);
            #endregion
            // The templates are copied into the RTF1 and RTF2 spool streams only while NADRUK is
            // empty; the marker names carry the wersja suffix.
            if (DTVCount("NADRUK") == 0)
            {
                RtfToSpoolStream(sciezka,"RTF1", "##NOTAODSETKOWA1" + ToString(wersja), "##NOTAODSETKOWA2" + ToString(wersja));
                RtfToSpoolStream(sciezka,"RTF2", "##NOTAODSETKOWA2" + ToString(wersja), "##");
            }
            #region Parametry
            Param("RTF1_POLA", "<<osoba_tel>>", "<<numer>>", "<<data>>");
            Param("RTF2_POLA", "<<osoba>>", "<<osoba_tel>>", "<<iledni>>");
            #endregion
            if (TFirma[11] > 0 && TFirma[14]) 
            {
                Linia1 = "KRS: " + TFirma[12] + " " + TFirma[13];
                Linia2 = "Kapitał zakładowy: " + ToString(TFirma[11], "N2") + " zł" + "  Regon: " + TFirma[10];
                Footer(raportShort, 92);
            }
            #region Row 78
            TOrder = Tabl(14);
            #endregion
            #region Set1 - Calc1
            SqlSorti("t1", TOrder, TKumul);
            #endregion
            // Shows the złoty and dollar interest totals, both formatted with N2.
            ShowM("Razem kwota odsetek " + ToString(rkw_ods, "N2") + " $ " + ToString(rkw_ods2, "N2"), "Nota odsetkowa", 0, 0);
			}
		}
	}
