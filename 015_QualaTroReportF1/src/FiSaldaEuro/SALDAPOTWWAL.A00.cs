/*
 * Prepares one run of a balance report. It fills defaults for the user's parameters, parses an
 * optional "year|month" save target, and when saving, reserves the next stored number and keeps
 * the insert statements for header and line rows. It then builds the number pattern and hides
 * columns according to the print switches. Branch "b" prints a sorted summary with a "RAZEM" total
 * row and stops there. Otherwise it loads the bank accounts and the preparing user, streams the
 * RTF letter segments and sorts the data.
 */
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.F1.FiSaldaEuro
{
	public partial class SALDAPOTWWAL : ReportBase
	{
		public void A00()
		{
			
			if (IsEmpty(kopia))
			{
				kopia = 1;
			}
			koperty = Coalesce(koperty, "");
			rodz_rap = Coalesce(rodz_rap, "");
			if (IsEmpty(nr))
			{
				nr = 1;
			}
			// An empty kopia is first set to 1 and then raised here, so it reaches Kopia as 2.
			kopia += 1;
			Kopia(kopia);
			ColumnHide("p04,P04", "Opis", true);
			rok_zapis = 0;
			mc_zapis = 0;
			c = "|";
			// b is 1 only when a save target was given. For "2018|01", rm1 is "2018" and rm2 is
			// "01", so rok_zapis is 2018 and mc_zapis is 1.
			b = (!IsEmpty(rokmc_zapis) ? 1 : 0);
			if ((b == 1))
			{
				rm1 = Split(rokmc_zapis, c, 0);
				rm2 = Split(rokmc_zapis, c, 1);
				int ok_rok = (!IsEmpty(rm1) ? 1 : 0);
				// Multiplying the two 0/1 flags acts as a logical AND: both parts must be
				// non-empty.
				b = (ok_rok * (!IsEmpty(rm2) ? 1 : 0));
				if ((b == 1))
				{
					rok_zapis = ToInt(rm1);
					mc_zapis = ToInt(rm2);
				}
				else
				{
					ShowM(("Format " + ToString(rokmc_zapis) + " jest błędny\n" + " (Rok i mc musi być przedzielony kreską pionową np.  2018|01)\n" + " Zapis nie został wykonany"), "Nota odsetkowa", 0, 2);
				}
			}
			// Any zero year or month turns saving off. That covers an empty field, a malformed one
			// and a part that converts to 0.
			if (((rok_zapis == 0) || (mc_zapis == 0)))
			{
				zapis = false;
			}
			NR = Tabl("");
			nr_noty = nr;
			if (zapis)
			{
				// The next number is counted within the target year and month. Coalesce gives 0
				// when no rows exist, so the first stored number is 1.
				SqlSetCommand(" select coalesce(max(numer_lp),0) from ks_salda where rok_kal = :rok_kal and mc_kal = :mc_kal");
				SqlAddParameter("rok_kal", rok_zapis);
				SqlAddParameter("mc_kal", mc_zapis);
				SqlOpenQuery();
				TNr = ReadSelect();
				if ((!IsSelect))
				{
					TNr = Tabl(0);
				}
				nr_noty = (TNr[0] + 1);
				// Both insert texts are only stored here, not executed.
				s_g = @"
                              insert into ks_salda ( id, rok_kal, mc_kal,numer_lp,numer, zlepr,id_kontr_perso,  data )
                                     values( :TID::bigint,:rok_kal::smallint,:mc_kal::smallint,:nr_noty,  :NR,:Kont7,:Kont8::bigint,:dzien::date);
                            ";
				s_p = @"
                                   insert into ks_salda_poz (id,id_ks_salda, id_ks_dekret,          id_ks_rozrachunki,          konto, nr_dowodu, kwota_nal, kwota_zob, d_dowodu,       term_p,       opis, nal_zob,  id_ks_waluta,          data_kurs,        nr_tabeli,            kurs,  kwotaw_nal,  kwotaw_zob )
                        values( nextval('ks_salda_poz_id_seq'),        :TID,:id_ks_dekret::bigint, :id_ks_rozrachunki::bigint, :konto,:nr_dowodu,:kwota_nal,:kwota_zob,:d_dowodu::date,:term_p::date,:opis,:nal_zob, :id_ks_waluta::bigint, :data_kurs::date, :nr_tabeli::smallint, :kurs, :kwotaw_nal, :kwotaw_zob );
                            ";
			}
			if ((!dni_zwl))
			{
				ColumnHide("p", 5);
			}
			// Without a save the printed letters start from the number typed by the user; with a
			// save they continue from the next stored number.
			if ((!zapis))
			{
				nr_noty = nr;
			}
			if (IsEmpty(rodz_nr))
			{
				// The default pattern is "#/" plus the calendar year, for example "#/2024".
				rodz_nr = ("#/" + ToString(rokKal));
			}
			SqlSetCommand(" select idfirm, idoddz FROM iksys.nf_cnf limit 1");
			SqlOpenQuery();
			T = ReadSelect();
			// When the first config column equals "WPK", the second column is put into the
			// pattern. The save year, when set, replaces rokKal, giving for example
			// "#/<idoddz>/2018".
			if ((T[0] == "WPK"))
			{
				if ((rok_zapis == 0))
				{
					rodz_nr = ((("#/" + T[1]) + "/") + ToString(rokKal));
				}
				else
				{
					rodz_nr = ((("#/" + T[1]) + "/") + ToString(rok_zapis));
				}
			}
			if (IsEmpty(wersja))
			{
				wersja = "";
			}
			if (IsEmpty(iledni))
			{
				iledni = 14;
			}
			if (IsEmpty(kopia))
			{
				kopia = 1;
			}
			// These dotted placeholders remain when no bank row is read below.
			kontob = ".. .... .... .... .... .... ....";
			kontobw = ".. .... .... .... .... .... ....";
			kontr_old = "><><";
			Kont = Tabl("", "", "", "", "", "", "", "", "");
			RunAlgor(raportShort, 90);
			lp_kontr = 0;
			lp = 0;
			b = false;
			kw_nal = 0m;
			kw_zob = 0m;
			kw_ods = 0m;
			rkw_nal = 0m;
			rkw_zob = 0m;
			rkw_ods = 0m;
			kw_nalw = 0m;
			kw_zobw = 0m;
			kw_odsw = 0m;
			rkw_nalw = 0m;
			rkw_zobw = 0m;
			rkw_odsw = 0m;
			c = ",";
			Header(raportShort, 93);
			Linia1 = "";
			Linia2 = "";
			// The KRS/capital footer is added only when TFirma[11] is positive and TFirma[14] is
			// true.
			if (((TFirma[11] > 0) && TFirma[14]))
			{
				Linia1 = ((("KRS: " + TFirma[12]) + " ") + TFirma[13]);
				Linia2 = (((("Kapitał zakładowy: " + ToString(TFirma[11], "N2")) + " zł") + "  Regon: ") + TFirma[10]);
				Footer(raportShort, 92);
			}
			// Columns 6–8, 9–11 and 12–15 form three groups, each hidden by its own switch.
			// druk_ods hides 8 and 11 as well.
			if ((!druk_zl))
			{
				ColumnHide("p", 6);
				ColumnHide("p", 7);
				ColumnHide("p", 8);
			}
			if ((!druk_wal))
			{
				ColumnHide("p", 9);
				ColumnHide("p", 10);
				ColumnHide("p", 11);
			}
			if ((!druk_kurs))
			{
				ColumnHide("p", 12);
				ColumnHide("p", 13);
				ColumnHide("p", 14);
				ColumnHide("p", 15);
			}
			if ((!druk_ods))
			{
				ColumnHide("p", 8);
				ColumnHide("p", 11);
			}
			// "N" hides columns 7 and 10, "Z" hides 6 and 9. Any other value keeps both.
			if ((n_z == "N"))
			{
				ColumnHide("p", 7);
				ColumnHide("p", 10);
			}
			if ((n_z == "Z"))
			{
				ColumnHide("p", 6);
				ColumnHide("p", 9);
			}
			orientacja = SetOrientation("p21");
			// The summary branch sorts with an extra argument of 11, then prints the total row.
			// Its return skips the bank, user and RTF setup.
			if ((rodz_rap == "b"))
			{
				Header(raportShort, 94);
				Footer(raportShort, 92);
				TOrder = Tabl(14);
				SqlSorti("t1", TOrder, TKumul, 11);
				LineMove(1, 3);
				DruP("p02", "", "", "", "", "RAZEM", "", rkw_nal, rkw_zob, rkw_ods, rkw_nalw, rkw_zobw, rkw_odsw);
				return;
			}
			// With no bank chosen, the first bank with no currency, by sorted label, is taken. If
			// there is none, the id becomes 0.
			if (IsEmpty(id_sl_bank))
			{
				SqlSetCommand("select id, kods||'   '||opis as k from sl_bank where id_ks_waluta is null order by k limit 1");
				SqlOpenQuery(7);
				BZ = ReadSelect(7);
				if ((!IsSelect))
				{
					BZ = Tabl(0, "");
				}
				id_sl_bank = BZ[0];
			}
			if (IsEmpty(id_sl_bankw))
			{
				SqlSetCommand("select id, kods||'   '||opis as k from sl_bank where id_ks_waluta is not null order by k limit 1");
				SqlOpenQuery(7);
				BW = ReadSelect(7);
				if ((!IsSelect))
				{
					BW = Tabl(0, "");
				}
				id_sl_bankw = BW[0];
			}
			if (!IsEmpty(id_sl_bank))
			{
				SqlSetCommand(" select opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') from sl_bank where id = :_id_sl_bank ");
				SqlAddParameter("_id_sl_bank", id_sl_bank);
				SqlOpenQuery(7);
				KontoB = ReadSelect(7);
				if ((!IsSelect))
				{
					KontoB = Tabl("", "", "", "");
				}
				// The account line joins the description and the three formatted number parts with
				// spaces.
				kontob = ((((KontoB[0] + "  ") + KontoB[1] + " ") + KontoB[2]) + " ") + KontoB[3];
			}
			if (!IsEmpty(id_sl_bankw))
			{
				SqlSetCommand(" select opis, prefix, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx') from sl_bank where id = :_id_sl_bank ");
				SqlAddParameter("_id_sl_bank", id_sl_bankw);
				SqlOpenQuery(7);
				KontoB = ReadSelect(7);
				if ((!IsSelect))
				{
					KontoB = Tabl("", "", "", "", "");
				}
				// The currency account query returns an extra prefix column, so five parts are
				// joined here.
				kontobw = (((KontoB[0] + "  ") + KontoB[1] + " " + KontoB[2]) + " ") + KontoB[3] + " " + KontoB[4];
			}
			Kopia(kopia);
			if (!IsEmpty(osoba))
			{
				s4 = " select coalesce(real_name,''), coalesce(nr_tel,' ')  from iksys.users where osoba = :_osoba; ";
				SqlSetCommand(s4);
				SqlAddParameterT<string>("_osoba", osoba);
				SqlOpenQuery(3);
				Osoba = ReadSelect(3);
				if ((!IsSelect))
				{
					Osoba = Tabl("", "");
				}
			}
			else
			{
				Osoba = Tabl("", "");
			}
			// sporzadzil stays empty when no osoba is set or no matching user exists.
			sporzadzil = Osoba[0];
			Header(raportShort, 93);
			sciezka = (TPath + "SALDO.RTF");
			// The RTF segments are read from SALDO.RTF only when the NADRUK table is empty. Their
			// start and end markers carry the wersja suffix.
			if ((DTVCount("NADRUK") == 0))
			{
				RtfToSpoolStream(sciezka, "RTF1", ("##SALDO1" + ToString(wersja)), ("##SALDO2" + ToString(wersja)));
				RtfToSpoolStream(sciezka, "RTF2", ("##SALDO2" + ToString(wersja)), "##");
			}
			Param("RTF1_POLA", "<<osoba>>", "<<osoba_tel>>", "<<data>>");
			Param("RTF2_POLA", "<<osoba>>", "<<osoba_tel>>");
			TOrder = Tabl(14);
			SqlSorti("t1", TOrder, TKumul);
			return;
		}
	}
}
