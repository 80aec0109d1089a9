/*
 * Prints one row of a grouped delivery/receipt list per call and keeps group totals between calls.
 * When t[0] changes from the id remembered in idzlec, the previous group is closed: a p02 summary
 * line is printed from the running totals t2, the totals and the row counter are reset, signature
 * lines are drawn if enabled, and a new page begins. The current row is then printed as a numbered
 * p01 line and added to t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
/// <summary>
///
///	Klasa generuj¹ca specyfiakcjê drukarsk¹ protokó³ odbioru/dostawy
///
/// </summary>
public partial class BPRR06KSPECDRUK2: ReportBase
{

public void A01()
{

// Skipped on the first row because idzlec is still 0, and for any row that stays in the current
// group.
if(idzlec != 0 && idzlec != t[0])
{
DruP("p02"	,""	,DTVRead("LANG","t_suma",3)	,t2[2]	,t2[3]	,t2[3] + t2[4]);

// Resets the totals so the next group sums from zero.
t2 = SqlZerujT( t2 ) ;

lp = 0;

if(ToBool(this.podpisy))
{
y = GetPosY();
y = y + 30;

Draw("STR",DTVRead("LANG","t_odebral",3) +" ..................................","Verdana",8,0,0,0,0,75,y, 0,1);
Draw("STR",DTVRead("LANG","t_odebral_dnia",3) +" ...........................","Verdana",8,0,0,0,0,140,y, 0,1);
Draw("STR",t[7],"Verdana",9,0,0,0,0,115,y-2, 0);
y = y + 10;

Draw("STR","..................................","Verdana",8,0,0,0,0,75,y, 0,1);
if(!IsEmpty(DTVRead("LANG","t_odebral_podpis",3)))
{
// The label's x starts at 75 and moves left by half the dotted line's width and half the label's
// width.
x = 75-ToInt(LengthText("..................................","Verdana",8,0))/2.0 - ToInt(LengthText(DTVRead("LANG","t_odebral_podpis",3),"Verdana",8,0))/2.0;
Draw("STR",DTVRead("LANG","t_odebral_podpis",3),"Verdana",8,0,0,0,0,x, y+4, 0);
}

Draw("STR","..........................................","Verdana",8,0,0,0,0,190,y, 0,1);
if(!IsEmpty(DTVRead("LANG","t_sporzadzil_1",3)))
{
x = 190-ToInt(LengthText("........................................","Verdana",8,0))/2.0 - ToInt(LengthText(DTVRead("LANG","t_sporzadzil_1",3),"Verdana",8,0))/2.0;
Draw("STR",DTVRead("LANG","t_sporzadzil_1",3),"Verdana",8,0,0,0,0,x, y+4, 0);
}

if(!IsEmpty(DTVRead("LANG","t_sporzadzil_2",3)))
{
x = 190-ToInt(LengthText("........................................","Verdana",8,0))/2.0 - ToInt(LengthText(DTVRead("LANG","t_sporzadzil_2",3),"Verdana",8,0))/2.0;
Draw("STR",DTVRead("LANG","t_sporzadzil_2",3),"Verdana",8,0,0,0,0,x, y+4, 0);
}

}

NowaStrona();
}

Header(raportShort,91);

lp = lp + 1;

DruP("p01"	,lp	,DTVRead("LANG","t_paczka",3) + " " + ToString(t[1])	,t[2]	,t[3]	,t[3] + t[4]);

// Storing t[0] here lets the next call spot a group change.
idzlec = t[0];

// Adds this row into t2, which feeds the p02 summary when the group ends.
t2 = TablSum( t2, t );
}
}
}
