/*
 * Attaches a chosen purchase invoice to the current correspondence item. When exactly one row is
 * counted, a panel is shown and the invoice id is read from it. A single UPDATE then stores that
 * id in the item and copies the invoice's contractor, subject, description and address fields into
 * it. Both grids are refreshed afterwards so the new link shows.
 */
using System.Linq;

using QualaTro.Algor.A1;
using QualaTro.Algor;

namespace QualaTro.Algor.A1
{
    namespace Sekretariat
    {
        /// <summary>
        /// algor: kolejka/dołącz fakturę do korespondencji
        /// </summary>
        public class BSEKPDOLACZ : AlgorBase
        {            
            /// <summary>
            /// pierwsza procedura algorytmu
            /// </summary>
            public void A00()
            {
                //ile wierszy?
                il = RecCount();
                // Zero rows and several rows both fall to the warning below, so an invoice is
                // never attached to more than one item at once.
                if (il == 1) //jest wybrany jeden
                {
                    ShowPanel("SEZR01");
                    GR = ReadView("KS_FAZ_ID");
                    // GR[0] holds the invoice id; a value of zero or less skips the update, so
                    // nothing is written.
                    if (GR[0] > 0)
                    {
                        //dopisz fakturę
                        object[] idPoz = ReadFieldMaster("id");
                        // The subquery z yields the invoice's row, and its left joins keep that
                        // row even without a matching contact person or contractor, leaving
                        // adresat null in that case.
                        s = "update se_korespondencja_poz set id_ks_faz = :_id_ks_faz,"
                            + @"
            							zlepr = z.zlepr,
            							id_kontr_perso = z.id_kontr_perso,
            							adresat = z.skrot,
            							temat = z.nr_dowodu,
            							tresc = z.opis,
            							kod = z.kod,
            							miejsce = z.miejsce,
            							poczta = z.poczta,
            							ulica = z.ulica,
            							id_wojew = z.id_wojew
            			from ( select  zlepr,id_kontr_perso,k.skrot,f.nr_dowodu,
            						f.opis, kod,miejsce,poczta,ulica,id_wojew
            				  from ks_faz f
            				  left join kontr_perso kp on kp.id=f.id_kontr_perso
            				  left join kontr k on k.id=kp.id_kontr
            			 	  where f.id=:_id_ks_faz) z
            
            			where id = :_id
            		";
                        SqlSetCommand(s);
                        SqlAddParameterT<long>("_id", idPoz[0]);
                        SqlAddParameterT<long>("_id_ks_faz", GR[0]);
                        SqlOpenDml();
                        // Refreshing after the write lets both grids show the changed item.
                        GridRefreshMyForm("SEK01P");
                        GridRefresh("SEKPFZ");
                    }
                    
                }
                else
                {
                    ShowM("Można dołączyć tylko jedną fakturę zakupową!", "Sekretariat", 0, 2);
                }
            } 
        }
    }
}
