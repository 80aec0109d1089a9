/*
 * Passes two labelled rows, p02 and p03, to DruP: the suma total, then waga formatted as net mass.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06DRUK5 : ReportBase
    {
        public void A02() { DruP("p02", "", "", "Suma krat i stopni (szt)", suma); DruP("p03", "", "", "Masa netto (kg)", Format(ToString(waga), "####### ##0.00##")); }
    }
}
