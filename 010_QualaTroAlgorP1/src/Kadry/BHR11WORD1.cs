/*
 * Registers a chosen file as a new template row in ka_wydruki, keyed by the toolbar's rodzaj and a
 * contract code taken from the active master panel, then refreshes the HR11WORD grid.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Algor.P1.Kadry
{
    public class BHR11WORD1 : AlgorBase
    {
        object _umowa;

        public void A00()
        {
            // Clearing the path first stops a path left from an earlier run from passing the later
            // non-empty check.
            MyPathFile = "";
            rodzaj = GetToolStripValue("HR11WORD", "HR11WORD_rodzaj");
            _panel = MasterPanelName();
            if (_panel=="HR11") {
                _umowa = "O";
            } else {
                _umowa = "B";
            }
            a=OpenDialog("Wszystkie pliki (*.*)|*.*");
            if (MyPathFile!="") {
                nazwa = MyInputBox("TextBox", "Podaj nazwę szablonu", "", "");
                // A "Cancel" reply or an empty name stops here and nothing is inserted.
                if (nazwa == "Cancel" || IsEmpty(nazwa)) { return; }

                // lp becomes the largest lp for this rodzaj and umowa plus one, or 1 when there
                // are none yet, because coalesce turns a null max into 0.
                s1 = @"
            			insert into ka_wydruki (rodzaj,lp,nazwa,sciezka,osoba,umowa)
            					values(:_rodzaj,(select coalesce(max(lp),0)+1 from ka_wydruki where rodzaj=:_rodzaj and umowa=:_umowa),:_nazwa,:_path,'.',:_umowa);
            			";
                SqlSetCommand(s1);
                SqlAddParameter("_path", MyPathFile);
                SqlAddParameter("_nazwa", nazwa);
                SqlAddParameter("_rodzaj", rodzaj);
                SqlAddParameter("_umowa", _umowa);
                SqlOpenDml();

                GridRefresh("HR11WORD");
                }
        }
    }
}
