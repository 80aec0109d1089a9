/*
 * Sets up one screen and answers two flag queries: A00 hides or locks columns and buttons outside
 * IsTelbetix, then relabels the parameter columns. A03 reruns A00, and A04 and A11 each set result
 * to IsTelbetix.
 */
namespace QualaTro.Algor.A1.AvAdministracja
{
    public class MUSEL : AlgorBase
    {
        /// <summary>
        /// Sets up the screen: outside IsTelbetix, internal columns and buttons are hidden and
        /// descriptive fields locked; then the nine parameter columns are relabelled and the box
        /// refreshed.
        /// </summary>
        public void A00()
        {
            if (!(IsTelbetix))
            {
                HideColumn("MUSEL", "name_par1", true);
                HideColumn("MUSEL", "name_par2", true);
                HideColumn("MUSEL", "name_par3", true);
                HideColumn("MUSEL", "name_par4", true);
                HideColumn("MUSEL", "name_par5", true);
                HideColumn("MUSEL", "name_par6", true);
                HideColumn("MUSEL", "name_par7", true);
                HideColumn("MUSEL", "name_par8", true);
                HideColumn("MUSEL", "name_par9", true);
                HideColumn("MUSEL", "osoba_upraw", true);
                HideColumn("MUSEL", "grupa_upraw", true);
                HideColumn("MUSEL", "modul_upraw", true);
                HideColumn("MUSEL", "szablon2", true);
                HideColumn("MUSEL", "szablon1", true);
                ReadOnlyColumn("lporz", true);
                ReadOnlyColumn("nazwa", true);
                ReadOnlyColumn("opis", true);
                ReadOnlyColumn("uwagi", true);
                HideButton("BMUSELKOD", true);
                HideButton("BMUSELG3", true);
                HideButton("BMUSELOBIEKTY", true);
                HideButton("BMUSELSTYLE", true);
            } T = (object[])ReadField(new string[] { "name_par1", "name_par2", "name_par3", "name_par4", "name_par5", "name_par6", "name_par7", "name_par8", "name_par9" });
            // Z lists par1 to par9 in the same order as the labels read into T, so index s pairs
            // label T[s] with column Z[s].
            Z = Tabl(new object[] { "par1", "par2", "par3", "par4", "par5", "par6", "par7", "par8", "par9" });
            // Overwrites whatever name_par6 held, so the sixth column, par6 at index 5, is always
            // labelled Transponowanie.
            T[5] = "Transponowanie";
            for (var s = 0; s < 9; s++)
            {
                j = s + 1;
                // Empty labels become an empty string before TextColumn, so a blank name_par3
                // gives par3 an empty caption.
                T[s] = IsEmpty(T[s]) ? "" : T[s];
                par = "par" + ToString(j);
                TextColumn(Z[s], T[s]);
            }
            RefreshPcBox();

            return;
        }

        public void A04()
        {
            // The caller reads the flag from result, as in A11.
            result = IsTelbetix;

            return;
        }

        public void A03()
        {
            // Reruns the whole setup, so hiding, locking and relabelling are applied again.
            A00();

            return;
        }

        public void A11()
        {
            result = IsTelbetix;

            return;
        }
    }
}
