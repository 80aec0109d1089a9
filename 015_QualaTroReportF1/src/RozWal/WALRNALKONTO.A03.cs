/*
 * Closes a group: it nets each paired total to a one-sided balance, prints total and balance rows
 * when the group has more than one entry, then adds everything into the running sums and clears
 * the group.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWal
{
public partial class WALRNALKONTO : ReportBase
{
	public void A03(){
fl_nag = false ;
LineMove(-1, "p19");
DruP("p19","","","","","","","", "","","","", "","", "","","","", "","","" );
// The larger side keeps the difference, so 100 against 40 gives 60 and 0.
if(ko_f_z > ko_z_z ) {
sko_f_z = ko_f_z - ko_z_z;
sko_z_z =0m;
} else {
sko_f_z =0m;
sko_z_z = ko_z_z  - ko_f_z;
}
if(ko_f_w > ko_z_w ) {
sko_f_w = ko_f_w - ko_z_w;
sko_z_w =0m;
} else {
sko_f_w =0m;
sko_z_w = ko_z_w  - ko_f_w;
}
if(lp_3 > 1) {
for(int FM_ji=0; FM_ji < 2; FM_ji++) {
AutoMin(FM_ji);
il_linii = DruY("p03", t2[0], "","", naz_kon , "", "", "", "", "", "", "", "", "", "Razem", ko_f_w,ko_z_w,ko_f_z, ko_z_z, "", ko_o);

// The balance row is printed only when some netted value is nonzero.
if((sko_f_z !=0 )|| (sko_z_z !=0 )||(sko_f_w !=0 )||(sko_z_w !=0 )) {
if(il_linii >0 ){
LineMove(-1, "p03");
}
DruP("p03","","","","","","","", "","","","", "","","Saldo", sko_f_w,sko_z_w,sko_f_z, sko_z_z, "", "" );
}
}
}
LineMove(-1, "p20");
DruP("p20","","","","","","","", "","","","", "","", "","","","", "","","" );
ra_f_z += ko_f_z;
ra_f_w += ko_f_w;
sra_f_z += sko_f_z;
sra_f_w += sko_f_w;
rsko_f_z += sko_f_z;
rsko_f_w += sko_f_w;
ra_z_z += ko_z_z;
ra_z_w += ko_z_w;
sra_z_z += sko_z_z;
sra_z_w += sko_z_w;
rsko_z_z += sko_z_z;
rsko_z_w += sko_z_w;
ra_o += ko_o;
// Group fields are reset so the next group starts from zero.
lp_3 = 0;
ko_f_z = 0m;
ko_f_w = 0m;
sko_f_z = 0m;
sko_f_w = 0m;
ko_z_z = 0m;
ko_z_w = 0m;
sko_z_z = 0m;
sko_z_w = 0m;
ko_o = 0m;
lp_4 += 1;
	}
}
}
