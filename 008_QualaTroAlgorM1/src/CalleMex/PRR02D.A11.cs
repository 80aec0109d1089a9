/*
 * Decides whether the current record may be deleted. Each failed check sets result to false, and
 * the checks run on without returning, so a status warning and the invoiced-item warning can both
 * appear.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR02D : AlgorBase
    {
        public void A11()
        {
            // Master status -1 or 2 blocks deletion with a warning.
            T = (object[])ReadFieldMaster2("status");
            if (T[0] == -1)
            {
                ShowM("W zleceniach 'Anulowanych' nie można kasować", "Kraty", 0, 2);
                result = false;
            }
            if (T[0] == 2)
            {
                ShowM("W zleceniach 'Opracowanych' nie można kasować", "Kraty", 0, 2);
                result = false;
            }
            Tid = (object[])ReadField("id");
            // A package spec row pointing at this record's id blocks deletion with no message.
            SqlSetCommand(" SELECT exists( SELECT id FROM kraty.kr_paczki_spec WHERE id_kr_zlec_dodatki=:_id_kr_zlec_dodatki ) ");
            SqlAddParameterT<long>("_id_kr_zlec_dodatki", Tid[0]);
            SqlOpenQuery();
            TL = (object[])ReadSelect();
            if (TL[0] == true)
            {
                result = false;
            }
            // Index 0 feeds the next query; index 1 is the invoiced flag for the last check.
            Tid1 = (object[])ReadField("id_kr_zlec_spec", "poz_fakturowana");
            SqlSetCommand(" SELECT exists( SELECT id FROM kraty.kr_paczki_spec WHERE id_kr_zlec_spec=:_id1 ) ");
            SqlAddParameterT<long>("_id1", Tid1[0]);
            SqlOpenQuery();
            TL = (object[])ReadSelect();
            if (TL[0] == true)
            {
                result = false;
            }
            // An invoiced item is kept; the message asks for its quantity to be zeroed instead.
            if (Tid1[1])
            {
                ShowM("Pozycja fakturowana - nie można usuwać. Wyzeruj ilość !!!", "Kraty", 0, 2);
                result = false;
            }
        }
    }
}
