using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvFinanse
{
    public class FP13P : AlgorBase
    {
        public void A06()
        {
            Tr = (object[])(base.ReadFieldMaster2("id_ks_velsavik"));
            // A nonzero id_ks_velsavik means the interest item is already posted, so the change is
            // refused and result is set false.
            if (Tr[0] != 0)
            {
                base.ShowM("Nie można poprawiać pozycji odsetek zadekretowanych.", "Finanse", 0, 2);
                result = false;
                return;
            }
        }
    }
}
