/*
 * Builds an interest-note report: it fills parameter defaults, optionally reads a "year|month"
 * target for saving notes to the ks_notaods tables, and works out the next note number for that
 * period. It then picks one of three layouts by rodz_rap and runs the sorted pass through
 * SqlSorti. Totals and the count of saved notes start at zero here. They are read after the pass
 * for the RAZEM line and the closing messages. Only layout 'b' keeps saving enabled; the other
 * layouts warn that nothing will be written.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset
{
	public partial class NOTAODSET : ReportBase
	{
		public void A00()
		{
			this.rodz_faktur = "Z";
			// koperty keeps its value only when the variable is set and non-empty; otherwise it
			// becomes an empty string.
			this.koperty = this.IsVarNoEmpty("koperty") ? this.koperty : "";
			this.sort_com = this.IsEmpty(this.sort_com) ? 1 : this.sort_com;
			this.rodz_fakt = this.Coalesce(this.rodz_fakt, "");
			this.rodz_rap = this.Coalesce(this.rodz_rap, "");
			this.d_raportu = this.Coalesce(this.d_raportu, "");
			this.kopia = this.IsEmpty(this.kopia) ? 1 : this.kopia;
			this.nr = this.IsEmpty(this.nr) ? 1 : this.nr;
			this.ilosc_not_dopisanych = 0;
			// A d_raportu whose text equals its own name is cleared to an empty string.
			if (this.ToString(this.d_raportu) == ("d_raportu"))
			{
				this.d_raportu = "";
			}
			this.rok_zapis = 0;
			this.mc_zapis = 0;
			this.c = "|";
			// rokmc_zapis must look like "2018|01": rm1 "2018" and rm2 "01" give rok_zapis 2018
			// and mc_zapis 1.
			this.b = !(this.IsEmpty(this.rokmc_zapis));
			if (this.b)
			{
				this.rm1 = this.Split(this.rokmc_zapis, this.c, 0);
				this.rm2 = this.Split(this.rokmc_zapis, this.c, 1);
				if (!(this.IsEmpty(this.rm1)) && !(this.IsEmpty(this.rm2)))
				{
					this.b = true;
				}
				else
				{
					this.b = false;
					// When either part is empty, the user is warned and b stays false, so year and
					// month remain zero.
					this.ShowM("Format " + this.ToString(this.rokmc_zapis) + " jest błędny  \n (Rok i mc musi być przedzielony kreską pionową np.  2018|01)\n Zapis nie został wykonany", "Nota odsetkowa", 0, 2);
				}

				if (this.b)
				{
					this.rok_zapis = this.ToInt(this.rm1);
					this.mc_zapis = this.ToInt(this.rm2);
				}
			}
			// An empty or malformed rokmc_zapis leaves a zero here, which turns saving off.
			if (this.mc_zapis == 0 || this.rok_zapis == 0)
			{
				this.zapis = false;
			}
			this.TNr = this.Tabl(0);
			this.nr_noty = this.nr;
			if (this.zapis)
			{
				// Invoice kind 'b' switches the note series from "Z" to "S". The series is part of
				// the max lookup, so each series is numbered on its own.
				if (this.rodz_fakt == "b")
				{
					this.rodz_faktur = "S";
				}
				// The next note number is the highest numer_lp for that year, month and series
				// plus one. Because of coalesce, an empty period gives 0, so its first note is 1;
				// an existing maximum of 7 gives 8.
				this.SqlSetCommand(@" SELECT coalesce(max(numer_lp),0) FROM ks_notaods WHERE rok_kal=:rok_kal AND mc_kal=:mc_kal AND rodz_faktur=:rodz_faktur ", 0);
				this.SqlAddParameter("rok_kal", this.rok_zapis);
				this.SqlAddParameter("mc_kal", this.mc_zapis);
				this.SqlAddParameter("rodz_faktur", this.rodz_faktur);
				this.SqlOpenQuery(0);
				this.TNr = (object[])this.ReadSelect(0);
				if (this.IsEmpty(this.TNr[0]))
				{
					this.TNr = this.Tabl(0);
				}
				this.nr_noty = (this.TNr[0] + 1);
				// s_g and s_p hold insert templates for a note header and its lines. Both use
				// :TID, so each line's id_ks_notaods is the header's id.
				this.s_g = @"
                              insert into ks_notaods ( id, rok_kal, mc_kal,numer_lp,numer,rodz_faktur, zlepr,id_kontr_perso,  data,zaplacone )
                                     values( :TID::bigint,:rok_kal::smallint,:mc_kal::smallint,:nr_noty, :NR,:rodz_faktur,:Kont7,:Kont8::bigint,:dzien::date,false);
                            ";
				this.s_p = @"
                                   insert into ks_notaods_poz (id,id_ks_notaods,id_ks_dekret,id_ks_rozrachunki, konto, nr_dowodu, kwota, d_dowodu, term_p, d_zaplaty, dni_zwloki, k_odsetek, procent)
                        values( nextval('ks_notaods_poz_id_seq'),         :TID,  :id_dekret::bigint,  :id_rozrachunki::bigint,:konto,:nr_dowodu,:kwota,:d_dowodu::date,:term_p::date,:d_zaplaty::date,:dni_zwloki,:k_odsetek , :procent);
                            ";
			}
			this.odset = true;
			this.sortg = "2";
			this.sortf = "1";
			if (this.IsEmpty(this.rodz_nr))
			{
				// When no numbering pattern is given, it defaults to "#/" followed by the
				// accounting month and year, separated by a slash.
				this.rodz_nr = string.Concat("#/", this.ToString(this.mcKal), "/", this.ToString(this.rokKal));
			}
			if (this.IsEmpty(this.wersja))
			{
				this.wersja = "";
			}
			if (this.IsEmpty(this.iledni))
			{
				this.iledni = 14;
			}
			if (this.IsEmpty(this.kontob))
			{
				this.kontob = ".. .... .... .... .... .... ....";
			}
			if ((this.IsEmpty(this.kopia)))
			{
				this.kopia = 1;
			}
			if ((this.IsEmpty(this.odbiorca)))
			{
				this.odbiorca = false;
			}
			this.kontr_old = "><><";
			this.Kont = this.Tabl("", "", "", "", "", "", "", "");
			this.NR = this.Tabl("");
			this.c_kw1 = "Kwota";
			this.c_kw2 = "zapłaty";
			// For invoice kind 'b', the amount column headings read "Saldo faktury" instead of
			// "Kwota zapłaty".
			if (this.rodz_fakt == "b")
			{
				this.c_kw1 = "Saldo";
				this.c_kw2 = "faktury";
			}
			this.lp_kontr = 0;
			this.kw_zap = System.Decimal.Zero;
			this.kw_ods = System.Decimal.Zero;
			this.rkw_zap = System.Decimal.Zero;
			this.rkw_ods = System.Decimal.Zero;
			this.kw_fak = System.Decimal.Zero;
			this.c = ",";
			// selekcja is on for every report kind except 'a'. Each branch below sets it back to
			// false after printing its header.
			if (this.rodz_rap != "a")
			{
				this.selekcja = true;
			}
			this.RunAlgor(this.raportShort, 90);
			// The registration footer with KRS, share capital and Regon is printed only when the
			// capital in TFirma[11] is positive and TFirma[14] is set.
			if (this.TFirma[11] > 0 && this.TFirma[14])
			{
				this.Linia1 = "KRS: " + this.TFirma[12] + " " + this.TFirma[13];
				this.Linia2 = "Kapitał zakładowy: " + this.ToString(this.TFirma[11], "N2") + " zł" + "  Regon: " + this.TFirma[10];
				this.Footer(this.raportShort, 92);
			}
			// Layout 'c' uses landscape orientation and its own header section.
			if (this.rodz_rap == "c")
			{
				if (this.zapis)
				{
					this.ShowM("Zapis do bazy nie zostanie wykonany. \nZapis do bazy możliwy tylko z parametrem Rodzaj raportu='Zestawienie not odsetkowych'.", "Komunikat", 0, 2);
				}
				this.Header(this.raportShort, 95);
				this.selekcja = false;
				this.Orientacja(2);
				this.TOrder = this.Tabl(14);
				this.SqlSorti("t1", this.TOrder, this.TKumul, 21);
			}
			else
			{
				// Layout 'b' lists the notes, moves down two lines and prints a RAZEM row with the
				// accumulated rkw_ods.
				if (this.rodz_rap == "b")
				{
					this.Header(this.raportShort, 94);
					this.selekcja = false;
					this.TOrder = this.Tabl(14);
					this.SqlSorti("t1", this.TOrder, this.TKumul, 11);
					this.LineMove(1, 2);
					this.DruP("p02", "", "", "", "", "", "", "RAZEM", this.rkw_ods);
				}
				else
				{
					if (this.zapis)
					{
						this.ShowM("Zapis do bazy nie zostanie wykonany. \nZapis do bazy możliwy tylko z parametrem Rodzaj raportu='Zestawienie not odsetkowych'.", "Komunikat", 0, 2);
					}
					// With no bank chosen, the first currency-less bank in sl_bank, ordered by its
					// code and description, is used.
					if (this.IsEmpty(this.id_sl_bank))
					{
						this.SqlSetCommand(" SELECT id,kods||'   '||opis as k FROM sl_bank WHERE id_ks_waluta is null order by k limit 1", 0);
						this.SqlOpenQuery(7);
						this.BZ = (object[])this.ReadSelect(7);
						if ((!(this.IsSelect)))
						{
							this.BZ = this.Tabl(0, "");
						}
						this.id_sl_bank = this.BZ[0];
					}
					if (!(this.IsEmpty(this.id_sl_bank)))
					{
						this.SqlSetCommand(" SELECT opis, bank1, string_format(bank2,'xxxx xxxx'), string_format(bank3,'xxxx xxxx xxxx xxxx')FROM sl_bank WHERE id = :_id_sl_bank ", 0);
						this.SqlAddParameter("_id_sl_bank", this.id_sl_bank);
						this.SqlOpenQuery(7);
						this.KontoB = (object[])this.ReadSelect(7);
						if ((!(this.IsSelect)))
						{
							this.KontoB = this.Tabl("", "", "", "");
						}
						// The bank description and three formatted account segments are joined
						// into the account text printed on the note.
						this.kontob = this.KontoB[0] + "  " + this.KontoB[1] + " " + this.KontoB[2] + " " + this.KontoB[3];
					}
					// The requested copy count is raised by one before Kopia gets it, so a request
					// of 1 is passed as 2.
					this.kopia = this.kopia + 1;
					this.Kopia(this.kopia);
					this.sciezka = this.TPath + "NOTAODSETKOWA.RTF";
					if (!(this.IsEmpty(this.osoba)))
					{
						// The signing person's real name and phone are looked up. A missing user
						// or empty osoba gives two empty strings.
						this.SqlSetCommand(" SELECT coalesce(real_name,''), coalesce(nr_tel,' ') FROM iksys.users WHERE osoba = :_osoba ", 0);
						this.SqlAddParameterT<string>("_osoba", this.osoba);
						this.SqlOpenQuery(3);
						this.Osoba = (object[])this.ReadSelect(3);
						if ((!(this.IsSelect)))
						{
							this.Osoba = this.Tabl("", "");
						}
					}
					else
					{
						this.Osoba = this.Tabl("", "");
					}
					this.Header(this.raportShort, 93);
					this.selekcja = false;
					// The RTF templates are loaded only while NADRUK is empty. RTF1 is the text
					// between the "##NOTAODSETKOWA1" and "##NOTAODSETKOWA2" markers, both with
					// wersja appended, and RTF2 runs from the second marker to "##".
					if (this.DTVCount("NADRUK") == 0)
					{
						this.RtfToSpoolStream(this.sciezka, "RTF1", "##NOTAODSETKOWA1" + this.ToString(this.wersja), "##NOTAODSETKOWA2" + this.ToString(this.wersja));
						this.RtfToSpoolStream(this.sciezka, "RTF2", "##NOTAODSETKOWA2" + this.ToString(this.wersja), "##");
					}
					// These lists name the placeholders filled in each RTF section; suffixes such
					// as |d, |n and |t appear as written here.
					this.Param("RTF1_POLA", "<<osoba_tel>>", "<<numer>>", "<<data>>", "<<parag1|d>>", "<<parag2|d>>", "<<termin>>");

					this.Param("RTF2_POLA", "<<osoba>>", "<<osoba_tel>>", "<<iledni|n>>", "<<ilegodz|t>>");
					this.TOrder = this.Tabl(14);
					this.SqlSorti("t1", this.TOrder, this.TKumul);
					this.ShowM("Razem kwota odsetek " + this.ToString(this.rkw_ods, "N2"), "Nota odsetkowa", 0, 0);
				}
			}
			// The count of saved notes, or a notice that none were saved, is shown only when
			// layout 'b' runs with saving enabled.
			if (this.zapis && (this.rodz_rap == "b"))
			{
				if (this.ilosc_not_dopisanych > 0)
				{
					this.ShowM("Ilość not dopisanych do bazy=" + this.ToString(this.ilosc_not_dopisanych) + "\nNa miesiącu " + this.MiesiacRok(this.mc_zapis, this.rok_zapis), "Komunikat", 0, 0);
				}
				else
				{
					this.ShowM("Nie dopisano żadnej noty do bazy", "Komunikat", 0, 0);
				}
			}
		}
	}
}
