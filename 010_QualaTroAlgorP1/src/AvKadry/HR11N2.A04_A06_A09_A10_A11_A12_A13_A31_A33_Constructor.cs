/*
 * Guards record operations on the HR11N2 form. Before a record is added, the year chosen in the
 * toolbar must differ from the literal "....". Rows whose "rodzaj" field is "W" cannot be
 * corrected, entered or deleted here; the messages redirect that work to absences. Each blocking
 * check shows a message and sets result to false, while the remaining handlers delegate to A03.
 */
using QualaTro.Algor;
/*
 * system AvKadry
 * formularz: HR11N2
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HR11N2 : AlgorBase
    {
        /// <summary>
        /// Declared dynamic, so the comparison with a string literal in A04 is resolved at runtime.
        /// </summary>
        private dynamic _rok_c;

        public void A04() {
            _rok_c = GetToolStripValue("HR11N2", "HR11N2_rok_w");
            if (_rok_c == "....")
            {
                ShowM("Przed dodaniem rekordu wybierz 'Rok'", "Komunikat", 0, 2);
                result = false;
                return;
            }
        }

        public void A06() {
            TDane1 = (object[])ReadField(new string[] { "rodzaj" });
            // Only "rodzaj" was requested, so index 0 holds its value.
            if (TDane1[0] == "W") {
                ShowM("Tej pozycji nie można poprawiać w kartotece urlopowej - poprawa możliwa jest w nieobecnościach", "Kadry", 0, 2);
                result = false;
            }
        }
        //urlop wykorzystany
        public void A09() {
            TDane1 = (object[])ReadField(new string[] { "rodzaj" });
            if (TDane1[0] == "W") {
                ShowM("Urlop wykorzystany wpisujemy tylko w nieobecnościach - Anuluj wprowadzaną pozycję", "Kadry", 0, 2);
                result = false;
            }
        }

        public void A10() {
            A03();
        }
        //kasuj
        public void A11() {
            TDane1 = (object[])ReadField(new string[] { "rodzaj" });
            if (TDane1[0] == "W") {
                ShowM("Tej pozycji nie można kasować w kartotece urlopowej - poprawa możliwa jest w nieobecnościach", "Kadry", 0, 2);
                result = false;
            }
        }

        public void A12() {
            A03();
        }

        public void A13() {
            A03();
        }

        public void A31() {
            // The grid is refreshed first, so A03 runs after the refresh.
            GridRefresh("HR11N2");
            A03();
        }

        public void A33() {
            A03();
        }

        public HR11N2() {
        }
    }
}
