/*
 * Builds the header of an English delivery receipt for one order. A91 reads a single row by the id
 * in t[0] into TKlient, then draws the logo, company block, receipt and order boxes, customer
 * details and the first two rows of the goods table. The SQL steps must run in order (set command,
 * add parameter, open, read) before any drawing, because the details come from TKlient. Placement
 * tracks a running vertical position x.
 */
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.Drawing;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
namespace QualaTro.Report.M1.KratyWysylki {
  public partial class BPRR06KSPECDRUK2EN : ReportBase {

    public void A91() {
      // podstawowe dane dokumentu
      s0 = @"
               select (z.nr_zlec::text ||'/'::text)||z.nr_podzlec::text||'/'||rejestr||'/'||z.rok_kal as zlecenie,
            		coalesce(kon.nazwa1,'')||' '||coalesce(kon.nazwa2,'') as kontr_nazwa,
                    	coalesce(kon.miejsce,'')||' '||coalesce(kon.kod,'')||' '||coalesce(kon.ulica,'') as kontr_adres,
            		nr_zlec_obcy,
            		coalesce(projekt||' ','')||coalesce(projekt_opis,''),
            		coalesce(z.kod,'')||' '||coalesce(z.poczta,z.miejsce,'')||case when upper(z.poczta)<>upper(z.miejsce) then ' '||coalesce(z.miejsce,'') else '' end||''||coalesce(', '||z.ulica,'') as adr_wysylki,
            		transport_osoba,
            		transport_telefon,
            		nr_rysunku
            	from kraty.kr_zlec  z
            	join kraty.kr_rejestry_zlec o on o.id = z.id_kr_rejestry_zlec
            	join kontr_perso    k_p on k_p.id = z.id_kontr_perso and k_p.kp::text = z.zlepr
            	join kontr          kon on kon.id = k_p.id_kontr and k_p.kp::text = 'K'::text
            	where z.id = :_id_kr_zlec";
      SqlSetCommand(s0);
      // The order id comes from t[0], bound as long. Other t entries (t[5], t[6], t[8]) are
      // printed exactly as passed.
      SqlAddParameterT<long>("_id_kr_zlec", t[0]);
      SqlOpenQuery(2);
      // ReadSelect(2) reads query 2, which SqlOpenQuery(2) opened. The column order (order,
      // customer name, address, foreign order no, project, destination, contact, phone, drawing)
      // fixes the TKlient indexes used below.
      TKlient = ReadSelect(2);
      if(!IsSelect) {
        // With no row found, nine placeholders keep every TKlient index used below (0 to 8) from
        // failing.
        TKlient = Tabl("XXX","XXX","XXX","XXX","XXX","XXX","XXX","XXX","XXX");
      }
      // wydruk
      Draw("EMF", 6,8,30,18,"LogoEMF");
      // The frames stack without gaps: 7+20=27 starts the next box, 27+10=37 the one after, and
      // that one ends at 47, just above the details that start at 50.
      Draw("REC", 5,7,198,20,0,0,0,1);
      Draw("STR", "FIRMA PRZYKŁADOWA Sp. z o.o.", "Verdana", 20,0,0,0,0, 50,8,0);
      Draw("STR", "Adres: ul.Przykładowa 1, 00-000 Miasto,tel.:+48 00 000 00 00 tel/fax:+48 00 000 00 01", "Verdana", 9,0,0,0,0, 35,17,0);
      Draw("STR", "Regon 000000000    KRS 0000000000    NIP 000-00-00-000    BDO 000000000", "Verdana", 9,0,0,0,0, 45,21,0);
      Draw("NRS", "Page + | Page +/ *", "Verdana",8,0,0,0,0, 181,22,0);
      Draw("REC", 5,27,198,10,0,0,0,1);
      Draw("STR", "Delivery receipt:                                                           Date:", "Verdana", 11,1,0,0,0, 15,29,0);
      Draw("STR", t[5], "Verdana", 9,0,0,0,0, 60,29,0);
      Draw("STR", t[6], "Verdana", 9,0,0,0,0, 160,29,0);
      Draw("REC", 5,37,198,10,0,0,0,1);
      Draw("STR", "COLLI NO:                                                                Order no:", "Verdana", 11,1,0,0,0, 15,39,0);
      Draw("STR", t[8], "Verdana", 9,0,0,0,0, 60,39,0);
      Draw("STR", TKlient[0], "Verdana", 9,0,0,0,0, 160,39,0);
      // Despite its name, x is the vertical coordinate here. Each single-line detail moves it down
      // by 5.
      x = 50;
      Draw("STR", "Customer:", "Verdana", 9, 1, 0,0,0, 10, x,0);
      Draw("STR", TKlient[1], "Verdana", 9,0,0,0,0, 60,x,0); x += 5;
      Draw("STR", TKlient[2], "Verdana", 9,0,0,0,0, 60,x,0); x += 5;
      Draw("STR", "Contract:", "Verdana", 9, 1, 0,0,0, 10, x,0);
      Draw("STR", TKlient[3], "Verdana", 9,0,0,0,0, 60,x,0);  x += 5;
      Draw("STR", "Project:", "Verdana", 9, 1, 0, 0,0, 10, x,0);
      Draw("STR", TKlient[4], "Verdana", 9,0,0,0,0, 60,x,0); x += 5;
      Draw("STR", "Drawing no:", "Verdana", 9, 1, 0, 0,0, 10, x,0);
      Draw("STR", TKlient[8], "Verdana", 9,0,0,0,0, 60,x,0); x+= 5;
      Draw("STR", "Point of destination:", "Verdana", 9, 1, 0,0,0, 10, x,0);
      // The destination may wrap within width 150. yDraw reports the height used, so a two-line
      // address reporting, say, 10 moves x by 10. If yDraw is 0, the usual 5 is used.
      DrawY("STR", TKlient[5], "Verdana", 9,0,0,0,0, 86,x,0,0,0, 150); x += (yDraw==0)? 5 : yDraw;
      Draw("STR", "Contact:", "Verdana", 9, 1, 0, 0,0, 10, x,0);
      Draw("STR", TKlient[6], "Verdana", 9,0,0,0,0, 50,x,0);
      Draw("STR", "Phone:", "Verdana", 9, 1, 0,0,0, 130, x,0);
      Draw("STR", TKlient[7], "Verdana", 9,0,0,0,0, 155,x,0);  x+= 5;
      // Hands the final x on, so the table rows drawn by DruP follow the details.
      LineMove(1, x);
      DruP("p21", "O.no", "Description of goods", "Quantity", "Netto weight", "Gross weight");
      // Second header row, holding the units (pcs, kg) under the same columns as p21.
      DruP("p22", "  ",   "                     ", "      pcs", "         [kg]", "        [kg]");
    }

  } 
}
