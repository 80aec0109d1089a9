/*
 * Moves the single list selected in the PRO18L grid up or down by one priority step, writing
 * straight to produkcja.urzadzenia_listy. Both methods follow the same order: stop with a message
 * when GridSelRow reports marked rows, read the row id, run a parameterised update, then refresh
 * the grid.
 */
using System.Windows.Forms;

using QualaTro.Algor;
namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO18LP : AlgorBase
    {
        public void A00()
        {
            this.st = this.GridSelRow("PRO18L");
            if (!IsEmpty(this.st)) { ShowM("Funkcja działa tylko na pojedyńczej liście cięć a nie na listach zaznaczonych", "Produkcja", 0, 2); return; }
            this.T = this.ReadField(new string[] { "id" });
            if (!IsEmpty(this.T[0]))
            {
                // coalesce counts a null priority as 0, so null becomes 1 and 3 becomes 4;
                // material is set to 'NOK' only when it is null.
                this.s0 = " UPDATE produkcja.urzadzenia_listy SET priorytet = coalesce(priorytet,0) + 1, \n" +
                          "                                                              material = case when material is null then 'NOK' \n" +
                          "                                                                         else material end \n" +
                          "                        WHERE id = :_id \n" +
                          "                      ";
                this.SqlSetCommand(this.s0);
                this.SqlAddParameterT<long>("_id", this.T[0]);
                this.SqlOpenDml();
                this.find_lista = this.GetToolStripValue("PRO18", "PRO18_nrlisty");
                // With no list number in the PRO18 toolbar the grid is reloaded plainly; otherwise
                // the refresh is passed the updated row id.
                if (IsEmpty(this.find_lista)) { this.GridRefresh("PRO18L"); return; }
                this.GridRefresh("PRO18L", this.T[0]);
            }
        }

        public void A01()
        {
            this.st = this.GridSelRow("PRO18L");
            if (!IsEmpty(this.st)) { ShowM("Funkcja działa tylko na pojedyńczej liście cięć a nie na listach zaznaczonych", "Produkcja", 0, 2); return; }
            this.T = this.ReadField(new string[] { "id", "priorytet" });
            if (!IsEmpty(this.T[0]))
            {
                // A null priority becomes -1 here, the same as 0.
                this.SqlSetCommand(" UPDATE produkcja.urzadzenia_listy SET priorytet = coalesce(priorytet,0) - 1 WHERE id = :_id ");
                this.SqlAddParameterT<long>("_id", this.T[0]);
                this.SqlOpenDml();
                this.find_lista = this.GetToolStripValue("PRO18", "PRO18_nrlisty");
                if (IsEmpty(this.find_lista)) { this.GridRefresh("PRO18L"); return; }
                this.GridRefresh("PRO18L", this.T[0]);
            }
        }
    }
}
