/*
 * Checks an edited row against its old values and, when z_do or wartosc changed and the order
 * referenced by id_kro_zlec has rows in kro_zlec_spec, asks whether to carry the range change over
 * to them through a database function.
 */
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01POE : AlgorBase    
    {
        public void A10()
        {
            this.T = this.ReadField(new string[] { "id_kro_zlec", "typ", "z_do", "wartosc", "id" });
            this.TOld = this.ReadFieldOld(new string[] { "id_kro_zlec", "typ", "z_do", "wartosc" });
            // Indexes 2 and 3 are z_do and wartosc in both arrays; index 4 (id) exists only in T.
            if (!Equals(this.T[2], this.TOld[2]) || !Equals(this.T[3], this.TOld[3]))
            {
                this.SqlSetCommand(" SELECT count(1) FROM kraty.kro_zlec_spec WHERE id_kro_zlec=:_id_kro_zlec ", 0);
                this.SqlAddParameterT<long>("_id_kro_zlec", this.T[0]);
                this.SqlOpenQuery(0, null);
                this.TC = this.ReadSelect(0);
                if (this.TC[0] > 0)
                {
                    this.l = this.ShowM("Istnieją pozycje oferty.\n Czy chcesz również zmienić wartość zakresu dla nich ?", "Kraty", 4, 1);
                    // Only a reply of 6 runs the update; any other reply returns early, skipping
                    // the grid refresh.
                    if (this.l == 6)
                    {
                        this.SqlSetCommand(" SELECT kraty.kro_parametry_zakres_pos_upd(:_id::bigint) ", 0);
                        this.SqlAddParameterT<long>("_id", this.T[4]);
                        this.SqlOpenDml();
                    }
                    else
                    {
                        this.ShowM("Funkcja anulowana.", "Kraty", 0, 0);
                        return;
                    }
                }
            }
            // Reached when nothing relevant changed, no spec rows exist, or the update ran.
            this.GridRefresh("PRR01POE");
        }

        public void A11()
        {
            this.ShowM("Nie można usuwać, wyzeruj wartość.", "Kraty", 0, 2);
            // Deletion is refused after the message by setting result to false.
            this.result = false;
        }
    }
}
