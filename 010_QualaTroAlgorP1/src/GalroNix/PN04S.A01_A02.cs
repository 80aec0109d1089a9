/*
 * A01 loads the id values into LISTA and refreshes PN04S, and A02 refreshes PN04 for the first id.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN04S : AlgorBase
    {
        public void A01()
        {

            LISTA = ReadFieldMaster("id");
            GridRefresh("PN04S");
            A03();
        }


        public void A02()
        {
            // LISTA must already hold an entry, so A01 has to run first.
            GridRefresh("PN04", LISTA[0]);
        }

    }
}
