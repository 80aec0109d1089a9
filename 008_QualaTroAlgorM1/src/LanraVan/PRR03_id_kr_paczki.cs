/*
 * Guards and fills the package field of a record: A01 saves its prior value, A02 rejects a change
 * when the record already has production-list items, and A03 copies the order id from the chosen
 * package. A01 must run before A02, which compares against that saved value.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR03_id_kr_paczki  : AlgorBase
    {
        public void A01()
        {
            OLDREC = ReadField(new string[]{"id_kr_paczki"});

        }// method: A01
        
        public void A02()
        {
            T = ReadField(new string[]{"id_kr_paczki","id"});
            // An empty saved value, as on a new record, skips the check.
            if (!IsEmpty(OLDREC[0]))
            {
                if (!Equals(T[0], OLDREC[0]))
                {
                    SqlSetCommand(" SELECT 1 FROM kraty.kr_listyproduk_spec WHERE id_kr_listyproduk =:idd ");
                    // The filter uses the record's own id, index 1, not the package.
                    SqlAddParameterT<long>("idd", T[1]);
                    SqlOpenQuery(0);
                    TW = ReadSelect(0);
                    if ( IsSelect )
                    {
                        ShowM("Przy istniejących pozycjach na liście produkcyjnej \n nie można wykonać zmiany paczki.","Komunikat",0,3);
                        result = false;
                    }
                }
            }

        }// method: A02
        
        public void A03()
        {
            T = ReadField(new string[]{"id_kr_paczki","id"});
            SqlSetCommand(" SELECT id_kr_zlec FROM kraty.kr_paczki WHERE id=:idd ");
            // Index 0 is the newly chosen package id.
            SqlAddParameterT<long>("idd", T[0]);
            SqlOpenQuery(0);
            TW = ReadSelect(0);
            SaveField("id_kr_zlec", TW[0]);

        }// method: A03
        
    }//class PRR03_id_kr_paczki
    
}//namespace 
