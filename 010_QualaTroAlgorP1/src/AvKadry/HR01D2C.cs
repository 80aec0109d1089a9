/*
 * Hides id_ka_urzedy_skarb and kod_nfz, then shows them and relabels both buttons only when the
 * HR01D2C_rodzaj toolbar value is "2".
 */
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR01D2C : AlgorBase
    {
        public void A01()
        {
            // Because both fields are hidden first, every other rodzaj value leaves them hidden.
            ObjectVisible("id_ka_urzedy_skarb", false);
            ObjectVisible("kod_nfz", false);
            ddd = GetToolStripValue("HR01D2C", "HR01D2C_rodzaj");

            if (ddd == "2")
            {
                ObjectText("BHR01D2C1", "Do Korespondencji");
                ObjectText("BHR01D2C2", "Do zameldowania");
                ObjectVisible("id_ka_urzedy_skarb", true);
                ObjectVisible("kod_nfz", true);
            }
        }
    }
}
