/*
 * Lays out one page of a retirement severance request: a bold heading from t[3], a Courier New
 * paragraph with the employee name from t[1] and t[2] and the amount text wysokosc, the legal
 * basis, and a signature block; the shared field p holds the vertical position and grows after
 * each row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrOdprawy {
  public partial class ODEMERYT : ReportBase {
    public void A01() {
      // A new page is opened only when lp is positive.
      if(lp>0) NowaStrona();
      Draw("STR", t[3], "Verdana", 9, 1, 0, 0, 0, 5, 29, 0);
      p = 55;
      Draw("STR", "        Dział Kadr zwraca się z prośbą o wypłacenie odprawy", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
      // Positions after this point are offsets from xDraw as read after the previous Draw.
      x = 5 + xDraw;
      Draw("STR", ".............. pracownikowi", "Courier New", 10, 0, 0, 0, 0, x + 2, p, 0);
      // Bold fill-in values are drawn at p - 1, one unit above the dotted line they fill.
      Draw("STR", "emerytalnej", "Courier New", 10, 1, 0, 0, 0, x + 4, p - 1, 0);
      p = p + 5;
      Draw("STR", "Panu(i)", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
      x = 5 + xDraw;
      Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, x + 3, p - 1, 0);
      Draw("STR", "..................................... w wysokości", "Courier New", 10, 0, 0, 0, 0, x + 2, p, 0);
      x = 20 + xDraw;
      Draw("STR", "................ wynagrodzenia", "Courier New", 10, 0, 0, 0, 0, x + 2, p, 0);
      Draw("STR", wysokosc, "Courier New", 10, 1, 0, 0, 0, x + 4, p - 1, 0);
      p = p + 5;
      Draw("STR", "w związku z przejściem na emeryturę.", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
      p = p + 10;
      Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0, 0, 5, p, 0);
      p = p + 5;
      Draw("STR", "Art. 92' § 1 Kodeksu Pracy oraz Zakładowy Regulamin Wynagradzania.", "Courier New", 10, 0, 0, 0, 0, 5, p, 0);
      // The 30-unit gap leaves room for a signature above the dotted line at x = 130.
      p = p + 30;
      Draw("STR", "............................", "Courier New", 10, 0, 0, 0, 0, 130, p, 0);
      p = p + 5;
      Draw("STR", "podpis pracodawcy lub", "Courier New", 9, 2, 0, 0, 0, 140, p, 0);
      p = p + 4;
      Draw("STR", "osoby upoważnionej", "Courier New", 9, 2, 0, 0, 0, 142, p, 0);
    }
  }
}
