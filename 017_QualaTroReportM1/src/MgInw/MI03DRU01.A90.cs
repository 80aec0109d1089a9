/*
 * Loads the data for the MI03DRU01 printout. Company details go into TFirma, then the sheet header
 * (sheet number, dates, warehouse, committee members) goes into TGr, both for the sheet given by
 * :MI03.id. The item query is set and opened only when IsSelect holds after that.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
	public partial class MI03DRU01 : ReportBase
	{
		public void A90()
		{
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc FROM iksys.v_firma1 ");
			SqlOpenQuery();
			this.TFirma = ReadSelect();
			this.s1 = "\r\n            \t\tSELECT coalesce(ark.nr_zrodlowy,ark.nr_arkusza::text||coalesce(grp.opis_numeru_ark,''),''), to_char(grp.d_inw, 'dd.MM.yyyy r.'), to_char(grp.d_spisu_od,'dd.MM.yyyy r.'),\r\n            \t\t\tto_char(grp.d_spisu_do,'dd.MM.yyyy r.'), mag.magazyn,\r\n            \t\t\tmag.nazwa, grp.przewodniczacy, grp.czlonek1, grp.czlonek2, grp.czlonek3,\r\n            \t\t\tgrp.os_materialna,\r\n                           grp.rodzaj,\r\n                          grp.sposob,\r\n                          grp.osoba_obecna1,\r\n                          grp.osoba_obecna2,\r\n                          grp.opis_numeru_ark \r\n\r\n            \t\tFROM mg_asn_zc ark\r\n            \t\tJOIN mg_grupy_inw grp ON ark.id_mg_grupy_inw = grp.id AND ark.id = :MI03.id\r\n            \t\tJOIN mg_magazyny mag ON grp.id_mg_magazyny = mag.id\r\n            \t";
			SqlSetCommand(s1);
			SqlOpenQuery();
			this.TGr = ReadSelect();
			// When IsSelect is false here, the item query is never run.
			if (!IsSelect) {
				return;
			}
			// The sort key turns lporz into fixed-width text: 7 becomes "10000007" and 12 becomes
			// "10000012", so text order still puts 7 first. The select positions 0 to 9 line up
			// with t[0] to t[9] in A01.
			this.s1 = "\r\n            \t\tSELECT ark_poz.lporz,\r\n            \t\t\t  slin.indek,\r\n            \t\t\t  slin.nazwa,\r\n            \t\t\t  jmiar.jmiar,\r\n            \t\t\t  coalesce(ark_poz.i_spisana,0),\r\n            \t\t\t (10000000+lporz)::text as sort,\r\n            \t\t\t coalesce(cena,0),\r\n            \t\t\t coalesce(i_kartotek,0),\r\n            \t\t\t coalesce(cena3,0),\r\n            \t\t\t b_cena3\r\n            \t\tFROM v_mg_asn_zc ark\r\n            \t\tJOIN mg_asn_zc_poz ark_poz ON ark_poz.id_mg_asn_zc = ark.id AND ark.id = :MI03.id\r\n            \t\tJOIN mg_slin slin ON ark_poz.id_mg_slin = slin.id\r\n            \t\tJOIN mg_jmiar jmiar ON slin.id_mg_jmiar = jmiar.id\r\n            \t\tORDER BY sort\r\n            \t";
			SqlSetCommand(s1);
			SqlOpenQuery();
		}
		/// <summary>
		/// Holds t[0] of the last row, which A02 prints as the position where the count ended.
		/// </summary>
		public object lpa1;
	}
}
