/*
 * A00 clears zakup_dekretacja_init, then hides form tabs depending on whether the current database
 * user is a service user and on idfirm.
 */
using QualaTro.Algor;
using QualaTro.Algor.F1;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZR01 : AlgorBase
    {
        public void A901()
        {

        }


        public void A00()
        {
            zakup_dekretacja_init = false;
            // coalesce turns a null is_service into false, so such users lose ZR01DEKV.
            SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE user_name=current_user ");
            SqlOpenQuery();
            OS = (object[])ReadSelect();
            if (!OS[0])
                HideTabs("ZR01DEKV", true);

            if (Contains("WPK,WELBELOR,PSF", idfirm))
            {
                HideTabs("SEKOBIEG0", true);
                HideTabs("ZAR01POTW", true);
            }
            // Here the list is negated: only DEM and WBP keep ZAR01OBIEG.
            if (!Contains("DEM,WBP", idfirm))
                HideTabs("ZAR01OBIEG", true);

        }
    }
}
