/*
 * Entry points A00 to A18 map onto fixed sets of loads: A00 only calls RefreshDTV, while the
 * others run A80 to A84 in differing combinations and orders. A80 stores the ReadView result in T1
 * and loads three tables with explicit column lists, while A81 to A84 each load one table.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Formatka {
    public class FORMATKA : QualaTro.Algor.AlgorBase {

    


        public void A00() {
            RefreshDTV();
        }


        public void A01() {
            A80();
        }


        public void A02() {
            A80();
        }


        public void A03() {
            A80();
        }


        public void A04() {
            A80();
            A83();
        }


        public void A05() {
            A80();
        }


        public void A06() {
            A80();
            A81();
            A82();
            A83();
            A84();
        }


        public void A07() {
            A84();
            A83();
            A80();
        }


        public void A12() {
            A80();
        }


        public void A13() {
            A84();
            A81();
        }


        public void A14() {
            A80();
            A81();
        }


        public void A15() {
            A80();
        }


        public void A16() {
            A80();
            A84();
            A81();
        }


        public void A17() {
            A80();
        }


        public void A18() {
            A80();
        }


        public void A80() {
            // A non-null ReadView result that is not an object[] makes this cast throw, so none of
            // the three loads below run.
            T1 = (object[])ReadView(":id_kontr_perso_var_view");
            LoadDT("kontr", null, new [] { "nip", "nr_kontr", "skrot" });
            // The last entry is an expression joining nazwisko and imie with a space, not a plain
            // column name.
            LoadDT("ka_perso", null, new string[] { "nip", "nr_pridep", "nr_pridez", "nazwisko || ' ' || imie" });
            LoadDT("kontr_perso", null, new string[] { "id_kontr", "id_perso" });
        }
        public void A81() {
            LoadDT("sl_vat", "st_vat");
        }
        public void A82() {
            LoadDT("mg_rejestry", "rejestr");
        }
        public void A83() {
            LoadDT("mg_magazyny", "magazyn");
        }
        public void A84() {
            LoadDT("mg_slin");
        }

    }
}
