/*
 * Draws a shipping report's page header from one order row. When naglowek1 is set, it looks up the
 * order by the id in t[0] and stores the nine columns in TKlient. It then draws the logo, the
 * company block and the page number, followed by the receipt, date and colli fields taken from t.
 * Next come the customer lines, positioned with a running vertical coordinate x, and two rows of
 * column headings. When naglowek2 is set, A41 runs afterwards; the two flags are checked
 * independently.
 */
#pragma warning disable 219
#pragma warning disable 168

namespace QualaTro.Report.M1.KratyWysylki {
public partial class BPRR06KSPECDRUK4EN : QualaTro.Algor.ReportBase {
  public void A91() {
    if (naglowek1) {
      // The nine selected columns set the TKlient indexes used below: 0 order number, 1 customer
      // name, 2 customer address, 3 nr_zlec_obcy, 4 project, 5 shipping address, 6 contact, 7
      // phone, 8 drawing number. The shipping address adds miejsce only when it differs from
      // poczta ignoring case, so poczta "Town" with miejsce "TOWN" gives "kod Town ulica". The
      // kontr join requires kp to be 'K', so an order without such a row returns nothing.
      s0 = @"
               select (z.nr_zlec::text ||'/'::text)||z.nr_podzlec::text||'/'||rejestr||'/'||z.rok_kal as zlecenie,
            		coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'') as kontr_nazwa,
                    	coalesce(kon.miejsce,'')||' '||coalesce(kon.kod,'')||' '||coalesce(kon.ulica,'') as kontr_adres,
            		nr_zlec_obcy,
            		coalesce(projekt||' ','')||coalesce(projekt_opis,''),
            		coalesce(z.kod,'')||' '||coalesce(z.poczta,'')||case when upper(coalesce(z.poczta,''))<>upper(z.miejsce) then ' '||coalesce(z.miejsce,'') else '' end||' '||coalesce(z.ulica,'') as adr_wysylki,
            		transport_osoba,
            		transport_telefon,
            		nr_rysunku
            	from kraty.kr_zlec  z
            	join kraty.kr_rejestry_zlec o on o.id = z.id_kr_rejestry_zlec
            	join kontr_perso    k_p on k_p.id = z.id_kontr_perso and k_p.kp::text = z.zlepr
            	join kontr          kon on kon.id = k_p.id_kontr and k_p.kp::text = 'K'::text
            	where z.id = :_id_kr_zlec";
      SqlSetCommand(s0);
      // The query parameter is t[0] bound as a long, and the query opens in slot 2, the same slot
      // ReadSelect reads from.
      SqlAddParameterT<long>("_id_kr_zlec", t[0]);
      SqlOpenQuery(2);
      TKlient = ((object[])(ReadSelect(2)));
      // With no matching order row, nine placeholder values keep every TKlient index used below
      // within range.
      if (!IsSelect)
      {
        TKlient = (Tabl("XXX", "XXX", "XXX", "XXX", "XXX", "XXX", "XXX", "XXX", "XXX"));
      }
      Draw("EMF", 6, 8, 30, 18, "LogoEMF");
      Draw("REC", 5, 7, 198, 20, 0, 0, 0, 1);
      Draw("STR", "SAMPLE GRATINGS Sp. z o.o.", "Verdana", 20, 0, 0, 0, 0, 50, 8, 0);
      Draw("STR", "Adres: ul.Przykladowa 1, 00-000 Miasto,tel.:+48 00 000 00 00 tel/fax:+48 00 000 00 01", "Verdana", 9, 0, 0, 0, 0, 35, 17, 0);
      Draw("STR", "Regon 000000000    KRS 0000000000    NIP 000-00-00-000    BDO 000000000", "Verdana", 9, 0, 0, 0, 0, 45, 21, 0);
      Draw("NRS", "Page + | Page +/ *", "Verdana", 8, 0, 0, 0, 0, 181, 22, 0);
      Draw("REC", 5, 27, 198, 10, 0, 0, 0, 1);
      Draw("STR", "Delivery receipt:                                                  Date:", "Verdana", 11, 1, 0, 0, 0, 15, 29, 0);
      // Receipt number t[5] and date t[6] share y 29 with their label, placed in its blank gaps.
      Draw("STR", t[5], "Verdana", 9, 0, 0, 0, 0, 60, 29, 0);
      Draw("STR", t[6], "Verdana", 9, 0, 0, 0, 0, 160, 29, 0);
      Draw("REC", 5, 37, 198, 10, 0, 0, 0, 1);
      Draw("STR", "COLLI NO:                                                     Order no:", "Verdana", 11, 1, 0, 0, 0, 15, 39, 0);
      Draw("STR", t[8], "Verdana", 9, 0, 0, 0, 0, 80, 39, 0);
      Draw("STR", TKlient[0], "Verdana", 9, 0, 0, 0, 0, 160, 39, 0);
      // x is the running vertical position of the customer block; it starts at 50 and most rows
      // advance it by 5.
      x = 50;
      Draw("STR", "Customer:", "Verdana", 9, 1, 0, 0, 0, 10, x, 0);
      Draw("STR", TKlient[1], "Verdana", 9, 0, 0, 0, 0, 60, x, 0);
      x = x+5;
      Draw("STR", TKlient[2], "Verdana", 9, 0, 0, 0, 0, 60, x, 0);
      x = x+5;
      Draw("STR", "Contract:", "Verdana", 9, 1, 0, 0, 0, 10, x, 0);
      Draw("STR", TKlient[3], "Verdana", 9, 0, 0, 0, 0, 60, x, 0);
      x = x+5;
      Draw("STR", "Project:", "Verdana", 9, 1, 0, 0, 0, 10, x, 0);
      Draw("STR", TKlient[4], "Verdana", 9, 0, 0, 0, 0, 60, x, 0);
      x = x+5;
      Draw("STR", "Drawing no:", "Verdana", 9, 1, 0, 0, 0, 10, x, 0);
      Draw("STR", TKlient[8], "Verdana", 9, 0, 0, 0, 0, 60, x, 0);
      x = x+5;
      Draw("STR", "Point of destination:", "Verdana", 9, 1, 0, 0, 0, 10, x, 0);
      DrawY("STR", TKlient[5], "Verdana", 9, 0, 0, 0, 0, 86, x, 0, 0, 0, 150);
      // After the wrapped destination text, x advances by yDraw, or by 5 when yDraw is 0.
      x = x+(yDraw==0?5:yDraw);
      Draw("STR", "Contact:", "Verdana", 9, 1, 0, 0, 0, 10, x, 0);
      Draw("STR", TKlient[6], "Verdana", 9, 0, 0, 0, 0, 50, x, 0);
      Draw("STR", "Phone:", "Verdana", 9, 1, 0, 0, 0, 130, x, 0);
      Draw("STR", TKlient[7], "Verdana", 9, 0, 0, 0, 0, 155, x, 0);
      x = x+5;
      // LineMove gets the final x before the DruP heading rows are printed.
      LineMove(1, x);
      // Both heading rows have six cells after their p21/p22 tag, and the second row holds the
      // units under the first.
      DruP(new string[] {"p21", "O.no", "Description of goods", "Quantity", "Netto weight", "Gross weight"});
      DruP(new string[] {"p22", "    ", "                    ", "     pcs", "[kg]        ", "[kg]"});
    }
    if (naglowek2) {
      A41();
    }
  }
}}
