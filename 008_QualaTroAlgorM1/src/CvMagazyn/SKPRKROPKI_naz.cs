/*
 * Reloads a warehouse grid from the search text in three toolbar fields (index, name, location).
 * A03 and A05 are entry points that run A15 only for a matching or a non-matching firm identifier.
 * A15 turns the field values into a PostgreSQL where-text, passes it as a dollar-quoted argument
 * to the mg.kpr_kropki set-returning function, and loads the grid from that call.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Microsoft.CSharp;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Algor.M1.CvMagazyn {
	public class SKPRKROPKI_naz : AlgorBase {
		/// <summary>
		/// Runs A15 only when idfirm equals this one literal; A05 covers every other value.
		/// </summary>
		public void A03() {
			if (idfirm != "WELBELOR") {
				return;
			}
			A15();
		}

		public void A05() {
			if (idfirm == "WELBELOR") {
				return;
			}
			A15();
		}

		/// <summary>
		/// Doubles single quotes and collapses any run of dollar signs to one, so no "$$" is left
		/// to close the $$ block. Example: "O'K$$$" becomes "O''K$$$", then "O''K$$", then "O''K$".
		/// </summary>
		private static string EscapeSqlText(object value) {
			string text = Convert.ToString(value) ?? "";
			text = text.Replace("'", "''");
			while (text.Contains("$$")) {
				text = text.Replace("$$", "$");
			}
			return text;
		}

		public void A15() {
			TMg = (object[])ReadFieldMasterMaster("id_mg_magazyny");
			indeks = GetToolStripValue("SKPRKROPKI", "SKPRKROPKI_ind");
			nazwa = GetToolStripValue("SKPRKROPKI", "SKPRKROPKI_naz");
			lokalizacja = GetToolStripValue("SKPRKROPKI", "SKPRKROPKI_lok");

			// A value starting with "+" is treated as no filter.
			if (StartsWith(indeks, "+")) {
				indeks = "";
			}
			if (StartsWith(nazwa, "+")) {
				nazwa = "";
			}
			if (StartsWith(lokalizacja, "+")) {
				lokalizacja = "";
			}
			indeks = ReplaceAsci(indeks, 92, 0);
			nazwa = ReplaceAsci(nazwa, 92, 0);
			lokalizacja = ReplaceAsci(lokalizacja, 92, 0);
			indeks = EscapeSqlText(indeks);
			nazwa = EscapeSqlText(nazwa);
			lokalizacja = EscapeSqlText(lokalizacja);
			wh = "";

			// Each non-empty field adds a case-insensitive regex match (~*). The index match is
			// anchored with ^, so it acts as a prefix. The location matches "miejsce - opis" when
			// miejsce is set, else "regal-sektor-polka". With no fields set, the text is "true"
			// and nothing is filtered out.
			if (Length(indeks) > 0
			   && Length(nazwa) > 0
			   && Length(lokalizacja) > 0) {
				wh = (" slin.indek ~* '^" + indeks + "' and poz.nazwa2 ~* '" + nazwa + "' and slin.id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))	else coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'" + lokalizacja + "')");
			}
			else {
				if (Length(indeks) > 0
				   && Length(nazwa) > 0) {
					wh = (" slin.indek ~* '^" + indeks + "' and poz.nazwa2 ~* '" + nazwa + "'");
				}
				else {
					if (Length(indeks) > 0
					   && Length(lokalizacja) > 0) {
						wh = ("slin.indek ~* '^" + indeks + "' and slin.id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))	else coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'" + lokalizacja + "')");
					}
					else {
						if (Length(nazwa) > 0
						   && Length(lokalizacja) > 0) {
							wh = ("poz.nazwa2 ~* '" + nazwa + "' and slin.id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))	else coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'" + lokalizacja + "')");
						}
						else {
							if (Length(indeks) > 0) {
								wh = ("slin.indek ~* '^" + indeks + "'");
							}
							else {
								if (Length(nazwa) > 0) {
									wh = ("poz.nazwa2 ~* '" + nazwa + "'");
								}
								else {
									if (Length(lokalizacja) > 0) {
										wh = (" slin.id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))	else coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'" + lokalizacja + "')");
									}
									else {
										wh = "true";
									}
								}
							}
						}
					}
				}
			}

			// A function returning records needs this column definition list. Its columns must
			// match what mg.kpr_kropki returns, or the query fails.
			fr = " mg.kpr_kropki(" + ToString(rok, null) + "::smallint," + ToString(mc, null) + "::smallint," + ToString(TMg[0]) + "::bigint," + ToString(ksiegi) + " :: smallint,$$" + wh + "$$) x (id BIGINT, magazyn CHARACTER VARYING, nazwa TEXT, jmiar CHARACTER VARYING, st_vat CHARACTER VARYING, stan NUMERIC, cena0 NUMERIC, nr_seryjny CHARACTER VARYING, d_waznosci DATE, ilosc NUMERIC, id_mg_magazyny BIGINT, id_mg_slin BIGINT, cena3 NUMERIC, id_kontr_perso BIGINT, id_mg_jmiar BIGINT, nazwa2 CHARACTER VARYING, id_mg_grupy BIGINT, data DATE, typdo CHARACTER VARYING, numer INTEGER, indek CHARACTER VARYING " + ",id_mg_lokalizacja bigint,indek_eto character varying" + ") ";

			// f_procent is stan as a percent of ilosc, rounded to two places, and 0 when ilosc is
			// 0. Example: stan 25, ilosc 200 gives 12.50.
			sel = "id, magazyn, indek, nazwa, jmiar, st_vat, stan, cena0, nr_seryjny, d_waznosci, ilosc, id_mg_magazyny, id_mg_slin, cena3, id_kontr_perso, id_mg_jmiar, nazwa2, id_mg_grupy, data, typdo, numer,case when ilosc<>0 then round(stan*100::numeric/ilosc,2) else  0 end as f_procent,id_mg_lokalizacja,indek_eto ";

			GridSelect(sel, fr, "", "", "", "", "magazyn, indek, id");

			GridFirstRec();
		}
	}
}
