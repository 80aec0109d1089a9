/*
 * Prints an "Obroty" line on p05 with tobr[0] and tobr[1], then builds the kp, kw and poz labels
 * from the il_kp, il_kw and il_poz counts.
 */
namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class Rapkasowyall : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            Kreski = "-----------------";
            p = 1;
            LineMin(3, "p05");
            LineMinAdd(2, "p06");
            LineMove(1, "p05");
            DruP("p05", "","","","","","","","Obroty","",tobr[0],tobr[1]);
            // These labels are only assigned here, after the DruP call.
            kp= "Ilość. KP: " + ToString(il_kp);
            kw= "Ilość. KW: " + ToString(il_kw);
            poz= "Ilość inne: " + ToString(il_poz);
        }
    }
}
