/*
 * Prepares a report run by resetting the calendar flag and label, switching them to calendar mode
 * when raportPar equals "KAL", and splitting the first value of view KK04_ROKIMC on '-' into two
 * integers. Part 0 becomes p_rokkal and part 1 becomes p_mckal; both feed a query of two modulf1
 * functions, whose first column goes to p_mc and second to p_rok. When ident holds the literal
 * text "ident", it is replaced by the current field value. A non-empty ident is cut to its first
 * two characters before algorithm step 89 runs. Steps 90, header 91 and sorting on fresh tables
 * follow only when that leaves TKol_Count above zero.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using System.Drawing; using QualaTro.Algor; namespace QualaTro.Report.F1.KsRapKosz { public partial class RAPKOSZ1OLD : ReportBase { public void A00 ( )  {
// # b_opis2,naz_kal,fl_kal=false,'',false
base.b_opis2 = (object)false;
// The label stays at this default unless the KAL branch below replaces it.
base.naz_kal = (object)"";
// The flag is reset on every call, so calendar mode never carries over from a previous run.
base.fl_kal = (object)false;
//# if raportPar=='KAL'
if (base.raportPar == "KAL") {
// # fl_kal,naz_kal=true,'   (KAL)'
base.fl_kal = (object)true;
// The label and the flag are set together here, so after this block they always agree.
base.naz_kal = (object)"   (KAL)";
}
//# prrmm=ReadView('KK04_ROKIMC')
base.prrmm = (object)(object[])base.ReadView("KK04_ROKIMC");
//# p_rokkal=ToInt(Split(prrmm[0],'-',0))
base.p_rokkal = ToInt(Split(base.prrmm[0], "-", 0));
//# p_mckal=ToInt(Split(prrmm[0],'-',1))
base.p_mckal = ToInt(Split(base.prrmm[0], "-", 1));
//# SqlSetCommand(' SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,''F1''::varchar,:ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,''F1''::varchar,:ksiegi::int2)  ')
base.SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:ksiegi::int2)  ", 0);
//# SqlAddParameter('_rok',p_rokkal)
SqlAddParameter("_rok", base.p_rokkal);
//# SqlAddParameter('_mc',p_mckal)
SqlAddParameter("_mc", base.p_mckal);
//# SqlOpenQuery()
base.SqlOpenQuery(0, null);
//# TROK=ReadSelect()
base.TROK = (object)(object[])base.ReadSelect(0);
//# p_rok=TROK[1]
base.p_rok = base.TROK[1];
//# p_mc=TROK[0]
base.p_mc = base.TROK[0];
//# if ToString(ident)=='ident'
if (ToString(base.ident) == "ident") {
//# TIDENT=ReadField('ident')
base.TIDENT = (object)(object[])base.ReadField(new string[] {"ident"});
//# ident=TIDENT[0]
base.ident = base.TIDENT[0];
}
//# if not IsEmpty(ident)
if (!IsEmpty(base.ident)) {
//# ident=Substring(ident,0,2)
base.ident = Substring(base.ident, 0, 2);
//# RunAlgor(raportShort,89)
base.RunAlgor(base.raportShort, 89);
//# if TKol_Count>0
if (base.TKol_Count > 0) {
//# RunAlgor(raportShort,90)
base.RunAlgor(base.raportShort, 90);
//# Header(raportShort,91)
base.Header(base.raportShort, 91);
//# TOrder=Tabl(0)
base.TOrder = (object)base.Tabl(new object[] {(object)0});
//# TKumul=Tabl(0)
base.TKumul = (object)base.Tabl(new object[] {(object)0});
//# SqlSorti('t',TOrder,TKumul)
SqlSorti("t", base.TOrder, base.TKumul);
}
}
}
}
}
