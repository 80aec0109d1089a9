/*
 * Prints row p01 from the field array t, adds chosen columns of t to paired running totals, then
 * picks the grouping key by order.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.SprzetTransport2
{
    public partial class SITPALIWO2:ReportBase
    {
       public void A01()
        {	

DruP("p01",t[0],t[1],t[2],t[4],t[6],t[8],t[9],t[10],t[11],t[7],t[12],t[13],t[14],t[20],t[21]);
   
// Each column goes into both its 1 and its 2 total.
s_pal1 = s_pal1 + t[12];
s_pal2 = s_pal2 + t[12];

s_prz1 = s_prz1 + t[13];
s_prz2 = s_prz2+t[13];

s_prz1b = s_prz1b + t[21];
s_prz2b = s_prz2b + t[21];

s_pal1b = s_pal1b + t[20];
s_pal2b = s_pal2b + t[20];

s_godz1 = s_godz1 + t[8];
s_godz2 = s_godz2 + t[8];

s_km1 = s_km1 + t[9];
s_km2 = s_km2+ t[9];

s_nzuz1 = s_nzuz1 + t[10];
s_nzuz2 = s_nzuz2 + t[10];

s_ndod1 = s_ndod1 + t[11];
s_ndod2 = s_ndod2 + t[11];

   // Only the key for the current order is set and the other two are blanked; any order besides
   // "2" or "3" uses t[0].
   if(order=="2")
{
n_sit=t[4];
n_kie= "";
n_rej= "";
}   

     else

     if (order=="3")
{
n_sit=""; 
n_kie= t[6];
n_rej= "";
}
    else
    {
 n_sit="";
n_kie= "";
n_rej= t[0];
	}


}
}
}
