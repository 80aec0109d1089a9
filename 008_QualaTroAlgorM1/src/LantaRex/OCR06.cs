/*
 * Reacts to a change of the recipe on a record by comparing the old and new recipe id, looking up
 * the sl_trawersa number and asking the user; on a reply of 6 it deletes the record's recipe rows
 * and refreshes a grid.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR06 : AlgorBase
    {

        public void A09()
        {
            // The order of names fixes the indexes used below: TNEW[0] is the recipe id, TNEW[1]
            // the record id and TNEW[2] the sl_trawersa id.
            TNEW = this.ReadField2
            (
                new string[] { "id_sl_receptura", "id",  "id_sl_trawersa" }
            );

            TOLD = ReadFieldOld
            (
                new string[]{ "id_sl_receptura" }
            );

            // With no old recipe id nothing is compared, so a first assignment never prompts.
            if (!IsEmpty(this.TOLD[0]))
            {
                a = Equals(this.TOLD[0], this.TNEW[0]);

                if ((!a))
                {
                    // EDIT RECEPTURY
                    SqlSetCommand
                        (
                        " SELECT numer FROM ocynk.sl_trawersa WHERE id = :_id_sl_trawersa "
                        );

                    SqlAddParameterT<long>("_id_sl_trawersa", TNEW[2]);

                    SqlOpenQuery(0);

                    // TR[0] holds the numer column of the first row, shown in the message.
                    TR = ReadSelect(0);

                    k = ShowM
                        (
                            "Zmieniono recepturę dla trawersy " + ToString(TR[0]) + ", czy zmienić parametry receptury na nową ?",
                            "Komunikat",
                            4,
                            1
                        );


                    // Only a reply of 6 deletes; any other reply falls through to result = false.
                    if (k == 6)
                    {
                        // USUNĄĆ PODWIESZANIE
                        SqlSetCommand
                            (
                                " DELETE FROM ocynk.oc_podwieszanie_receptura WHERE id_oc_podwieszanie = :_id_oc_podwieszanie :: bigint "
                            );

                        SqlAddParameterT<long>("_id_oc_podwieszanie", TNEW[1]);

                        SqlOpenDml();

                        GridRefresh("OCR03RECEPTURA");

                        // Returning here leaves result unchanged.
                        return;
                    }

                    result = false;
                }
            }
        }

    }
}
