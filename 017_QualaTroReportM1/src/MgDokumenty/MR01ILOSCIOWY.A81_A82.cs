/*
 * Builds the SQL that lists the positions of one warehouse document, opens it, and prints the
 * report's two-row column header. A81 writes the query text into the shared field s2 and then
 * opens it; which of two queries it uses depends on whether TKlient[39] contains "SYN". One query
 * returns each document line separately, the other merges matching lines into a summary. A82 sets
 * abcNADRUK to "A", calls A70, moves to line p01, and prints the header only while flaga is true.
 */
namespace QualaTro.Report.M1.MgDokumenty
{
    using System;
    using QualaTro.Algor;
    
    public partial class MR01ILOSCIOWY: ReportBase
    {
		public void A81()
		{
		    // Any TKlient[39] value containing "SYN" selects the grouped query; every other value
		    // selects the per-line query.
		    if( !Contains(this.TKlient[39], "SYN") )
			{
				// One row per document line. The sort key is lporz plus 10000 cast to text, so 5
				// becomes "10005" and 12 becomes "10012", and text order then matches numeric
				// order up to lporz 89999. Both queries return the same columns in the same order,
				// so either result can be read the same way.
				s2=@"
            	SELECT 	poz.lporz,
			split_part(slin.indek,'$',1) as indek,
			coalesce(przel_jm.jmiar,jmiar.jmiar),
			poz.nazwa2,
			poz.nazwa2,
			poz.ilosc,
			poz.cena0,
			vat.st_vat,
	        (poz.lporz+10000)::text as sort,
			poz.nr_seryjny,
			poz.kod_kreskowy,
			coalesce(slin.waga,0.0) as waga,
			poz.id,
			coalesce(poz.ilosc_przel,0),
                        coalesce(poz.konto,velsavik.konto) as konto,
                        gr.kods,
                        p_gr.kods,
			( select produkcja.projekt_numer(mg_zam_wlasne_poz.id_projekt)
			  from mg_zam_wlasne_poz 
                          where mg_zam_wlasne_poz.id = poz.id_mg_zam_wlasne_poz) as nr_projekt,
			( select z.os_potwierdzajaca
			  from mg_zam_wlasne_poz wp
			  LEFT join mg_zam_obce_poz op on wp.id_mg_zam_obce_poz = op.id
			  left join mg_zam_obce z on z.id = op.id_mg_zam_obce
			   where wp.id=poz.id_mg_zam_wlasne_poz) as osoba_zam,
                        poz.kod_gtu
	FROM mg_velsavik_pozycje poz
	JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id AND poz.id_mg_velsavik = :VELSAVIK_id
	JOIN sl_vat vat ON poz.id_sl_vat = vat.id
	JOIN mg_slin slin ON poz.id_mg_slin = slin.id
        JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id
	LEFT JOIN mg_przeliczniki przel ON poz.id_mg_przeliczniki = przel.id
	LEFT JOIN mg_jmiar przel_jm ON przel.id_mg_jmiar = przel_jm.id
	LEFT JOIN ( SELECT mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks
				FROM mg_slino
				GROUP BY mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks
				LIMIT 1) so ON velsavik.id_kontr_perso = so.id_kontr_perso AND poz.id_mg_slin = so.id_mg_slin AND COALESCE(przel.id_mg_jmiar, 0::bigint) = COALESCE(so.id_mg_jmiar, 0::bigint)
        LEFT JOIN mg_grupy gr ON gr.id = slin.id_mg_grupy
        LEFT JOIN mg_podgrupy p_gr ON p_gr.id = slin.id_mg_podgrupy
	ORDER BY sort
		";
			}
			else
			{
						s2=@"	SELECT 	dense_rank() OVER (ORDER BY min(poz.lporz)) as lporz,
			split_part(slin.indek,'$',1) as indek,
			coalesce(przel_jm.jmiar,jmiar.jmiar),
			poz.nazwa2,
			poz.nazwa2,
			sum(poz.ilosc) as ilosc,
			0 as cena0,
			vat.st_vat,
                        (min(poz.lporz)+10000)::text as sort,
			poz.nr_seryjny,
			poz.kod_kreskowy,
			sum(coalesce(slin.waga,0.0)) as waga,
			min(poz.id) as id,
			sum(coalesce(poz.ilosc_przel,0)),
                        coalesce(poz.konto,velsavik.konto) as konto,
                         gr.kods,
                         p_gr.kods,
			(select produkcja.projekt_numer(mg_zam_wlasne_poz.id_projekt)
				from mg_zam_wlasne_poz where mg_zam_wlasne_poz.id=poz.id_mg_zam_wlasne_poz) as nr_projekt,
			(select z.os_potwierdzajaca
					from mg_zam_wlasne_poz wp
					LEFT join mg_zam_obce_poz op on wp.id_mg_zam_obce_poz=op.id
					left join mg_zam_obce z on z.id=op.id_mg_zam_obce
					where wp.id=poz.id_mg_zam_wlasne_poz) as osoba_zam,
                        poz.kod_gtu
	FROM mg_velsavik_pozycje poz
	JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id AND poz.id_mg_velsavik = :VELSAVIK_id
	JOIN sl_vat vat ON poz.id_sl_vat = vat.id
	JOIN mg_slin slin ON poz.id_mg_slin = slin.id
        JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id
	LEFT JOIN mg_przeliczniki przel ON poz.id_mg_przeliczniki = przel.id
	LEFT JOIN mg_jmiar przel_jm ON przel.id_mg_jmiar = przel_jm.id
	LEFT JOIN ( SELECT mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks
				FROM mg_slino
				GROUP BY mg_slino.id_kontr_perso, mg_slino.id_mg_slin, mg_slino.id_mg_jmiar, mg_slino.indeks
				LIMIT 1) so ON velsavik.id_kontr_perso = so.id_kontr_perso AND poz.id_mg_slin = so.id_mg_slin AND COALESCE(przel.id_mg_jmiar, 0::bigint) = COALESCE(so.id_mg_jmiar, 0::bigint)
        LEFT JOIN mg_grupy gr ON gr.id=slin.id_mg_grupy
        LEFT JOIN mg_podgrupy p_gr ON p_gr.id=slin.id_mg_podgrupy
        group by indek,przel_jm.jmiar,jmiar.jmiar,poz.nazwa2,vat.st_vat,poz.nr_seryjny,poz.kod_kreskowy,
        poz.konto,velsavik.konto,
                  gr.kods,
                  p_gr.kods,
                  poz.id_mg_zam_wlasne_poz,poz.kod_gtu
	ORDER BY sort
	";
			}
			// Both variants bind :VELSAVIK_id, so the document id parameter must be set before the
			// query is opened.
			this.SqlSetCommand(this.s2);
			
			this.SqlOpenQuery();	
		}
	
		/// <summary>
		/// Prints the column header for the position rows, after the common setup done by A70.
		/// </summary>
		public void A82()
		{
			this.abcNADRUK = "A";
			
			this.A70();
			
			this.LineMove(1 ,"p01");
			
			// When flaga is false, no header rows are printed; only the move to p01 takes place.
			if( this.flaga )
			{	
					// Each array starts with a line name, p01 or p02, followed by sixteen
					// captions. The second row's entries at the same positions hold the words that
					// finish two-word captions, such as "Indeks odbiorcy", "Cena zakupu", "Wartość
					// netto" and "Osoba zamawiająca". Entries that need no second word are blank.
					this.DruP( new String[]{"p01","Lp.","Grupa", "Podgrupa" ,"Indeks","Indeks  ","Nazwa","Nazwa","Jm","Ilość", "Cena  ", "Wartość", "Nr seryjny","Konto","Projekt","Osoba      ","Kod GTU"});	
					this.DruP( new String[]{"p02","   ","     ", "        " ,"      ","odbiorcy","     ","     ","  ","     ", "zakupu", "netto", "            ","     ","       ","zamawiająca","       "});														
			}	
					
		}
			
	}

}
