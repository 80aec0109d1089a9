/*
 * Saves a copy of a calculation for the selected specification row under a copy number the user
 * confirms. A00 reads the row id and a second field, suggests the next free copy number from
 * existing copies, and passes the chosen text to a database function. A "0" result means the copy
 * already exists; the user may then repeat the call with the last argument false to overwrite it.
 * The function's returned text is shown as the final message.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PRR01SPEC2ZAPISZ : AlgorBase
    {
        public void A00()
        {
            // T[0] is the row id passed to every query; T[1] must be empty for the save to go on.
            this.T = this.ReadField(new string[] { "id", "icolor" });
            if (this.IsEmpty(this.T[1]))
            {
                // Suggests one past the highest existing copy number for this row, so a row with
                // no copies yields "1" and one whose highest copy is 3 yields "4".
                this.SqlSetCommand("select (coalesce(max(nr_kal),0)+1)::text from kraty.kro_kalkulacja_kopie where id_kro_zlec_spec=:_id limit 1", 0);
                this.SqlAddParameterT<long>("_id", this.T[0]);
                this.SqlOpenQuery(0, null);
                this.TW = this.ReadSelect(0);
                // The user's reply replaces the suggestion and is sent on unchanged as the copy
                // number text.
                this.TW[0] = this.MyInputBox("TextBox", "Czy chcesz zapisać kalkulacje jako kopie nr " + this.TW[0] + "? \n (po przecinku można podać krótki opis)", this.TW[0], "");
                if (this.TW[0] == "Cancel" || this.IsEmpty(this.TW[0]))
                {
                    return;
                }
                if (this.TW[0] != "Cancel")
                {
                    this.SqlSetCommand("select kraty.kro_kalkulacja_zapisz_kopie(:_id::bigint,:_nr_kop::text,true)", 0);
                    this.SqlAddParameterT<long>("_id", this.T[0]);
                    this.SqlAddParameterT<string>("_nr_kop", this.TW[0]);
                    this.SqlOpenQuery(0, null);
                    this.TK = this.ReadSelect(0);
                    if (this.TK[0] == "0")
                    {
                        this.k = this.ShowM("Kopia kalkulacji nr " + this.TW[0] + " już istnieje nadpisać ?", "Kraty", 4, 1);
                        // 6 matches DialogResult.Yes; any other answer cancels without
                        // overwriting.
                        if (this.k == 6)
                        {
                            this.SqlSetCommand("select kraty.kro_kalkulacja_zapisz_kopie(:_id::bigint,:_nr_kop::text,false)", 0);
                            this.SqlAddParameterT<long>("_id", this.T[0]);
                            this.SqlAddParameterT<string>("_nr_kop", this.TW[0]);
                            this.SqlOpenQuery(0, null);
                            this.TK = this.ReadSelect(0);
                        }
                        else
                        {
                            this.ShowM("Funkcja anulowana.", "Kraty", 0, 0);
                            return;
                        }
                    }
                    // Shows whatever text the database function returned, from either the first
                    // call or the overwrite call.
                    this.ShowM(this.TK[0], "Kraty", 0);

                    return;
                }
                this.ShowM("Funkcja anulowana.", "Kraty", 0, 0);
                return;
            }
            else
            {
                this.ShowM("Pozycja nie przeliczona. Nie można zapisać kopii.", "Kraty", 0, 2);
                return;
            }
        }
    }
}
