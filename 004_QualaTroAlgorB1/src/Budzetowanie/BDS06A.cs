
/*
 * Copies budget items from the previous year into the year and version chosen on the DS06 toolbar,
 * for a number range the user types, then shows the database reply and refreshes the DS06 grid.
 */
namespace QualaTro.Algor.B1.Budzetowanie
{
    public class BDS06A : AlgorBase
    {
        public void A00()
        {
            R = ToInt(GetToolStripValue("DS06", "DS06_rok"));
            W = GetToolStripValue("DS06", "DS06_wersja");

            _nr = "0-0";
            _nr = MyInputBox("TextBox",
                             "Podaj numery pozycji do przepisania \n z poprzedniego roku w formacie XXX-YYY",
                             _nr, "");
            // A cancelled or empty prompt ends the method before any database call.
            if (_nr == "Cancel") return;
            if (IsEmpty(_nr)) return;
            // Year, range and version are all cast to text, so the range goes through exactly as
            // typed.
            SqlSetCommand("select budzet.przepisanie_obiektow(:_rok::text,:_nr::text, :_wersja::text) ", 0);
            SqlAddParameterT<string>("_rok", R);
            SqlAddParameterT<string>("_nr", _nr);
            SqlAddParameterT<string>("_wersja", W);
            SqlOpenQuery();
            TW = (object[])ReadSelect();
            // Only the first column of the returned row is shown.
            ShowM(TW[0], "Budżetowanie", 0, 0);
            GridRefresh("DS06");
            return;
        }
    }
}
