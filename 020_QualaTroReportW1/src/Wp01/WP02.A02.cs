using QualaTro.Algor;

namespace QualaTro.Report.W1.Wp01
{
    public partial class WP02 : ReportBase
    {
        /// <summary>
        /// Prints and then drops the current person's "razem_os" totals, so each person's summary
        /// appears at most once.
        /// </summary>
        public void A02() 
        {
            // Ustawienie kolejnych wartości liczników numeracji

            lp = 0;

            r = DTVCount("razem_os", _osoba);

            if (r > 0)
            {
                // Wydruk linijki podsumowania

                var ost = DTVTabl("razem_os", _osoba);

                // Fields 1–3 of the section hold the name and two amounts.
                DruP("r02", "", "Razem osoba odpowiedzialna: " + ost[1], " ", " ", ost[2], ost[3]);

                // Kasowanie sekcji

                DTVRemove("razem_os", _osoba);

                // Jeżeli trzeba, przechodzimy od razu do nowej strony

                if (druk_uz)
                NowaStrona();
            }
        }
    }
}
