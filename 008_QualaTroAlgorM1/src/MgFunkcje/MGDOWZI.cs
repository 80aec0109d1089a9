/*
 * Creates a ZI+ warehouse document from the currently selected record after a series of checks.
 * A00 reads the record's fields and stops if a ZI+ link is already stored. It then looks up the
 * ZI+ document type linked to the record's document type and checks that this type is declared for
 * the record's warehouse. After the user confirms, it checks the positions, calls the database
 * function mg.mg_auto_zi and reloads grid MR01. Each failed check shows a message and returns
 * without creating anything.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class MGDOWZI : AlgorBase
    {
        public void A00()  // ZI+
        {
            il_rek = RecCount();
            if (il_rek > 0)
            {
                // TGr indices follow the order of this field array, so index 1 is the warehouse,
                // index 4 the document type and index 10 the stored ZI+ link.
                TGr = (Object[])ReadField(new string[11] { "id", "id_mg_magazyny", "opera", "id_mg_velsavik_mm", "id_mg_dowody", "rok", "mc", "data", "rok_kal", "mc_kal", "id_mg_velsavik_zi" });
                if (!IsEmpty(TGr[10])) { ShowM("Dokument ZI+ już był utworzony - ponowne przesłanie nie nastąpi", "Magazyn", 0, 0); return; }

                // coalesce turns a missing linked ZI+ type into 0, and the next line takes 0 as
                // not declared.
                SqlSetCommand(" SELECT coalesce(id_mg_dowody_mm,0) FROM mg_dowody WHERE id = :id_d ");
                SqlAddParameter("id_d", TGr[4]);
                SqlOpenQuery(); TMM = (Object[])ReadSelect();
                if (TMM[0] == 0) { ShowM("Brak deklaracji dokumentu ZI+", "Magazyn", 0, 2); return; }

                // Counts mg_dowody_combo rows that pair the ZI+ type in TMM[0] with the warehouse
                // in TGr[1]. Zero means the type is not declared there.
                SqlSetCommand(" SELECT count(1) FROM mg_dowody_combo WHERE id_mg_dowody = :id_d and id_mg_magazyny=:id_m ");
                SqlAddParameter("id_d", TMM[0]);
                SqlAddParameter("id_m", TGr[1]);
                SqlOpenQuery(); TMMM = (Object[])ReadSelect();
                if (TMMM[0] == 0) { ShowM("Brak deklaracji dokumentu ZI+ dla wybranego magazynu", "Magazyn", 0, 2); return; }

                SqlSetCommand(" SELECT coalesce(magazyn,''), coalesce(nazwa,'') FROM mg_magazyny WHERE id = :id_m ");
                SqlAddParameter("id_m", TGr[1]);
                SqlOpenQuery(); TMagNazwa = (Object[])ReadSelect();

                // The method continues only when ShowM returns 6. Any other answer leaves without
                // changes.
                k = ShowM("Czy dopisać dokument ZI+ na magazynie " + TMagNazwa[0] + " - " + TMagNazwa[1] + "?", "Magazyn", 4, 1);
                if (k == 6) 
                {
                    { 
                        // Returns one row with the position count, the smallest quantity (0 when
                        // there are none) and the number of positions with no id_mg_slin_new. For
                        // example, quantities 5, 0 and 3 give a minimum of 0, which blocks
                        // creation.
                        SqlSetCommand(
                          " SELECT count(*), " +
                                 "coalesce(min(ilosc),0), " +
			                     "(select count (*) from mg_velsavik_pozycje where id_mg_velsavik=:idd and id_mg_slin_new is null) " +
			                 "FROM mg_velsavik velsavik " +
                            "JOIN mg_velsavik_pozycje poz on poz.id_mg_velsavik = velsavik.id AND velsavik.id = :idd "); 
                        
                        SqlAddParameter("idd", TGr[0]); 
                        SqlOpenQuery(); TCo = (Object[])ReadSelect(); 
                        if (TCo[0] == 0) { ShowM("Dokument nie ma pozycji. ZI+ nie zostanie utworzony!", "Magazyn", 0, 0); return; }
                        if (TCo[1] == 0) { ShowM("Dokument jest z zerowymi pozycjami. ZI+ nie zostanie utworzony!", "Magazyn", 0, 0); return; }
                        if (TCo[2] > 0) { ShowM("Dokument ZI+ nie został utworzony - brak nowego indeksu.", "Magazyn", 0, 0); return; }

                        // Passes the record id, the ZI+ type and the warehouse id, each cast to
                        // bigint.
                        SqlSetCommand(" SELECT mg.mg_auto_zi(:id_velsavik::bigint, :id_dowody_mm::bigint, :id_magazyny_mm::bigint ) ");
                        SqlAddParameter("id_velsavik", TGr[0]);
                        SqlAddParameter("id_dowody_mm", TMM[0]);
                        SqlAddParameter("id_magazyny_mm", TGr[1]);
                        SqlOpenDml(); GetCurrentRec();
                        ShowM("Dokument ZI+ został utworzony", "Magazyn", 0, 0);

                        // Reloads grid MR01 with the source record's id.
                        GridRefresh("MR01", TGr[0]);
                    }
                }
            }
        }                               
    }
}
