/*
 * Sets up the WPASNDRU report: column flags, the start record and zeroed page and total counters,
 * then runs its algorithm and header and sorts table t.
 */
using QualaTro.Algor;
namespace QualaTro.Report.W1.WpInw {
   public partial class WPASNDRU: ReportBase {
public void A00() {
ColumnHide("p00","Lp",true);
ColumnHide("p01","Nr inwentarzowy",true);
ColumnHide("p02","Nazwa",true);
ColumnHide("p03","J.m.",true);
ColumnHide("p04","Ilość",true);
// Only column p05 depends on the firm: true for WPK, false otherwise.
if(idfirm=="WPK") {
ColumnHide("p05","Wartość",true);
} else {
ColumnHide("p05","Wartość",false);
}
ColumnHide("p06","Uwagi",true);
TID = (object[])ReadField("id");
st = GridSelRow();
// With no grid row selected, the first id read is used.
if(IsEmpty(st)) {
st = ToString(TID[0]);
}
suma = 0;
sumaw = 0;
il_s = 1;
ns = false;
_nrstrony = 0;
lpa0 = 0;
lps0 = 0;
lpa1 = 0;
lps1 = 0;
p3 = 0;
p1 = 0;
p2 = 36;
lpp = 0;
PartAdd(true);
raport = "WPASNDRU";
RunAlgor(raport,90);
Header(raport,91);
TOrder = Tabl(7);
TKumul = Tabl(20);
SqlSorti("t",TOrder,TKumul);
}
   }
}
