/*
 * Classifies the report date from the "data" field with a database query and stores the result in
 * "rodzaj_dnia", first warning if that date falls outside the calculation month.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ3_data: AlgorBase
    {
        public new void A03 ()
        {
TStan = (object[])ReadField("data");

if (!IsEmpty(TStan[0])) {
    r=rokKal;
    m=mcKal;
    rg=Year(ToString(TStan[0]));
    mg=Month(ToString(TStan[0]));
    // The warning does not stop processing, so the day type is still saved.
    if (r!=rg || m!=mg) {
        ShowM("Data raportu jest niezgodna z miesiącem obliczeniowym!", "SiT", 0, 2);
    }

    //Jeżeli niedziela praca nie przysługuje
    s1 ="select case when extract(dow from :_d::date)::int in (0,6) then 'S/N'\r\n" +
        "            \t\t\telse (case when ( select :_d::date in (\r\n" +
        "            \t\t\tSELECT (coalesce(rok,extract('year' from Now()::date)::int2)||'-'||mc||'-'||dzien)::date FROM ka_statd)\r\n" +
        "            \t\t\t) then 'S/N' else 'DZP' end ) end\r\n" +
        "                      ";

    // Saturdays and Sundays (dow 6 and 0) and dates listed in ka_statd give 'S/N', and a null year
    // there counts as the current year; any other date gives 'DZP'.
    SqlSetCommand(s1);         
    SqlAddParameter("_d", TStan[0]);
    SqlOpenQuery();
    TD = (object [])ReadSelect();

    sp=TD[0];
    SaveField("rodzaj_dnia",sp);
}
}
}
}
