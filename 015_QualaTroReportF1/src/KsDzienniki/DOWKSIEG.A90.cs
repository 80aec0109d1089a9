/*
 * Reads the company header row from iksys.v_firma into TFirma, with a place-and-date caption built
 * from Data().
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DOWKSIEG : ReportBase
    {
        public void A90()
        {
            d = Data();
            string Cmd = "SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin," +
            "miejsc::text || ', dn. '::text||to_char(:d::timestamp, 'dd.mm.yyyy r.'::text) " +
            "FROM iksys.v_firma ";
            SqlSetCommand(Cmd);
            // The :d parameter must be bound before SqlOpenQuery runs the command.
            SqlAddParameter("d", d);
            SqlOpenQuery();
            this.TFirma = ReadSelect();
        }
    }
}
