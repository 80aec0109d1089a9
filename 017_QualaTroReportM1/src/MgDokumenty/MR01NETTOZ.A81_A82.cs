/*
 * Builds and opens the query for the item rows of one document, whose id comes from TID[0], and
 * prints a two-row column header for them. A81 sets the SQL text in s2, binds the id, then opens
 * the query. A82 sends two label rows that line up column by column.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Dynamic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01NETTOZ : Algor.ReportBase
    {
        public void A81()
        {
            // The sort column adds 10000 to lporz before casting to text, so text order matches
            // number order: 9 becomes "10009" and 10 becomes "10010", whereas plain "9" would sort
            // after "10". The unit comes from the linked conversion when there is one, else the
            // base unit, and a missing converted quantity reads as 0. The document filter sits in
            // the first inner join's ON clause.
            s2 = @"
            		SELECT 	poz.lporz,
            				split_part(slin.indek,'$',1) as indek,
            				coalesce(przel_jm.jmiar,jmiar.jmiar),
            				poz.nazwa2,
            				poz.ilosc,
            				poz.cena0,
            				vat.st_vat,
            	            (poz.lporz+10000)::text as sort,
            				coalesce(poz.ilosc_przel,0),
            			    ( select produkcja.projekt_numer(mg_zam_wlasne_poz.id_projekt)
            				  from mg_zam_wlasne_poz 
                              where mg_zam_wlasne_poz.id=poz.id_mg_zam_wlasne_poz) as nr_projekt,
            			    ( select rejestr||' '||numer::text||'/'||z.rok_kal  
                              from mg_zam_wlasne z
            				  left join mg_zam_rejestry r on r.id=z.id_mg_zam_rejestry
            				 where z.id=(select id_mg_zam_wlasne from mg_velsavik velsavik where velsavik.id=poz.id_mg_velsavik)) as nr_zam_w,
            			    ( select z.os_potwierdzajaca
            				  from mg_zam_wlasne_poz wp
            				  LEFT join mg_zam_obce_poz op on wp.id_mg_zam_obce_poz=op.id
            				  left join mg_zam_obce z on z.id=op.id_mg_zam_obce
            				  where wp.id=poz.id_mg_zam_wlasne_poz)  as osoba_zam
            		FROM mg_velsavik_pozycje poz
            		JOIN mg_jmiar jmiar ON poz.id_mg_jmiar = jmiar.id AND poz.id_mg_velsavik = :id_mg_velsavik
            		JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            		JOIN mg_slin slin ON poz.id_mg_slin = slin.id
            		LEFT JOIN mg_przeliczniki przel ON poz.id_mg_przeliczniki = przel.id
            		LEFT JOIN mg_jmiar przel_jm ON przel.id_mg_jmiar = przel_jm.id
            		ORDER BY sort
            		";
            SqlSetCommand(s2);
            // The parameter is bound after SqlSetCommand sets the text and before SqlOpenQuery
            // runs it.
            SqlAddParameterT<long>("id_mg_velsavik", TID[0]);
            SqlOpenQuery();
        }

        public void A82()
        {
            LineMove(1, "p01");
            // Each array begins with its row key, then the labels; row p02 carries on row p01's
            // labels in the same column, such as "Cena" above "zakupu".
            DruP(new string[] { "p01", "Lp", "Indeks", "Nazwa", "Jm", "Ilość", "Cena  ", "Wartość", "Projekt", "Zamowinie", "Osoba      " });
            DruP(new string[] { "p02", "  ", "      ", "     ", "  ", "     ", "zakupu", "netto  ", "       ", "własne   ", "zamawiajaca" });
        }
    }

}
