/*
 * Sets up the header of a fixed-asset receipts or disposals report: picks a date text and title,
 * sets the report flags, runs NAGLOWEK0, then prints two heading rows.
 */
using QualaTro.Algor;
namespace QualaTro.Report.S1.StWydruki2
{
    public partial class PRZYCHROZRCH : ReportBase
    {
        public void A91()
        {
            if (!IsEmpty(d_dowodu))
            {
                // A d_dowodu of 10 or more characters is formatted as a date, a shorter one prints
                // as it is, and an empty one falls back to the d_dowodu1 to d_dowodu2 range.
                if (Length(d_dowodu) >= 10)
                    zakres = Format(d_dowodu, "yyyy-MM-dd");
                else
                    zakres = d_dowodu;
            }
            else
                zakres = Format(d_dowodu1, "yyyy-MM-dd") + " - " + Format(d_dowodu2, "yyyy-MM-dd");
            // Any przroz other than "P" or "R" gets the generic title.
            if (przroz == "P")
                tytul = "Przychody środków trwałych";
            else
                if (przroz == "R")
                tytul = "Rozchody środków trwałych";
            else
                tytul = "Dokumenty ";
            raport_strona = true;
            raport_move = true;
            raport_nazwa = tytul;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);

            // The two rows stack by position, so "Numer" sits above "inwentarzowy".
            DruP("p01", "Numer\t\t", "Nazwa środka","Data" ,  "Tytuł dokumentu", "Wartość", "Umorzenie", "Koszty");
            DruP("p02", "inwentarzowy", "Opis dokumentu ", "Dokumentu", "Stawka / konta koszt.", "       ", "", "Tyt. źródła");


        }
        public void A92()
        {
        }
    }
}
