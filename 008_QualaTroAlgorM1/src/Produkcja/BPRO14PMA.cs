/*
 * Cancels the material-draw rows selected in the PRO14PM grid, or the current record when none are
 * selected, once the user confirms. It zeroes their quantity, stores optional remarks, sets status
 * to true and refreshes the grid.
 */
using QualaTro;
using QualaTro.Algor;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO14PMA : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");
            st = GridSelRow("PRO14PM");
            // With no grid selection, the first value of the id field is used instead.
            if (IsEmpty(st))
                st = ToString(T[0]);
            if (!IsEmpty(st))
            {
                k = ShowM("Czy chcesz anulować zaznaczone pozycje ?", "Produkcja", 4, 1);
                if (k == 6)
                {
                    _uwagi = this.MyInputBox("TextBox", "Podaj ewentualne uwagi", "", "");
                    // A "Cancel" result is stored as empty remarks rather than the literal word.
                    if (_uwagi == "Cancel")
                    {
                        _uwagi = "";
                    }
                    // The ids arrive as one comma-separated string that is split into a bigint
                    // array; rows whose status is already true are skipped.
                    s1 = " UPDATE produkcja.pobor_materialu SET ilosc = 0, uwagi = :_uwagi, status = true WHERE id = ANY(string_to_array(:st, ',')::bigint[]) and not coalesce(status,false) ";
                    SqlSetCommand(s1);
                    SqlAddParameter("st", st);
                    SqlAddParameter("_uwagi", _uwagi);
                    SqlOpenDml();
                    GridRefresh("PRO14PM");
                    return;
                }
                ShowM("Anulowanie przerwane", "Komunikat", 0, 2);
            }
        }

    }
}
