/*
 * Rebuilds dictionary Slownik1 from the kodskl values of ka_harmsla rows whose rok matches the
 * first four characters of the HR04 period value.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR04_okr_zatr : QualaTro.Algor.AlgorBase
    {
        public void A07()
        {
            DTVRemove("Slownik1");
            com = GetToolStripValue("HR04", "HR04_okr_zatr");
            SqlSetCommand(" SELECT kodskl FROM ka_harmsla WHERE rok::text=substring(:okr for 4)::text ");
            SqlAddParameter("okr", com);


            SqlOpenQuery();

            DTVSqlLoad("Slownik1");


        }
    }
}
