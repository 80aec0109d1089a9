/*
 * Draws each report page from 1 to nr_max as a full-page EMF background overlaid with the text
 * items stored for that page. The query text in s1 is built once, then reused with new parameters
 * for every page, and new_page decides whether a page break comes before the next page.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKoszNadr
{
  public partial class RAPKOSZNADR : ReportBase
  {
    public void A10()
    {
      // Each union branch turns one of four text slots per row into its own result row, so a row
      // can yield up to four strings; slots missing text, x, y or size are skipped, and a null
      // nrkop matches 0.
      s1 = @"
                SELECT pwar1,wsp_x1,wsp_y1,size1,center1
                FROM ks_rap_poz
                WHERE ident=:ident and coalesce(nrkop,0)=:nrkop and druk=true and strona=:strona and pwar1 is not null and wsp_x1 is not null and wsp_y1 is not null and size1 is not null
            union all
                SELECT pwar2,wsp_x2,wsp_y2,size2,center2
                FROM ks_rap_poz
                WHERE ident=:ident and coalesce(nrkop,0)=:nrkop and druk=true and strona=:strona and pwar2 is not null and wsp_x2 is not null and wsp_y2 is not null and size2 is not null
            union all
                SELECT pwar3,wsp_x3,wsp_y3,size3,center3
                FROM ks_rap_poz
                WHERE ident=:ident and coalesce(nrkop,0)=:nrkop and druk=true and strona=:strona and pwar3 is not null and wsp_x3 is not null and wsp_y3 is not null and size3 is not null
            union all
                SELECT pwar4,wsp_x4,wsp_y4,size4,center4
                FROM ks_rap_poz
                WHERE ident=:ident and coalesce(nrkop,0)=:nrkop and druk=true and strona=:strona and pwar4 is not null and wsp_x4 is not null and wsp_y4 is not null and size4 is not null
               ";
      new_page = false;
      for (int strona = 1; strona <= nr_max; strona++)
      {
        // Page 1 uses the page already open, and every later page starts a new one.
        if (new_page) NowaStrona();
        new_page = true;
        // The background name is zero-based, so page 1 draws graf plus ToString(0).
        Draw("EMF", 0, 0, 210, 297, "graf" + ToString(strona - 1));
        SqlSetCommand(s1);
        SqlAddParameter("ident", ident);
        SqlAddParameter("nrkop", nrkop);
        SqlAddParameter("strona", strona);
        SqlOpenQuery(10);
        dynamic d;
        while (SqlRead(10, out d))
        {
          if (d[0].Contains("\n"))
          {
            // Multi-line text is drawn smaller and higher: size 10 at y 50 becomes size 7 at y 48.
            Draw("STR", d[0], "Arial", d[3] - 3, 1, 0, 0, 0, d[1], d[2] - 2, 0, d[4]);
          }
          else
          {
            Draw("STR", d[0], "Arial", d[3], 1, 0, 0, 0, d[1], d[2], 0, d[4]);
          }
        }
      }
    }
  }
}
