/*
 * Fills the Slownik data view from the kodskl values in ka_harmsla for the year in cb_rok and
 * reloads the HR05BZ_cb_slownik combo, then builds klucz from the master record's id and okr_zatr.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR05BZ : AlgorBase
    {
        public void A13()
        {
            this.DTVRemove("Slownik");
            // Both sides are cast to text, so rok and cb_rok are compared as strings.
            this.SqlSetCommand(
                " SELECT kodskl FROM ka_harmsla " +
                "WHERE rok::text=:cb_rok::text "
            );
            this.SqlAddParameter("cb_rok", this.cb_rok);
            this.SqlOpenQuery();
            this.DTVSqlLoad("Slownik");
            this.ReloadComboData("HR05BZ_cb_slownik");
        }

        public void A05()
        {
            this.T = (object[])this.ReadFieldMaster(new[] { "id", "okr_zatr" });
            // For example, id 7 and okr_zatr 3 give klucz "7,3".
            this.klucz = (this.ToString(this.T[0]) + ",") + this.ToString(this.T[1]);
            this.SaveField("klucz", this.klucz);
        }
    }
}
