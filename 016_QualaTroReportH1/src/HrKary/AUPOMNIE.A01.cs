/*
 * Lays out one page of a letter that cancels a penalty after an appeal, using the ReportBase
 * drawing helpers and shared fields. t holds the record's values, and p is the running vertical
 * position that each block moves down before the next block is drawn. After wrapped text, yDraw
 * gives the height it used.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace QualaTro.Report.H1.HrKary
{
	public partial class AUPOMNIE : QualaTro.Algor.ReportBase 
	{
        public void A01() 
		{
            // A new page is started only when lp is positive.
            if (lp > 0) NowaStrona();

            Draw("STR", t[6], "Verdana", 9, 1, 0, 0, 0, 5, 25, 0);
            p = 40;
            // The salutation comes from t[9]: the feminine form for "K", the masculine form for
            // "M", and the combined form for any other value.
            text = (t[9] == "K") ? "Pani" : (t[9] == "M" ? "Pan" : "Pan(i)");
            Draw("STR", text, "Courier New", 10, 0, 0, 0, 0, 100, p, 0, 1);
            Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, 105, p, 0);
            p = p + 5;
            Draw("STR", "Stanowisko ", "Courier New", 10, 0, 0, 0, 0, 100, p, 0, 1);
            DrawY("STR", t[4], "Courier New", 10, 1, 0, 0, 0, 105, p, 0, 0, 0, 120);
            // Moves p down by yDraw plus one, or by 6 when yDraw is 0; for example, a yDraw of 10
            // moves p down 11.
            y = (yDraw == 0) ? 6 : yDraw + 1;
            p = p + y;
            Draw("STR", "Dział", "Courier New", 10, 0, 0, 0, 0, 100, p, 0, 1);
            // When idfirm is "ZUP" the department is taken from t[7], otherwise from t[3].
            if(idfirm == "ZUP")
			{
				DrawY("STR", t[7], "Courier New", 10, 1, 0, 0, 0, 105, p, 0, 0, 0, 120);
				y = (yDraw == 0) ? 6 : yDraw + 1;
				p = p + y;
			}
			else
			{
				DrawY("STR", t[3], "Courier New", 10, 1, 0, 0, 0, 105, p, 0, 0, 0, 120);
				y = (yDraw == 0) ? 6 : yDraw + 1;
				p = p + y;
			}
            linie = 5; A19();
            // An empty rodzaj is replaced with a placeholder, so the heading never ends after
            // "Anulowanie ".
            rodzaj = IsEmpty(rodzaj) ? "NIE WYBRANY RODZAJ" : rodzaj; 
            Draw("STR", "Anulowanie " + rodzaj, "Verdana", 14, 1, 0, 0, 0, 70, p, 0);
            linie = 5; A19();
            text = (t[9] == "K") ? "Pani" : (t[9] == "M" ? "Pana" : "Pana(i)");
            Draw("STR", "Po przeanalizowaniu " + ToString(text) + " odwołania dotyczącego udzielonej", "Courier New", 10, 0, 0, 0, 0, 15, p, 0);
            // This dotted line sits one unit below the text, under the spaces left in it.
            Draw("STR", "                                                             .......................", "Courier New", 10, 0, 0, 0, 0, 15, p + 1, 0, 0, 1);
            Draw("STR", "kary " + rodzaj, "Courier New", 10, 1, 0, 0, 0, 165, p - 1, 0);
            p = p + 5;
            Draw("STR", "z dnia              r., przychylam się do Pana(i) wniosku i anuluję nałożoną karę.", "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            Draw("STR", "       ............ ", "Courier New", 10, 0, 0, 0, 0, 10, p + 1, 0, 0, 1);
            // A missing date falls back to DataNowD() before it is written as dd.MM.yyyy over the
            // dotted blank.
            if (IsEmpty(data)) data = DataNowD();
            Draw("STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0, 0, 28, p, 0);
            linie = 6; A19();
            Draw("STR", "............................", "Courier New", 10, 0, 0, 0, 0, 130, p, 0);
            p = p + 5; 
            Draw("STR", "podpis pracodawcy lub", "Courier New", 9, 2, 0, 0, 0, 140, p, 0); 
            p = p + 4;
            Draw("STR", "osoby upoważnionej","Courier New", 9, 2, 0, 0, 0, 142, p, 0);
        }

	}
}
