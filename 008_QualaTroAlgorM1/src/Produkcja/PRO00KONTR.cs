/*
 * Two form actions on a production project record. A00 calls the produkcja.uprawnienia database
 * function with the panel's id. If that check passes, the form is in edit mode and the record has
 * an id and an id_kontr_perso, it fills the address fields from a database function. A01 blanks
 * the project's address and transport columns in the table and refreshes the grid.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
#pragma warning disable 0219

    public class PRO00KONTR : AlgorBase
    {
        public void A00()
        {
            TP = ReadFieldPanel(new string[] { "PRO00", "id" });

            SqlSetCommand(" select produkcja.uprawnienia('Z'::text,:_id::text)");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();

            // A false first value shows a message, sets result to false and returns before any
            // form field is read.
            if (!S[0]) {
                ShowM("Projekt zamknięty","Komunikat");
                result = false;
                return;
            }

            T = ReadField(new string[] {"id","zlepr","id_kontr_perso","ulica" });

            // zlepr is passed even when empty; only id and id_kontr_perso must be non-empty.
            if (!IsEmpty(T[0]) && !IsEmpty(T[2])) 
            {
                isEdit = IsEdit();
                if (isEdit == true )  {

                    SqlSetCommand(" select * from produkcja.kopiujkontr_sel('produkcja.projekt'::text, :_id::bigint, :_zlepr::text, :_id_kontr_perso::bigint ) x (ulica character varying, kod character varying, poczta character varying, miejsce character varying, kraj character varying ) ");
                    SqlAddParameter("_id",T[0]);
                    SqlAddParameter("_zlepr",T[1]);
                    SqlAddParameter("_id_kontr_perso",T[2]);
                    SqlOpenQuery();
                    TRead = ReadSelect();


                    // TRead[0..4] follow the column order declared in the select's column list, so
                    // both must change together.
                    SaveField("ulica",TRead[0],"kod",TRead[1],"poczta",TRead[2],"miejsce",TRead[3],"kraj",TRead[4]);


                }

            }

        }


        public void A01()
        {

            T = ReadField(new string[] { "id" });

            SqlSetCommand(" Update produkcja.projekt set ulica='',kod='',poczta='',miejsce='',kraj='',transport_osoba='',transport_telefon='' where id=:_id ");
            SqlAddParameter("_id",T[0]);
            SqlOpenDml();
            // The refresh targets the PRO00 grid at the same id so the cleared values appear.
            GridRefresh("PRO00" ,T[0]);
        }
    }
}
