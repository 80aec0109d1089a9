/*
 * Fetches two comma-separated name lists from one database function and passes them to
 * HideColumnPanel for PRO01ZAMN2, first with true, then false.
 */
#region

using QualaTro.Algor;

#endregion

namespace QualaTro.Algor.M1.MelvaRia
{
    public partial class PRO01ZAMN1:AlgorBase
    {
        public void A43()
        {
// Both columns call the same function; coalesce turns a missing array element into an empty
// string.
SqlSetCommand(@" SELECT coalesce((zam.columny_grid(''::text,:_id::bigint,:_r::bigint,:_w::bigint))[1],''),coalesce((zam.columny_grid(''::text,:_id::bigint,:_r::bigint,:_w::bigint))[2],'') ");
// The TRP indexes do not match the parameter order: _r takes TRP[0], _id TRP[1], _w TRP[2].
SqlAddParameterT<long>("_id", TRP[1]); SqlAddParameterT<long>("_r", TRP[0]); SqlAddParameterT<long>("_w", TRP[2]);
SqlOpenQuery();
TK = (object[])ReadSelect();
c = ",";
TName1 = SplitToTabl(TK[0],c);
TName2 = SplitToTabl(TK[1],c);
HideColumnPanel("PRO01ZAMN2",true,TName1);
HideColumnPanel("PRO01ZAMN2",false,TName2);
    }
    }
}
