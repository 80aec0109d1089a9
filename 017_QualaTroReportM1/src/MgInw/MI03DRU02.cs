/*
 * Loads the data for one inventory sheet report, picked by the :MI03.id parameter. A90 reads the
 * header (sheet, group and warehouse) into TGr and, only if that row exists, opens the query for
 * the sheet's lines.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
public partial class MI03DRU02 : ReportBase
{

	private object suma3_w_k;
	public object lpa1;

	public void A90() {
		/* Naglowek dokumentu */
		s1 =
@"
        		SELECT coalesce(ark.nr_zrodlowy,ark.nr_arkusza::text||coalesce(grp.opis_numeru_ark,''),''), to_char(grp.d_inw, 'dd.MM.yyyy r.'), to_char(grp.d_spisu_od,'dd.MM.yyyy r.'),
        			to_char(grp.d_spisu_do,'dd.MM.yyyy r.'), mag.magazyn,
        			mag.nazwa, grp.przewodniczacy, grp.czlonek1, grp.czlonek2, grp.czlonek3,
        			grp.os_materialna,
                        grp.rodzaj,
                      grp.sposob,
                      grp.osoba_obecna1,
                      grp.osoba_obecna2,
                      grp.opis_numeru_ark 
        		FROM mg_asn_zc ark
        		JOIN mg_grupy_inw grp ON ark.id_mg_grupy_inw = grp.id AND ark.id = :MI03.id
        		JOIN mg_magazyny mag ON grp.id_mg_magazyny = mag.id
        	";
		SqlSetCommand(s1);
		SqlOpenQuery();
		TGr=ReadSelect();
		// With no header row, A90 returns before the lines query is opened.
		if(!IsSelect) return;

		/* Pozycje */
		s1 =
@"
        		SELECT ark_poz.lporz,
        			  slin.indek,
        			  slin.nazwa,
        			  jmiar.jmiar,
        			  coalesce(ark_poz.i_spisana,0),
        			 (10000000+lporz)::text as sort,
        			  coalesce(cena,0),
        			  coalesce(i_kartotek,0),
        			  coalesce(cena3,0),
        			  b_cena3
        		FROM v_mg_asn_zc ark
        		JOIN mg_asn_zc_poz ark_poz ON ark_poz.id_mg_asn_zc = ark.id AND ark.id = :MI03.id
        		JOIN mg_slin slin ON ark_poz.id_mg_slin = slin.id
        		JOIN mg_jmiar jmiar ON slin.id_mg_jmiar = jmiar.id
        		ORDER BY sort
        	";
		// Rows sort by text, so 10000000 is added to lporz to keep number order: 5 gives 10000005,
		// ahead of 12 as 10000012. As plain text, "12" would come before "5".
		SqlSetCommand(s1);
		// The lines query is opened here but not read in this method.
		SqlOpenQuery();
	}
}	
}
