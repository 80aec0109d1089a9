/*
 * Prints one report row, first printing a group header when a new group starts, then adds the
 * row's values into two parallel sets of running totals held in class fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
	public partial class SITPALIWO : ReportBase
	{
		public void A01()
	{
Tdane1=t[6];
Tdane2=t[7];
Tdane3=t[8];
Tdane4=t[9];
var wyłączOP=t[10];
// The header prints once per group because nowy is cleared afterwards; a page break comes first
// only if rows were already printed.
if(nowy==true)
{
if(new_page&&(ile>0))
{
NowaStrona();
ile=0;
}
DruP("s01",t[0],t[1],t[2]);
nowy=false;
}
TT=Tabl(t[3],t[4],t[5]);
// The row is t[3..5] plus t[6], t[7], t[8] and t[10]; t[9] is not printed, but its first three
// items feed the span totals.
TT=TablAddT(TT,Tdane1);TT=TablAddT(TT,Tdane2);TT=TablAddT(TT,Tdane3);TT=TablAddT(TT,wyłączOP);
DruT("p01",TT);
sp_efekt=Span2AddX(ToString(sp_efekt),ToString(Tdane4[0]));
sp_dojazd=Span2AddX(ToString(sp_dojazd),ToString(Tdane4[1]));
sp_grzanie=Span2AddX(ToString(sp_grzanie),ToString(Tdane4[2]));
Traz[5]=Traz[5]+ToInt(TT[5]);
Traz[6]=Traz[6]+ToDecimal(TT[6]);
Traz[10]=Traz[10]+ToDecimal(TT[10]);
Traz[11]=Traz[11]+ToDecimal(TT[11]);
Traz[12]=Traz[12]+ToDecimal(TT[12]);
Traz[13]=Traz[13]+ToDecimal(TT[13]);
Traz[14]=Traz[14]+ToDecimal(TT[14]);
Traz[19]=Traz[19]+ToDecimal(TT[19]);
Traz[20]=Traz[20]+ToDecimal(TT[20]);
Traz[21]=Traz[21]+ToDecimal(TT[21]);
Traz[22]=Traz[22]+ToDecimal(TT[22]);
// The second set gets the same additions as the first.
SP_efekt=Span2AddX(ToString(SP_efekt),ToString(Tdane4[0]));
SP_dojazd=Span2AddX(ToString(SP_dojazd),ToString(Tdane4[1]));
SP_grzanie=Span2AddX(ToString(SP_grzanie),ToString(Tdane4[2]));
TRAZ[5]=TRAZ[5]+ToInt(TT[5]);
TRAZ[6]=TRAZ[6]+ToDecimal(TT[6]);
TRAZ[10]=TRAZ[10]+ToDecimal(TT[10]);
TRAZ[11]=TRAZ[11]+ToDecimal(TT[11]);
TRAZ[12]=TRAZ[12]+ToDecimal(TT[12]);
TRAZ[13]=TRAZ[13]+ToDecimal(TT[13]);
TRAZ[14]=TRAZ[14]+ToDecimal(TT[14]);
TRAZ[19]=TRAZ[19]+ToDecimal(TT[19]);
TRAZ[20]=TRAZ[20]+ToDecimal(TT[20]);
TRAZ[21]=TRAZ[21]+ToDecimal(TT[21]);
TRAZ[22]=TRAZ[22]+ToDecimal(TT[22]);
ile++;
	}
}
}
