namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI02RAP2 : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            if (base.idfirm == "XXX" && base.lporz_max != base.lpp)
            {
                ShowM(this, "Ilość pozycji jest inna niż liczba porządkowa - Użyj funkcji Renumeracja na arkuszu nr" + Dane[0], "Komunikat", 0, 2);
            }
            // lpp counts the items of one sheet: the next sheet counts from zero, warned or not.
            lpp = 0;
            // Printed before suma is cleared, so the row carries the section's running total.
            DruP("p03", "", "", "", "", "", "", "", "Razem:", suma, "");
            suma = 0;
            p3 = 0;
            p1 = 0;
            p2 = 36;
            ns = true;
            RunAlgor(this, raport, 92);
            lpa0 = 0;
            lps0 = 0;
            _nrstrony = 0;
        }
    }
}
