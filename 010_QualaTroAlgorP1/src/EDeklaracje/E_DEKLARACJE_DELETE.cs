/*
 * Deletes e-declaration records once the user confirms a dialog. A01 reads the current row into
 * TGr and takes the grid selection as a text list of ids; when nothing is selected it uses the
 * row's id instead. It passes that list to the database function place.e_deklaracje_delete and
 * then refreshes the grid and counters. A66 deletes a single row with direct SQL and reuses TGr as
 * it already stands, so TGr must be filled before A66 is called.
 */
namespace QualaTro.Algor.P1.EDeklaracje
{
    public class E_DEKLARACJE_DELETE : AlgorBase
    {
        public void A01()
        {
            // Nothing happens when the record count is zero.
            this.il = this.RecCount();

            if (System.Convert.ToBoolean(this.il > 0))
            {
                this.TGr = this.ReadField(new string[] { "id", "nazwa", "wersja", "korekta", "okres_rozliczeniowy_1", "okres_rozliczeniowy_2", "master_field_1", "master_field_2", "master_field_3" });
                this.st = this.GridSelRow("E_DEKLARACJE");

                if (System.Convert.ToBoolean(this.IsEmpty(this.st)))
                {
                    // With no grid selection, the current row's id becomes the only id to delete.
                    this.st = this.ToString(this.TGr[0]);
                }

                // A comma means several rows are selected, so the prompt is generic instead of
                // naming one row's details.
                if (System.Convert.ToBoolean(!this.Contains(this.st, ",")))
                {
                    this.komunikat = "Czy skasować deklarację "
                        + this.ToString(this.TGr[1]) + "("
                        + this.TGr[2] + ")-"
                        + this.TGr[3] + " za okres "
                        + this.ToString(this.TGr[4]) + " "
                        + this.ToString(this.TGr[5]) + " "
                        + this.TGr[8] + " "
                        + this.ToString(this.TGr[6]) + " "
                        + this.TGr[7] + " " + " ?";
                }
                else
                {
                    this.komunikat = "Czy skasować zaznaczone deklarację ?";
                }

                this.k = this.ShowM(this.komunikat, "E-Deklaracje", 4, 1);

                // Deletion runs only when the dialog returns 6.
                if (System.Convert.ToBoolean(this.k == 6))
                {
                    this.SqlSetCommand(" SELECT place.e_deklaracje_delete(:_st::text) ");
                    this.SqlAddParameter("_st", this.st);
                    this.SqlOpenDml();

                    this.GridRefresh("E_DEKLARACJE");
                    this.RefreshCounters("E_DEKLARACJE");
                }
            }
        }

        public void A66()
        {
            // A row is refused when TGr[6] is true and TGr[1] is not empty; a null TGr[6] counts
            // as false.
            if (System.Convert.ToBoolean(this.Coalesce(this.TGr[6], false) && !this.IsEmpty(this.TGr[1])))
            {
                this.ShowM("Nie można kasować deklaracji, które są wysłane na serwer produkcyjny.", "Komunikat", 0, 2);
                return;
            }

            this.k = this.ShowM("Czy skasować deklarację "
                + this.ToString(this.TGr[2]) + " " + this.TGr[3] + " "
                + this.TGr[4] + " ?", "Komunikat", 4, 1);

            if (System.Convert.ToBoolean(this.k == 6))
            {
                // Spec rows keyed by id_e_deklaracje are deleted before the header row, and both
                // statements use the same _id.
                this.SqlSetCommand(" DELETE FROM e_deklaracje_spec where id_e_deklaracje=:_id; delete from e_deklaracje where id=:_id; ");
                this.SqlAddParameterT<long>("_id", this.TGr[0]);
                this.SqlOpenDml();

                this.GridRefresh("E_DEKLARACJE");
            }
        }
    }
}
