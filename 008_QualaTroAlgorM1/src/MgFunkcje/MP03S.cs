/*
 * Draws a stock summary panel for one item in one warehouse over a range of periods. It reads the
 * period bounds and warehouse from the view and the item from the master record, then asks the
 * database for the opening balance as of the month before the start period. A second query sums
 * receipts and issues in the range, and the closing figures are derived from both results. Drawing
 * calls refer to fonts by the names of the fields set earlier, and each query's parameters are
 * added after SqlSetCommand and before SqlOpenQuery.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje
{
  public class MP03S : AlgorBase
  {
    public void A01()
    {
      rok_mc1 = (object[])ReadView("MP03_prrmm1");
      rok_mc2 = (object[])ReadView("MP03_prrmm2");
      mag = (object[])ReadView("MP03_ff_magazyn");
      id_mag = (object[])ReadView("MP03_id_mag");
      ReadView("MP03_id_slin");
      // The order of field names fixes the indexes used below: t[2] is the item shown in the
      // heading, and t[4] is the key passed to both queries.
      t = (object[])ReadFieldMaster(new string[] { "prrmm1", "prrmm2", "indek", "id_mag", "id_slin" });
      // The period text is cut at fixed positions, with the year first and the month later,
      // stripped of its closing parenthesis.
      _rok = Substring(rok_mc1[0], 1, 4);
      _mc = ToInt(Replace(Substring(rok_mc1[0], 8, 2), ")", ""));
      // The opening balance is taken from the month before the start period, so January rolls back
      // to December of the previous year; month 5 becomes month 4.
      if (_mc == 1) {
        _rok = ToInt(_rok) - 1;
        _mc = 12;
      }
      else {
        _mc = _mc - 1;
      }
      // Builds year plus a two-digit month for the heading, so month 3 shows as 03.
      t[0] = Substring(rok_mc1[0], 1, 4) + PadLeft(Replace(Substring(rok_mc1[0], 8, 2), ")", ""), 2, "0");
      t[1] = Substring(rok_mc2[0], 1, 4) + PadLeft(Replace(Substring(rok_mc2[0], 8, 2), ")", ""), 2, "0");

      // The "." choice is only relabelled for the heading; both queries still get the raw view
      // value.
      if (mag[0] == ".")
      {
        mag = "Wszystkie";
      }
      else
      {
        mag = mag[0];
      }

      MyPictureBox();
      GradRectangle("220;220;220", "220;220;220", 3, 0, 630, 300, 0, 0);
      DrawRectangle("0;0;160", 1, 0, 0, 630, 300);
      font = Tabl(new object[] { "Verdana", 9, 0 });
      font1 = Tabl(new object[] { "Verdana", 11, 0 });
      font2 = Tabl(new object[] { "Verdana", 10, 0 });
      font3 = Tabl(new object[] { "Verdana", 12, 1 });
      color = "64;0;64";
      color1 = "0;32;128";
      color2 = "48;128;16";
      color3 = "0;0;0";
      color4 = "0;0;170";

      DrawString("Stan indeksu " + t[2] + " na mag. " + mag, "font3", color3, 150, 40);
      DrawString("od " + t[0] + " do " + t[1], "font3", color3, 200, 60);
      DrawString("Stan pocz.:", "font1", color1, 140, 100);
      DrawString("Przychody:", "font1", color1, 260, 100);
      DrawString("Rozchody:", "font1", color1, 380, 100);
      DrawString("Stan końcowy:", "font1", color1, 500, 100);
      DrawString("Ilość:", "font1", color1, 10, 140);
      DrawString("Wartość:", "font1", color1, 10, 168);

      // Null results become 0; the first column fills the quantity row and the second fills the
      // value row.
      s1 = "\r\n                select coalesce(mg.stan_indeksu(:id_slin::bigint,:_mag::text, :_rok::smallint, :_mc::smallint,'I'),0),\r\n            \t\t coalesce(mg.stan_indeksu(:id_slin::bigint,:_mag::text, :_rok::smallint, :_mc::smallint,'W'),0)";

      SqlSetCommand(s1);
      SqlAddParameter("_rok", _rok);
      SqlAddParameter("_mc", _mc);
      SqlAddParameter("id_slin", t[4]);
      SqlAddParameter("_mag", ReadView("MP03_ff_magazyn")[0]);

      SqlOpenQuery();
      var stanPocz = ReadSelect();
      if (IsSelect)
      {
        DrawString(Format(stanPocz[0], "###### ### ### ##0.00"), "font2", color4, 220, 140, 1);
        DrawString(Format(stanPocz[1], "###### ### ### ##0.00"), "font2", color4, 220, 168, 1);
      }

      // Operation 5 counts as both receipt and issue, so it cancels out in the closing balance.
      // Bounds are compared as (year, book, month) tuples parsed from "(a,b,c)" text. The
      // warehouse is matched as a regex prefix, so "." matches any warehouse.
      s2 = "\r\n                \tselect coalesce(sum(\r\n            \t\t\tcase when opera='1' OR opera = '5' then ilosc\r\n                    \t\telse 0 end),0) as przychody_ilosc,\r\n            \t\tcoalesce(sum(\r\n            \t\t\tcase when opera='1' OR opera = '5' then ilosc*cena0\r\n                    \t\telse 0 end),0) as przychody_wartosc,\r\n            \t\tcoalesce(sum(\r\n            \t\t\tcase when opera='2' OR opera = '5' then ilosc\r\n                    \t\telse 0 end),0) as rozchody_ilosc,\r\n            \t\tcoalesce(sum(\r\n            \t\t\tcase when opera='2' OR opera = '5' then ilosc*cena0\r\n                    \t\telse 0 end),0) as rozchody_wartosc\r\n            \r\n            \t\tfrom v_mg_obroty where (rok_kal,ksiegi::text,mc_kal)>= (split_part(btrim(:rok1::text,'()'),',',1)::smallint, btrim(split_part(btrim(:rok1::text,'()'),',',2)), split_part(btrim(:rok1::text,'()'),',',3)::smallint)\r\n            \t AND (rok_kal,ksiegi::text,mc_kal)<= (split_part(btrim(:rok2::text,'()'),',',1)::smallint, btrim(split_part(btrim(:rok2::text,'()'),',',2)), split_part(btrim(:rok2::text,'()'),',',3)::smallint) AND magazyn ~ ('^'||:_mag) AND id_slin=:id_slin\r\n            ";

      SqlSetCommand(s2);
      SqlAddParameter("rok1", rok_mc1[0]);
      SqlAddParameter("rok2", rok_mc2[0]);
      SqlAddParameter("_mag", ReadView("MP03_ff_magazyn")[0]);
      SqlAddParameter("id_slin", t[4]);

      SqlOpenQuery();
      OBR = (object[])ReadSelect();
      if (IsSelect)
      {
        DrawString(Format(OBR[0], "###### ### ### ##0.00"), "font2", color4, 360, 140, 1);
        DrawString(Format(OBR[2], "###### ### ### ##0.00"), "font2", color4, 480, 140, 1);
        // Closing equals opening plus receipts minus issues, for example 10 + 5 − 3 = 12.
        DrawString(Format(stanPocz[0] + OBR[0] - OBR[2], "###### ### ### ##0.00"), "font2", color4, 600, 140, 1);
        DrawString(Format(OBR[1], "###### ### ### ##0.00"), "font2", color4, 360, 168, 1);
        DrawString(Format(OBR[3], "###### ### ### ##0.00"), "font2", color4, 480, 168, 1);
        DrawString(Format(stanPocz[1] + OBR[1] - OBR[3], "###### ### ### ##0.00"), "font2", color4, 600, 168, 1);
      }
    }
  }
}
