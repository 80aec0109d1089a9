/*
 * Closes one group of the report: it nets each pair of group totals into a one-sided balance,
 * prints the total and balance rows when the group is active, then adds the group figures to the
 * running totals and clears them for the next group.
 */
namespace QualaTro.Report.F1.RozWal
{
    public partial class WALRNALKONTO: QualaTro.Algor.ReportBase
    {

		public void A02()
    		{

// Only the larger side keeps the difference, so 100 against 30 gives 70 and 0, and equal sides
// give 0 and 0.
if( kw_f_z > kw_z_z)
{ skw_f_z=kw_f_z - kw_z_z; skw_z_z =0;}
else										{ skw_f_z =0; skw_z_z= kw_z_z - kw_f_z;}

if( kw_f_w > kw_z_w)
{ skw_f_w=kw_f_w - kw_z_w; skw_z_w =0;}
else										{ skw_f_w =0; skw_z_w= kw_z_w - kw_f_w;}

// Rows are printed only when lp_2z is positive and lp_2f is nonzero.
if ( lp_2z > 0){b= lp_2f;} else {b=0;}
if ( b != 0 ) 
{

for(int k=0; k < 2; k++) 
{
AutoMin(k);

if ( lp_2z > 1)
{DruP( "p02","","","","","","","","","","","","","","","Razem",kw_f_w,kw_z_w,kw_f_z,kw_z_z,"",kw_o);}

if ( ((skw_f_z   ) != 0) | (((skw_z_z    )) != 0) | ((((skw_f_w  )+(skw_f_z   )-(skw_z_z    ))) != 0)   | ((((skw_z_w   )+(skw_z_z    )-(skw_f_z   ))) != 0))
 {DruP( "p02","","","","","","","","","","","","","","","Saldo",skw_f_w,skw_z_w,skw_f_z,skw_z_z,"","");}
  } }

// Group figures are added to three running totals before they are zeroed below.
ko_f_z =ko_f_z+kw_f_z;
ko_f_w =ko_f_w+kw_f_w;
sko_f_z=sko_f_z+skw_f_z;
sko_f_w=sko_f_w+skw_f_w;
rskw_f_z=rskw_f_z+skw_f_z;
rskw_f_w=rskw_f_w+skw_f_w;
ko_z_z =ko_z_z+kw_z_z;
ko_z_w =ko_z_w+kw_z_w;
sko_z_z=sko_z_z+skw_z_z;
sko_z_w=sko_z_w+skw_z_w;
rskw_z_z=rskw_z_z+skw_z_z;
rskw_z_w=rskw_z_w+skw_z_w;
ko_o=ko_o+kw_o;
lp_2=0;
kw_f_z=0;kw_f_w=0;skw_f_z=0;skw_f_w=0; kw_z_z=0;kw_z_w=0;skw_z_z=0;skw_z_w=0; kw_o=0;
p_1 =(!colp)? "p01":"p11";
lp_3 =lp_3+1;
}


    }
}
