/*
 * Sets up a balance-confirmation report. It reads the company settings row, fills missing report
 * variables with defaults, and configures columns, the copy count, headers and footers. It then
 * branches on rodz_rap and zerowe to pick a header layout and sort of TKumul. The remaining kind
 * also resolves the bank account text, the preparer and the RTF letter templates. Finally it sets
 * the amount columns' flags according to whether the running totals rkw_nal and rkw_zob are zero.
 */
namespace QualaTro.Report.F1.FiSaldaGrid
{
	public partial class BFR06DRU1 : global::QualaTro.Algor.ReportBase
	{
		public void A00()
		{
			SqlSetCommand(@" SELECT idfirm, idoddz FROM iksys.nf_cnf LIMIT 1");
			SqlOpenQuery(0);
			// T holds the first settings row, and T[0] is compared with "WPK" in the bank lookup
			// below.
			T = ReadSelect(0); // dane
			
			if( idfirm == "PEC" )
			{
				ColumnLeft("p5","r5", 13);
				ColumnLeft("P5","r5", 13);
			}
			
			ColumnHide("p04,P04", "Opis", true);
			
			TD = ReadField("data"); // data PT
			d_raportu = TD[0];
			// A variable keeps its value only when IsVarNoEmpty reports it set; otherwise the
			// default applies, e.g. iledni becomes 14 and data_noty today's date formatted
			// yyyyMMdd.
			zerowe = IsVarNoEmpty("zerowe")           ? zerowe     : false;
			rodz_rap = IsVarNoEmpty("rodz_rap")       ? rodz_rap   : "a";
			tytul = IsVarNoEmpty("tytul")             ? tytul      : "Potwierdzenie sald";
			osoba_w = IsVarNoEmpty("osoba_w")         ? osoba_w    : "";
			kop_odc = IsVarNoEmpty("kop_odc")         ? kop_odc    : false;
			koperty = IsVarNoEmpty("koperty")         ? koperty    : "";
			wersja = IsVarNoEmpty("wersja")           ? wersja     : "";
			data_noty = IsVarNoEmpty("data_noty")     ? data_noty  : DataNowS("yyyyMMdd");
			iledni = IsVarNoEmpty("iledni")           ? iledni     : 14;
			kopia = IsVarNoEmpty("kopia")             ? kopia      : 1;
			druk_ods = IsVarNoEmpty("druk_ods")       ? druk_ods   : false;
			odbiorca = IsVarNoEmpty("odbiorca")       ? odbiorca   : false;
			sort_com = IsVarNoEmpty("sort_com")       ? sort_com   : 1;
			druk_opis = IsVarNoEmpty("druk_opis")     ? druk_opis  : true;
			if( !druk_opis )
			{
				ColumnHide("p04","Opis", false);
			}
			
			// The count is raised before Kopia, so the default of 1 passes 2.
			kopia += 1;
			Kopia(kopia);
			// The combo text is read by position: four year characters from index 0, and two month
			// characters from index 5.
			r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4)); // Rok z CB
			m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2)); // Miesiąc z CB
			rodz_nr = "#/" + ToString(mcKal) + "/" + ToString(rokKal);
			kontob = ".. .... .... .... .... .... ....";
			kontobw = ".. .... .... .... .... .... ....";
			kontr_old = "><><";
			Kont = Tabl("", "", "", "", "", "", "", "", "");
			Odbiorca = Tabl("", "", "", "", "", "", "", "", "");
			
			// zerowe chooses which raportShort step runs, 90 when set and 85 otherwise.
			if( zerowe )
			{
				RunAlgor(raportShort, 90);
			}
			else
			{
				RunAlgor(raportShort, 85);
			}
			
			lp_kontr = 0;
			lp = 0;
			b = false;
			kw_nal = 0M;
			kw_zob = 0M;
			rkw_nal = 0M;
			rkw_zob = 0M;
			c = ",";
			Header(raportShort, 93);
			Linia1 = "";
			Linia2 = "";
			
			// The legal footer is built only when TFirma[11] is positive and TFirma[14] is true;
			// otherwise Linia1 and Linia2 stay empty.
			if( TFirma[11] > 0 && TFirma[14] )
			{
				Linia1 = "KRS: " + TFirma[12] + " " + TFirma[13];
				Linia2 = "Kapitał zakładowy: " + ToString(TFirma[11], "N2") + " zł" + "  Regon: " + TFirma[10];
				Footer(raportShort, 92);
			}
			
			druk_ods = false;
			ColumnHide("p", 5);
			ColumnHide("P", 5);
			
			// Kind "c" uses header 95 and sort code 21 with zerowe, or header 96 and code 31
			// without it. Kind "b" uses header 94 and code 11. Any other kind, including the
			// default "a", takes the letter branch.
			if(rodz_rap == "c" && zerowe)
			{
				Header(raportShort, 95);
				
				TOrder = Tabl(18);
				SqlSorti("t1", TOrder, TKumul, 21);
			}
			else
			{
				if(rodz_rap == "c" && !zerowe)
				{
					Header(raportShort, 96);
					
					TOrder = Tabl(18);
					SqlSorti("t1", TOrder, TKumul, 31);
				}
				else
				{
					if(rodz_rap == "b")
					{
						Header(raportShort, 94);
						
						Footer(raportShort, 92);
						
						TOrder = Tabl(18);
						SqlSorti("t1", TOrder, TKumul, 11);
						// After the sort, a blank p03 line and a "Razem" p02 row carrying both
						// running totals close the listing.
						LineMove(1, 2);
						LineMove(-1, "p03");
						DruP("p03", "", "", "", "", "", "", "", "");
						DruP("p02", "", "", "", "", "Razem", "", rkw_nal, rkw_zob);
					}
					else
					{
						// Without id_sl_bank, kontob is cleared. For non-WPK settings, BZ receives
						// the first bank with no currency, ordered by code and description.
						if (!IsVarNoEmpty("id_sl_bank"))
						{
							if (T[0] != "WPK")
							{
								SqlSetCommand(@" SELECT id, kods||'   '||opis as k FROM sl_bank WHERE id_ks_waluta is null ORDER BY k limit 1");
								SqlOpenQuery(7);
								BZ = ReadSelect(7);
								kontob = "";
							}
							else
							{
								kontob = "";
							}
						}
						
						if (!IsEmpty(id_sl_bank))
						{
							SqlSetCommand(@" SELECT opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') FROM sl_bank WHERE id=:_id_sl_bank ");
							SqlAddParameter("_id_sl_bank", id_sl_bank);
							SqlOpenQuery(7);
							KontoB = ReadSelect(7);
							
							if (KontoB == null)
							{
								kontob = "";
							}
							else
							{
								// The account text joins the description with three number parts,
								// the last two grouped into four-character blocks by
								// string_format.
								kontob = KontoB[0] + "  " + KontoB[1] + " " + KontoB[2] + " " + KontoB[3];
							}
						}
						
						Kopia(kopia);
						
						if(!IsEmpty(osoba_w))
						{
							SqlSetCommand(@" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba=:_osoba ");
							SqlAddParameterT<string>("_osoba", osoba_w);
							SqlOpenQuery(3);
							Osoba = ReadSelect(3);
							
							// An empty result resets Osoba to two blanks, so Osoba[0] below always
							// exists.
							if (!IsSelect)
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
						
						// Templates are spooled only while NADRUK has no rows. RTF1 spans the
						// ##SALDO1 to ##SALDO2 markers suffixed with wersja, and RTF2 runs from
						// ##SALDO2 to ##.
						if(DTVCount("NADRUK") == 0)
						{
							RtfToSpoolStream(sciezka, "RTF1", "##SALDO1" + ToString(wersja), "##SALDO2" + ToString(wersja));
							RtfToSpoolStream(sciezka, "RTF2", "##SALDO2" + ToString(wersja), "##");
						}
						
						Param("RTF1_POLA", "<<osoba_tel>>", "<<numer>>", "<<data>>", "<<bank>>");
						Param("RTF2_POLA", "<<osoba>>", "<<osoba_tel>>", "<<numer>>", "<<bank>>");
						
						TOrder = Tabl(18);
						SqlSorti("t1", TOrder, TKumul);
						ShowM("Razem należności  " + ToString(rkw_nal, "N2") + "    Razem zobowiązania  " + ToString(rkw_zob, "N2"), tytul, 0);
					}
				}
			}
			
			// A zero total passes false and a nonzero total passes true, the same flag values used
			// for the description column earlier.
			if(rkw_nal == 0M)
			{
				ColumnHide("p06,P06", "Kwota należności", false);
			}
			else
			{
				ColumnHide("p06,P06", "Kwota należności", true);
			}
			
			if(rkw_zob == 0M)
			{
				ColumnHide("p07,P07", "Kwota zobowiązań", false);
			}
			else
			{
				ColumnHide("p07,P07", "Kwota zobowiązań", true);
			}
		}
	}
	
}
