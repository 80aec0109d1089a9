/*
 * Opens the next calendar month for module 'P1'. It computes the month after the stored one and
 * asks the user to confirm. It then asks whether to carry lists and employees over, passes that
 * choice to place.otwarcie_mc, and reports the outcome.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.P1.Place
{
    public class BPF01 : AlgorBase
    {
        public void A00()
        {
            // Month 12 of year Y gives month 1 of year Y+1; month 5 gives month 6 of the same
            // year.
            SqlSetCommand(@" SELECT case when mc_kal=12 then rok_kal+1 else rok_kal end, case when mc_kal=12 then 1 else mc_kal+1 end FROM iksys.moduly WHERE modul = 'P1' ");
            SqlOpenQuery();
            dynamic[] TRokNast = (object[])ReadSelect();
            // MiesiacRok takes the month first, so the columns are passed in reverse query order.
            k = ShowM("Czy wykonać otwarcie miesiąca " + MiesiacRok(TRokNast[1], TRokNast[0]) + " ?", "Płace", 4, 1);
            // Only a ShowM result of 6 continues; any other answer returns without calling the
            // routine.
            if (k == 6)
            {
                z = ShowM("Czy przepisać listy oraz pracowników na miesiąc " + MiesiacRok(TRokNast[1], TRokNast[0]) + " ?", "Płace", 4, 2);
                if (z == 6)
                {
                    przepisz = true;
                }
                else
                {
                    przepisz = false;
                }
                SqlSetCommand(@" SELECT place.otwarcie_mc(:_przepisz::boolean)");
                SqlAddParameterT<bool>("_przepisz", przepisz);
                SqlOpenQuery();
                ST = (object[])ReadSelect();
                // An empty first column counts as success; any other value is shown as a message
                // and the form stays open.
                if (IsEmpty(ST[0]))
                {
                    // The month is read again after the routine, so the message shows the stored
                    // state rather than the value computed earlier.
                    SqlSetCommand(@" SELECT mc_kal, rok_kal FROM iksys.moduly WHERE modul = 'P1' ");
                    SqlOpenQuery();
                    TRok = (object[])ReadSelect();
                    st = MiesiacRok(TRok[0], TRok[1]);
                    ShowM("Bieżącym miesiącem jest " + st, "Płace", 0, 0);
                    this.CloseForm();
                }
                else
                {
                    ShowM(ST[0], "Płace", 0, 2);
                }
            }
        }
    }
}
