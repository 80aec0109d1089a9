/*
 * Runs the NAGLOWEKKRA routine, then draws a centred two-line Verdana 16 title whose number joins
 * T[0] with the first four characters of T[1].
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06DRUK3 : ReportBase
    {
        
        public void A91()
        {
            RunAlgor("NAGLOWEKKRA", 0);
            raport_dp2 = ToInt(LengthText(raport_nazwa, "Verdana", 11, 1));
            x = 105 - raport_dp2 / 2d;
            opis = "PROTOKÓŁ PRZEKAZANIA WYROBÓW DO";
            // Centres text on a 210-unit width: a measured width of 90 gives x = (210 - 90) / 2 =
            // 60.
            x = (210 - ToInt(LengthText(opis, "Verdana", 16, 1))) / 2d;
            Draw("STR", opis, "Verdana", 16, 1, 0, 0, 0, x, 40, 0);
            numer = "CYNKOWANIA NUMER " + ToString(T[0]) + "/" + Substring(ToString(T[1]), 0, 4);
            x = (210 - ToInt(LengthText(numer, "Verdana", 16, 1))) / 2d;
            Draw("STR", numer, "Verdana", 16, 1, 0, 0, 0, x, 47, 0);
            if (flaga) LineMove(1, 55);
            
        }

}
}
