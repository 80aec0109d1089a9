/*
 * Takes the master record id and the _kodkk field value and asks the database function
 * kopiuj_atesty for a new and an old path. It then copies the old-path directory into the new one,
 * refreshes a folder view, clears _kodkk and closes the form.
 */
using QualaTro.Algor;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMR01SPECCOPYARUN : AlgorBase
    {
        public void A00()
        {
            TGr = ReadFieldMaster("id");
            p1 = GetValueC("_kodkk");
            // An empty value stops here, before any query runs.
            if (p1 == "")
            {
                ShowM("Brak kodu kreskowego materiału źródłowego!", "Magazyn", 0, 2);
                return;
            }
            SqlSetCommand(@" SELECT sciezka_new, sciezka_old from kraty.kopiuj_atesty(:_id_mg_velsavik_pozycje::bigint, :kodkk::text, null::bigint) x (sciezka_new text, sciezka_old text)", 0);
            SqlAddParameter("_id_mg_velsavik_pozycje", TGr[0]);
            SqlAddParameter("kodkk", p1);
            SqlOpenQuery(0);
            TS = ReadSelect(0);
            // TS[0] is sciezka_new (copy target) and TS[1] is sciezka_old (copy source); either
            // being empty aborts with a message and copies nothing.
            if (IsEmpty(TS[0]))
            {
                ShowM("Brak ścieżki dla kopiowanych atestów!", "Magazyn", 0, 2);
                return;
            }
            if (IsEmpty(TS[1]))
            {
                ShowM("Brak atestów dla wskazanego kodu kreskowego!", "Magazyn", 0, 2);
                return;
            }
            CopyDirectory(TS[1], TS[0], false);
            RefreshFolder("MR01SPEC_FOLDER");
            // The field is cleared only after a successful copy.
            SetValue("_kodkk", "");
            CloseSpec();
        }
    }
}
