/*
 * Marks a suspension record read from the form as ready, after checks and a confirmation. It stops
 * with no message when there is no id, and with a message when start or end is empty. It then
 * warns if no suspended items exist, asks to confirm by traverse number, and only then updates the
 * record and refreshes two grids.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR03K : AlgorBase
    {
        public void A00()
        {
            this.T = (object[])this.ReadField(new[] { "id", "data_start", "data_koniec", "id_sl_trawersa" });

            if (IsEmpty(this.T[0]))
                return;

            if (IsEmpty(this.T[1]))
            {
                // Both start and end must be set; each missing field gets its own message.
                this.ShowM("Nie można zaznaczyć 'Trawersa gotowa' bo nie było zaznaczenia 'Start podwieszania'", "Komunikat", 0, 2);
                return;
            }
            if (IsEmpty(this.T[2]))
            {
                this.ShowM("Nie można zaznaczyć 'Trawersa gotowa' bo nie było zaznaczenia 'Koniec podwieszania'", "Komunikat", 0, 2);
                return;
            }

            if (!IsEmpty(this.T[0]) && !IsEmpty(this.T[1]))
            {
                this.SqlSetCommand(" select exists( select id from ocynk.oc_podwieszanie_spec where id_oc_podwieszanie = :_id_oc_podwieszanie ) ", 0);
                this.SqlAddParameterT<long>("_id_oc_podwieszanie", this.T[0]);
                this.SqlOpenQuery(0);
                this.TL = (object[])this.ReadSelect();

                // The exists query returns one boolean. When it is false, the method continues
                // only if ShowM returns 6; otherwise result is set to false.
                if (this.TL[0] == false)
                {
                    this.y = this.ShowM(("Brak wprowadzonych podwieszonych towarów pod trawersą\n\n" + "Informatyk nie będzie zadowolony( pan Prezez też)\n\n" + "Czy chcesz kontynuować oznaczenie trawersy jako gotowa? "), "Ocynkownia", 4, 2);

                    if (this.y != 6)
                    {
                        this.result = false;
                        return;
                    }
                }

                // The traverse number from T[3] is used only in the confirmation prompt.
                this.SqlSetCommand(" SELECT numer FROM ocynk.sl_trawersa WHERE id = :_id_sl_trawersa ", 0);
                this.SqlAddParameterT<long>("_id_sl_trawersa", this.T[3]);
                this.SqlOpenQuery(0);
                this.TR = (object[])this.ReadSelect();

                this.y = this.ShowM((("Czy zaznaczyć trawerse " + ToString(this.TR[0])) + " jako gotowa ?"), "Ocynkownia", 4, 1);

                if (this.y == 6)
                {
                    this.SqlSetCommand(" UPDATE ocynk.oc_podwieszanie SET status = 3, icolor = 12 WHERE id = :_id; ", 0);
                    this.SqlAddParameterT<long>("_id", this.T[0]);

                    this.SqlOpenDml();
                    // Both grids are refreshed so that they show the new status.
                    this.GridRefreshForm("Ocynkownia", "OCR03");
                    this.GridRefreshForm("Ocynkownia", "OCR06");
                }
            }
        }
    }
}
