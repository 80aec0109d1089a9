/*
 * Checks that records exist and the master report is not approved, asks the user to confirm, then
 * calls the database function modulf1.rb_przepisz for the current row's id_rb and refreshes the
 * FR08S grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR08SCOPY2:AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il>0)
            {
                T = ReadFieldMaster("id","typ","rok","kwartal","korekta","status");
                // T[5] holds status, the sixth requested field; when true, result is set false and
                // nothing is copied.
                if (T[5]==true)
                {
                    ShowM("Sprawozdanie zatwierdzone - nie można przepisywać","Finanse",0,2);
                    result =false;
                    return;
                }
                k=ShowM("Czy przepisać do " + ToString(T[1]) + " za "+ToString(T[2]) + " kwartał " + ToString(T[3]) + " pozycje wprowadzone ręcznie z poprzedniego sprawozdania ?","Komunikat",(int)MessageBoxButtons.YesNo,1);
                if(k==(int)DialogResult.Yes )
                {
                    // T is reused here, so T[0] now holds id_rb, not the master id.
                    T = ReadField("id_rb");
                    SqlSetCommand(" SELECT modulf1.rb_przepisz(:_id_rb :: bigint) ", 0);
                    SqlAddParameterT<long>("_id_rb",T[0]);
                    base.SqlOpenDml();
                    GridRefresh("FR08S");
                }
            }
        }
    }
}
