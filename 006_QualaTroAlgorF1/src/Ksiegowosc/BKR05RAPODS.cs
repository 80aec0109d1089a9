/*
 * Checks that the current row is not locked and has an id, asks for confirmation, loads a
 * user-chosen XML file through ReadSumyDep, then runs the database function ks_bank_sumydep for
 * that id. An empty result refreshes the KR05RAP grid; any other text is shown.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    using System.Windows.Forms;

    public class BKR05RAPODS : AlgorBase
    {
        public void A00()
        {
            string vas;
            vas = "";
            // A non-empty user name means another user holds the row, so nothing is read or
            // imported.
            user = IsRowLocked();
            if (IsEmpty((user)) == false)
            {
                ShowM("Rekord zablokowany przez innego użytkownika!", "Komunikat", 0, 2);
                return;
            }
            R = ReadField("id","kwota");
            // Without an id there is no record to attach the import to.
            if ((IsEmpty((R[0])) == true))
            {
                return;
            }
            k = ShowM("Czy wczytać na danej pozycji odsetki od depozytów ?", "Komunikat", 4, 1);
            if ((k == 6))
            {
                var OFD = new OpenFileDialog();
                OFD.Filter = "Plik  xml (*.xml)|*.xml";
                if ((OFD.ShowDialog() != DialogResult.OK))
                {
                    ShowM("Brak wybranego pliku do importu.", "Komunikat", 0, 2);
                    return;
                }
                vas = OFD.FileName;
                // The file is read before the SQL call, which gets only the record id.
                ReadSumyDep(vas);
                SqlSetCommand(" SELECT public.ks_bank_sumydep(:_id::bigint)");
                SqlAddParameter("_id", R[0]);
                SqlOpenQuery();
                T = ReadSelect();
                // Empty text means success; any other text is shown, and the grid is not
                // refreshed.
                if ((T[0] == ""))
                {
                    GridRefresh("KR05RAP");
                    return;
                }
                else
                {
                    ShowM(T[0], "Komunikat", 0, 2);
                }
            }
        }
    }
}
