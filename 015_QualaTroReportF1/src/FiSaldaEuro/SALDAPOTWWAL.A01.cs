/*
 * Groups rows by the first 45 characters of t1[14]: a new key resets the running totals and opens
 * a new section, then each row is printed and its amounts are added to those totals.
 */
namespace QualaTro.Report.F1.FiSaldaEuro
{
public partial class SALDAPOTWWAL : QualaTro.Algor.ReportBase
{
public void A01()
{
kontr_new = Substring(t1[14], 0, 45);
if (kontr_new!=kontr_old){
kontr_old = kontr_new;
lp=0;
kw_nal=0m;
kw_zob=0m;
kw_ods=0m;
kw_nalw=0m;
kw_zobw=0m;
kw_odsw=0m;
Kont=t1[1];
NR=Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
c_kontr=ToString(lp_kontr);
b=true;
// Only the first group sets the header and footer; every later group starts a new page.
if (lp_kontr>0) {NowaStronaF();}
else {Header(raportShort, 91); Footer(raportShort, 92);};
PartAdd();
nr_noty+=1;
lp_kontr+=1;
b=false;
wal=t1[22];
};
lp+=1;
DruP("p01",lp,
t1[2],
t1[3],
t1[4],
t1[5],
t1[8],
t1[6],
t1[7],
t1[9],
t1[18],
t1[19],
t1[21],
t1[22],
t1[23],
t1[24],
t1[25]
);
kw_nal+= t1[6];
kw_zob+= t1[7];
kw_ods+= t1[9];
kw_nalw+= t1[18];
kw_zobw+= t1[19];
kw_odsw+= t1[21];
}
}
}
