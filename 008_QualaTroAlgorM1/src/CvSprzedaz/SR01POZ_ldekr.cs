/*
 * Fills an empty konto field for firm WPK from the database function mg.mg_fas_konto, given ldekr
 * and id_mg_rejestry from the master's master record.
 */
using QualaTro.Algor; 

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01POZ_ldekr:AlgorBase
    {
        public void A03()
        {
            if ((idfirm == "WPK"))
            {
                TGr = ReadField("ldekr", "konto");
                // Runs only when ldekr is set and konto is still empty, so an existing konto is
                // never overwritten.
                if (!IsEmpty(TGr[0]) && IsEmpty(TGr[1]))
                {
                    T1 = ReadFieldMasterMaster("id_mg_rejestry");
                    SqlSetCommand(" SELECT mg.mg_fas_konto(:_id_rej::bigint,:_ldek::text) ");
                    SqlAddParameterT<long>("_id_rej", T1[0]);
                    SqlAddParameterT<string>("_ldek", TGr[0]);
                    SqlOpenQuery();
                    KOM = ReadSelect(0);
                    // An empty function result leaves konto as it was.
                    if (!IsEmpty(KOM[0]))
                    {
                        SaveField("konto", KOM[0]);
                    }
                }
            }
        }
    }
}
