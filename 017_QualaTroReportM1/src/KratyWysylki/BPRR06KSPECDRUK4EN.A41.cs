/*
 * Draws the header of a packing list page: the logo, framed company details and a page number,
 * then shipment and customer data read from the database. The query in m0 yields the shipment
 * number and dates into Mag. Query s10, run with tw[0], fills TKlient with the customer, contract
 * and destination fields. Rows below the order box are placed with the running vertical position
 * x, and the page ends with two table heading rows.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki {
  public partial class BPRR06KSPECDRUK4EN : ReportBase {

    public void A41() {
      Draw("EMF", 6, 8, 30, 18, "LogoEMF");
      Draw("REC", 5, 7, 198, 20, 0, 0, 0, 1);
      Draw("STR", "FIRMA PRZYKŁADOWA Sp. z o.o.", "Verdana", 20, 0, 0, 0, (0), 50, 8, 0);
      Draw("STR", "Adres: ul.Przykładowa 1, 00-000 Miasto,tel.:+48 00 000 00 00 tel/fax:+48 00 000 00 01", "Verdana", 9, 0, 0, 0, (0), 35, 17, 0);
      Draw("STR", "Regon 000000000    KRS 0000000000    NIP 000-00-00-000    BDO 000000000", "Verdana", 9, 0, 0, 0, (0), 45, 21, 0);
      Draw("NRS", "Page + | Page +/ *", "Verdana", 8, 0, 0, 0, (0), 180, 22, 0);
      Draw("REC", 5, 27, 198, 10, 0, 0, 0, 1);
      Draw("STR", "Packing list:                                                        Date:", "Verdana", 11, 1, 0, 0, (0), 15, 29, 0);

      // The number is formed as shipment order number, " /", and customer order number. Only the
      // first two columns are printed: the number and the creation date.
      m0 = @"
                 select w.lporz||' /'||wk.lporz,
            		  to_char(w.datautw,'dd.MM.yyyy'),
            		  to_char(w.datawys,'dd.MM.yyyy')
            	from kraty.kr_wysylki w
            	join kraty.kr_wysylki_kontr wk on wk.id_kr_wysylki = w.id
            	where wk.id = :PRR06KSPEC.id
            	";
      SqlSetCommand(m0);
      SqlOpenQuery(3);
      Mag = ReadSelect(3);
      if (IsSelect == false) {
        // Two empty strings keep Mag[0] and Mag[1] readable when no row is found.
        Mag = Tabl("", "");
      };
      SqlSetCommand(s10);
      SqlAddParameterT<long>("id_kr_wysylki_spec", tw[0]);
      SqlOpenQuery(4);
      TKlient = ReadSelect(4);
      if (IsSelect == false) {
        // Eleven empty entries, one per column of s10, so every TKlient index read below (0 to 10)
        // stays in range.
        TKlient = Tabl("", "", "", "", "", "", "", "", "", "", "");
      };
      Draw("STR", Mag[0], "Verdana", 11, 0, 0, 0, (0), 60, 29, 0);
      Draw("STR", Mag[1], "Verdana", 11, 0, 0, 0, (0), 170, 29, 0);
      Draw("REC", 5, 37, 198, 10, 0, 0, 0, 1);
      Draw("STR", "PACKAGE NO:                                               Order no:", "Verdana", 11, 1, 0, 0, (0), 15, 39, 0);
      // TKlient columns are not printed in index order: index 9 is the package number and index 0
      // is the order number.
      Draw("STR", TKlient[9], "Verdana", 10, 0, 0, 0, (0), 80, 39, 0);
      Draw("STR", TKlient[0], "Verdana", 10, 0, 0, 0, (0), 170, 39, 0);
      
      // Starts at 50, just below the order box, which runs from 37 to 47.
      x = 50;
      
      Draw("STR", "Customer:", "Verdana", 9, 1, 0, 0, (0), 10, x, 0);
      Draw("STR", TKlient[1], "Verdana", 9, 0, 0, 0, (0), 60, x, 0);

      x += 5;

      Draw("STR", TKlient[2], "Verdana", 9, 0, 0, 0, (0), 60, x, 0);

      x += 5;

      Draw("STR", "Contract:", "Verdana", 9, 1, 0, 0, (0), 10, x, 0);
      Draw("STR", TKlient[3], "Verdana", 9, 0, 0, 0, (0), 60, x, 0);

      x += 5;

      Draw("STR", "Project:", "Verdana", 9, 1, 0, 0, (0), 10, x, 0);
      Draw("STR", TKlient[4], "Verdana", 9, 0, 0, 0, (0), 60, x, 0);

      x += 5;

      Draw("STR", "Drawing no:", "Verdana", 9, 1, 0, 0, (0), 10, x, 0);
      Draw("STR", TKlient[10], "Verdana", 9, 0, 0, 0, (0), 60, x, 0);

      x += 5;

      Draw("STR", "Point of destination:", "Verdana", 9, 1, 0, 0, (0), 10, x, 0);
      DrawY("STR", TKlient[5], "Verdana", 9, 0, 0, 0, (0), 86, x, 0, 0, 0, 150);

      // A zero yDraw falls back to the usual 5 step. Otherwise x moves by yDraw, so a wrapped
      // destination pushes the Contact row down.
      x += ((yDraw == 0) ? 5 : yDraw);

      Draw("STR", "Contact:", "Verdana", 9, 1, 0, 0, (0), 10, x, 0);
      Draw("STR", TKlient[6], "Verdana", 9, 0, 0, 0, (0), 50, x, 0);

      Draw("STR", "Phone:", "Verdana", 9, 1, 0, 0, (0), 130, x, 0);
      Draw("STR", TKlient[7], "Verdana", 9, 0, 0, 0, (0), 155, x, 0);

      x += 5;
      // The final x, taken after the Contact row, is passed on before the table headings.
      LineMove(1, x);
      
      DruP("m21", "O.no", "Pos.no\t", "Description of goods", "Quantity", "Unit of measure", "Unit weight", "Total weight");
      // The second heading row is padded to sit the weight units under their columns.
      DruP("m22", "    ", "       ", "                    ", "        ", "               ", "       [kg]", "        EF[kg]");
    }
  }
}
