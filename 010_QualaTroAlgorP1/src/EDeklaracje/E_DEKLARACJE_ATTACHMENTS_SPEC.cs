/*
 * Keeps a declaration's error marking in step with its specification rows and refreshes grids
 * after a row changes. A02 sets icolor 3 and an error message on the declaration when any spec row
 * has icolor 3, and clears them otherwise. A10 runs A11, which stores the row's configuration
 * values in tx4 and ids in shared fields, then A12, which reads those fields to pick grids to
 * refresh, so A12 needs A11 to run first.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.P1.EDeklaracje
{
    public class E_DEKLARACJE_ATTACHMENTS_SPEC : AlgorBase
    {
        // =========================================================================
        public void A02()
        {
            id_e_deklaracje = ReadFieldMaster("id");
            SqlSetCommand("select exists (select id from e_deklaracje_spec where id_e_deklaracje = :id and icolor = 3)");
            SqlAddParameter("id", id_e_deklaracje[0]);
            SqlOpenQuery();
            dynamic bx3;
            SqlRead(out bx3);
            // bx3[0] holds the EXISTS result, which is true when at least one spec row is marked
            // with icolor 3.
            if (bx3[0])
            {
                sel = "update e_deklaracje set icolor=3, opis_bledu_walidacji='Specyfikacja zawiera błędne pola' where id =:id";
            }
            else
            {
                // Clearing only changes a declaration whose icolor is 3, so any other colour is
                // left as it is.
                sel = "update e_deklaracje set icolor=NULL, opis_bledu_walidacji=NULL where icolor=3 and id=:id and icolor = 3";
            }
            SqlSetCommand(sel);
            SqlAddParameter("id", id_e_deklaracje[0]);
            SqlOpenDml();
            GridRefresh("E_DEKLARACJE_ATTACHMENTS", id_e_deklaracje[0]);
        }

        // =========================================================================
        public void A10()
        {
            A11();
            A12();
        }

        // =========================================================================
        public void A11()
        {
            id_e_deklaracje = ReadField("id_e_deklaracje");
            id_e_deklaracje_conf_spec = ReadField("id_e_deklaracje_conf_spec");
            // wyznaczamy wartość właściwości rekordu
            SqlSetCommand("SELECT COALESCE(okres_rozliczeniowy, 0), COALESCE(master_field, 0), formula_source FROM e_deklaracje_conf_spec WHERE id = :id");
            SqlAddParameter("id", id_e_deklaracje_conf_spec[0]);
            SqlOpenQuery();
            dynamic bx3;
            SqlRead(out bx3);
            // COALESCE turns a null okres_rozliczeniowy or master_field into 0, so the > 0 tests
            // in A12 treat null as unset.
            tx4 = TablCopy(bx3);
        }

        // =========================================================================
        public void A12()
        {
            // For example, okres_rozliczeniowy 0 with master_field 2 still refreshes the
            // attachments grid.
            if (tx4[0] > 0 || tx4[1] > 0) // okres_rozliczeniowy or master_field
            {
                GridRefresh("E_DEKLARACJE_ATTACHMENTS", id_e_deklaracje[0]);
            }
            if (tx4[2]) // formula_source
            {
                GridRefresh("E_DEKLARACJE_ATTACHMENTS_SPEC");
            }
        }
    }
}
