/*
 * Prints one label page per chosen project: A00 gathers the project ids and runs A90's query, then
 * A01 draws each returned row as a barcode above a centered project number.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap
{
public class BPRO00DRUNAK : ReportBase
{

public void A90()
{
    s1 = @"SELECT  	p.id,
            				lpad(p.nr_projekt::text,4,'0')||'.'||p.nr_projekt2::text||'/'||r.rejestr||'/'||p.rok_kal::text
            		FROM produkcja.projekt p
            		JOIN produkcja.projekt_rejestr r ON r.id = p.id_projekt_rejestr
            		WHERE p.id in (" + ToString(st) + ")";
    SqlSetCommand(s1);
    SqlOpenQuery();
}

public void A00()
{
    st = GridSelRow("PRO00");
    if (IsEmpty(st))
    {
        // With no grid selection, the current record's id is used alone.
        T = ReadField("id");
        st = T[0];
    }
    // A01 counts records in i to start a new page for every one after the first, so it must
    // restart at zero.
    i = 0;
    raport = "BPRO00DRUNAK";
    A90();
    TOrder = Tabl(0);
    TKumul = Tabl(0);
    SqlSorti("t", TOrder, TKumul);
}

public void A01()
{
    i = i + 1;
    if ((i > 1))
    {
        NowaStrona();
    }
    if (!IsEmpty(t[0]))
    {
        Draw("BAR", "0039", "." + ToString(t[0]), 5, 5, 45, 15);
        Draw("BOX", 5, 18, 35, 3, 255, 255, 255);
    }
    // Centers the text on 27.5: a text width of 20 gives 27.5 - 10 = 17.5.
    x = (27.5 - ToInt((LengthText(t[1], "Courier New", 10, 0) / 2d)));
    Draw("STR", t[1], "Courier New", 10, 0, 0, 0, 0, this.x, 25, 0);
}

public override void Init()
{
}

}
}
