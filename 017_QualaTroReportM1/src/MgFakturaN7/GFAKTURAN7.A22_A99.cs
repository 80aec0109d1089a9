/*
 * Resets shared fields of the partial report class: A22 sets licznik to 1 and razem and r_wal to
 * decimal zero, and A99 sets x to 1.
 */
#region Using directives
using QualaTro.Algor;


using System.Drawing.Imaging;



#endregion

#region Namespace definition.


namespace QualaTro.Report.M1.MgFakturaN7

#endregion
{
    #region GFAKTURAN7 Report Class

    public partial class GFAKTURAN7 : ReportBase
    {
        #region Member section

        public void A22()
        {
            licznik = (object) 1;
            // The m suffix boxes a decimal, so reading this value back needs a cast to decimal,
            // not to int.
            razem = (object) 0m;
            r_wal = (object) 0m;
        }

        public void A99()
        {
            x = (object) 1;
        }
        #endregion
    }

    #endregion
}
