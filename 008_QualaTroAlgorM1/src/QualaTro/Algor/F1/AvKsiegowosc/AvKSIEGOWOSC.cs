/*
 * Two algorithm classes, each with an empty A01 and an A02 that refreshes named grids through
 * GridRefreshMyForm. SENOT1S refreshes SENOT10, and SEORD1S refreshes SEORD8 and then SEORD10.
 */
using QualaTro;
using System.Linq.Expressions;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class SENOT1S : AlgorBase
    {
        public void A01()
        {
        }

        public void A02()
        {
            GridRefreshMyForm("SENOT10");
        }
    }

    public class SEORD1S : AlgorBase
    {
        public void A01()
        {
        }

        public void A02()
        {
            GridRefreshMyForm("SEORD8");
            GridRefreshMyForm("SEORD10");
        }
    }

}
