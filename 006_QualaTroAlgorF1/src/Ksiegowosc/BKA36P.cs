/*
 * Copies projects from one year to the next after the user confirms. With no records it only
 * reports that there is nothing to copy. Otherwise it takes the selected grid rows, or the single
 * record read here, and calls a database function with them.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    using System.Windows.Forms;
    using QualaTro.Algor;

    public class BKA36P : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            // With no record there is no year to read from it, so the year comes from the toolbar
            // value.
            if (il == 0)
            {
                rk = ToInt(GetToolStripValue("KA36", "KA36_rokkal"));
                ShowM("Brak projektów do przepisania z roku " + ToString(rk) + " na rok " + ToString(rk + 1) + ".", "Komunikat", 0, 2);
                return;
            }

            T = ReadField("id", "proj", "rokkal");
            st = GridSelRow();
            opis = "zaznaczone projekty";
            // With no grid selection, only the id of the record read here is passed.
            if (IsEmpty(st))
            {
                st = T[0];
                opis = "projekt " + ToString(T[1]);
            }

            y = ShowM("Czy przepisać " + ToString(opis) + " z roku  " + ToString(T[2]) + " \nna  rok " + ToString(T[2] + 1) + " ?", "Komunikat", 4, 1);
            // Six is the Windows Forms Yes result for the Yes/No box requested with 4.
            if (y == 6)
            {
                SqlSetCommand("select public.wpx_proj_przepisz( :_st::text)", 0);
                SqlAddParameter("_st", st);
                SqlOpenQuery(0, null);
                KOM = ReadSelect(0);
                // A non-empty first column from the function is shown as a message.
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
            }
        }
    }
}
