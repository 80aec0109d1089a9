/*
 * Sets a shared summary description on the selected rows of the SR01POZ grid, or on the current
 * record when nothing is selected. It asks the user for the text, updates matching positions in
 * one SQL batch, then refreshes the grid.
 */
using System;
using QualaTro.Algor;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSR01POZOPIS : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il < 1)
                return;
            st = GridSelRow("SR01POZ");
            if (IsEmpty(st))
            {
                T = ReadField(new string[] { "id" });
                st = ToString(T[0]);
            }
            if (IsEmpty(st))
                return;
            captch = MyInputBox("TextBox", "Podaj opis podsumowania wybranych wierszy", "", "");
            if (captch == "Cancel")
                return;
            // The id list is concatenated into the SQL text, so anything other than digits,
            // whitespace and commas aborts.
            if (!Regex.IsMatch(Convert.ToString((object)st), @"^[\d\s,]+$"))
                return;
            // While user triggers are off, only the archive trigger fires. The coalesce comparison
            // skips rows already holding the same truncated text, treating null and empty as
            // equal.
            s1 = @"
            		Alter table mg_velsavik_pozycje disable trigger USER;
            		Alter table mg_velsavik_pozycje enable trigger zzzarch_mg_velsavik_pozycje;
            		update mg_velsavik_pozycje set suma_opis=substring(:_opis for 120) where id in (" + st + @") and coalesce(suma_opis,'')<>coalesce(substring(:_opis for 120),'');
            		Alter table mg_velsavik_pozycje enable trigger USER;
           			";
            SqlSetCommand(s1);
            SqlAddParameterT<string>(@"_opis", captch);
            SqlOpenQuery(0);
            TC = ReadSelect(0);
            // Refreshes the grid using the same id list that was updated.
            GridRefresh("SR01POZ", st);

        }
    }
}
