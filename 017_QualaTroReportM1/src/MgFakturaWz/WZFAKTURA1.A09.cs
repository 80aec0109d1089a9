/*
 * Prints the document as a number of copies read from TKlient[27], with the first labelled
 * "ORYGINAŁ" and later ones "KOPIA". It sets the ":VELSAVIK_id" view parameter from the
 * multi-select panel or a stored variable, then runs A81, a sort of table "t" and A83 for each
 * copy. Between copies it either draws a dashed separator on the same page or starts a new page.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgFakturaWz
{
  public partial class WZFAKTURA1 : ReportBase
  {
    public void A09()
    {
      VELSAVIK_id = 0;
      if (panelNameMulti == "SR01VELSAVIKMulti")
      {
        SaveView(":VELSAVIK_id", t_velsavik9[0]);
      }
      else
      {
        if (IsVar("SR01VELSAVIK.id"))
        {
          SaveView(":VELSAVIK_id", GetVar("SR01VELSAVIK.id"));
        }
      }
      A90();
      AlgDruk = 44;
      PartAdd();
      orgkop = "ORYGINAŁ";
      Header("WZFAKTURA1", 91);
      i_kop = TKlient[27];
      // nstr is the last copy's index, so no break follows it; for example, 3 copies give breaks
      // after copies 0 and 1 only.
      nstr = i_kop - 1;
      waga = 0m;
      indobcy = 0;
      for (int e = 0; e < i_kop; e++)
      {
        ii = e;
        // Only the first copy can start on a fresh page, and only when b_start is positive.
        if (b_start > 0 && e == 0)
        {
          NowaStrona();
          PartAdd(true);
        }
        A81();
        TOrder = Tabl(7);
        TKumul = Tabl(0);
        SqlSorti("t", TOrder, TKumul);
        A83();
        if (e != nstr)
        {
          orgkop = "KOPIA";
          poz_y = GetPosY();
          // When output stops above 147 and TKlient[29] is "O", the next copy shares the page
          // below a dashed line; poz_y 100 moves 52.
          if (poz_y < 147 && TKlient[29] == "O")
          {
            Draw("STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -", "Arial", 12, 2, 0, 0, 0, 5, 145, 0);
            LineMove(1, 147 - poz_y + 5);
            pol_str = true;
            A91();
          }
          else
          {
            pol_str = false;
            NowaStrona();
            PartAdd();
          }
        }
      }
      FormatDot("p03|P03|p04", 5, -2);
      // The "Indeks obcy" columns are hidden only if indobcy is still 0 after all copies.
      if (indobcy == 0)
      {
        ColumnHide("p02,P02", "Indeks obcy", false);
      }
    }
  }
}
