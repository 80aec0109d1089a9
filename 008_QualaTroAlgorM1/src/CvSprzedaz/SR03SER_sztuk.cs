/*
 * Derives nr_seryjny_do from nr_seryjny_od and sztuk by calling the database function
 * mg.valid_number.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR03SER_sztuk : AlgorBase
    {
        public void A03()
        {
            // wyznaczenie nr seryjnego_do

            TGr = (object[]) ReadField("nr_seryjny_od", "sztuk");

            // The casts pass the serial as varchar and the count as int4, and TGr holds the two
            // values in ReadField order.
            SqlSetCommand(" SELECT mg.valid_number(:_nr_seryjny_od::varchar,:_sztuk::int4) ");
            SqlAddParameter("_nr_seryjny_od", TGr[0]);
            SqlAddParameter("_sztuk", TGr[1]);
            SqlOpenQuery();

            TKpr = (object[]) ReadSelect();
            SaveField("nr_seryjny_do",TKpr[0]);
        }
    }
}
