/*
 * Reads the order's status field and checks it before anything is added: status -1 shows a refusal
 * and sets result to false, while status 2 only shows a warning.
 */
using QualaTro.Algor;
using System.Collections.Generic;
using System.Windows.Forms;
using double_alph = System.Collections.Generic.SortedDictionary<double, double>;
namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR02SPEC : AlgorBase
    {
        public void A04()
        {
            T = ReadFieldMaster2(new string[] { "status" });
            if (T[0] == -1)
            {
                ShowM("Do zleceń anulowanych nie można dodawać", "Kraty", 0, 2);
                result= false;
            }
            // Status 2 leaves result unchanged, so the caller can still go on after this message.
            if (T[0] == 2)
            {
                ShowM("Zlecenie opracowane !!!", "Kraty", 0, 2);
            }
        }
    }
}
