/*
 * Reads the starting serial number and count from fields, passes them to the database function
 * mg.valid_number, and saves its result as the ending serial number.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01PSER_sztuk : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField("nr_seryjny_od","sztuk");

            // The casts send the parameters to the function as varchar and int4.
            SqlSetCommand(@" SELECT mg.valid_number(:_nr_seryjny_od::varchar,:_sztuk::int4) ");
            SqlAddParameter("_nr_seryjny_od", TGr[0]);
            SqlAddParameter("_sztuk", TGr[1]);
            SqlOpenQuery(0);
            TKpr=ReadSelect(0);
            SaveField("nr_seryjny_do",TKpr[0]);        
        }
    }
}
