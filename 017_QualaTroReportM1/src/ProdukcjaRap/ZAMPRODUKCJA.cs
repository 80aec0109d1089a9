/*
 * Prints a list of the goods on one outside order (mg_zam_obce): title lines with the order and
 * project number, one table row per order line, and a signature block. A00 is the entry point; it
 * goes on only from panel PRO01Z or PRO01ZAMN2, reads the order and PRO00 ids, then calls RunAlgor
 * with 90 and Header with 91, the numbers carried by A90 and A91. A90 stores the order header in
 * TZam and opens the line query, whose rows SqlSorti hands as t to A01 for printing and summing.
 * Init defines the row styles the other methods print with, and state passes between them through
 * shared fields.
 */
namespace QualaTro.Report.M1.ProdukcjaRap
{
  //----------------------------------------------------------------------
  // ZAMPRODUKCJA.TXT: Zamówienie z produkcji
  //----------------------------------------------------------------------

  using Algor = QualaTro.Algor;

  public class ZAMPRODUKCJA: Algor.ReportBase
  {
    /// <summary>
    /// Holds the id field read from panel PRO00 in A00; A91 uses its first value as the text of the
    /// BAR drawing, so A00 must set it before the header step runs.
    /// </summary>
    dynamic TPRO;

    /// <summary>
    /// Runs two queries for the one order whose id is TGr[0]. The first returns a single header row
    /// that ReadSelect(0) stores in TZam. A91 and A00 later read it by column position (0 formatted
    /// number, 2 order date, 14 confirming person, 15 receiving person, 18 project number), so
    /// adding or reordering select columns shifts those indexes. The second query is left open for
    /// the row loop in A00.
    /// </summary>
    public void A90()
    {
      //    Dane nagłówkowe zamówienia
      s1 = @"
            		SELECT
            			(SELECT mg.mg_zam_nr(rej.format_nr, zam.numer, zam.rok_kal, zam.mc_kal)),
            			zam.numer,
            			to_char(zam.data,'dd.MM.yyyy r.'),
            			to_char(zam.d_realizacji,'dd.MM.yyyy r.') as d_odbioru,
            			k.nazwa1,
            			k.nazwa2,
            			k.nazwa3,
            			k.ulica,
            			k.poczta,
            			k.kod,
            			k.nip,
            			spzap.opis,
            			to_char((Select zam.d_realizacji+coalesce(zam.dni_term_pl,0)),'dd.MM.yyyy r.') as term_pl,
            			coalesce(zam.status,0),
            			zam.os_potwierdzajaca,
            			zam.os_przyjmujaca,
            			zam.zam_nr_projektu(zam.id,'O'),
            			coalesce(zam.potwierdzone,false),
            			p.rok_kal||'/'||r.rejestr||'/'||p.nr_projekt||'.'||p.nr_projekt2
            		FROM mg_zam_obce zam
            		left join produkcja.projekt p on p.id = zam.id_projekt
            		left join produkcja.projekt_rejestr r on r.id = p.id_projekt_rejestr
            		JOIN mg_zam_rejestry rej ON zam.id_mg_zam_rejestry = rej.id AND zam.id = :_id
            		LEFT JOIN mg_spzap spzap ON zam.id_mg_spzap = spzap.id
            		LEFT JOIN mg_zam_transport tran ON zam.id_mg_zam_transport = tran.id
            		LEFT JOIN kontr_perso kp ON zam.id_kontr_perso = kp.id
            		LEFT JOIN kontr k on kp.id_kontr = k.id
            	";
      // The order filter sits in the ON clause of the inner join with mg_zam_rejestry, so only the
      // order with id :_id comes back, and no row at all if that order has no matching register.
      SqlSetCommand(s1);
      SqlAddParameter("_id",TGr[0]);
      SqlOpenQuery();

      // Besides the indexes used elsewhere, term_pl adds dni_term_pl days (0 when null) to
      // d_realizacji, e.g. a realization date plus 5 days. The project number is built with ||
      // over left-joined project data, so in PostgreSQL it is null whenever the order has no
      // project.
      TZam = ReadSelect(0);

      // Line columns by position: 0 lporz, 1 indeks, 2 name, 3 unit, 4 quantity, 5 and 6 constant
      // zeros, 7 sort key, 8 remarks. The name gets a newline and nrkatalog_1 only when that is
      // not null, since E'\n'||null is null and coalesce then falls back to an empty string. The
      // quantity is ilosc_przel when a conversion (id_mg_przeliczniki) is set and ilosc otherwise,
      // and the unit follows the same choice through coalesce(przel.id_mg_jmiar, poz.id_mg_jmiar).
      s_p = @"
            		SELECT
            			poz.lporz,
            			slin.indek,
            			poz.nazwa||coalesce(E'\n'||poz.nrkatalog_1,''),
            			jmiar.jmiar,
            			coalesce(case when poz.id_mg_przeliczniki is not null then poz.ilosc_przel else poz.ilosc end,0),
            			0 as cena,
            			0 as wartosc,
            			lpad(poz.lporz::varchar,5,'0') as sort,
            			poz.opis
            		FROM mg_zam_obce_poz poz
            		left join mg_przeliczniki przel on przel.id=poz.id_mg_przeliczniki
            		LEFT JOIN mg_jmiar jmiar ON coalesce(przel.id_mg_jmiar,poz.id_mg_jmiar) = jmiar.id
            		LEFT JOIN mg_slin slin ON slin.id = poz.id_mg_slin
            		WHERE poz.id_mg_zam_obce = :_id
            		ORDER BY sort
            	";
      // Ordering is by the padded text key: lpad turns lporz 7 into '00007' and 12 into '00012',
      // so the string sort still puts 7 before 12.
      SqlSetCommand(s_p);
      // Binds the same order id as the header query, here typed as long.
      SqlAddParameterT<long>("_id", TGr[0]);
      SqlAddParameterT<string>("st", st);
      // The query is opened but not read here; its rows are consumed later, when A00 calls
      // SqlSorti.
      SqlOpenQuery();
    }

    /// <summary>
    /// Prints the page header: report flags and the lower title, the shared NAGLOWEK0 algorithm,
    /// the BAR drawing, two title lines from TZam and the table column headings. It reads TZam and
    /// TPRO, so it works only after A00 has set TPRO and A90 has filled TZam.
    /// </summary>
    public void A91()
    {//glowa
      raport_strona = false;
      raport_move = true;
      raport_nazwa = "";
      raport_nazwa_rm1 = "Lista zamawianych towarów";
      raport_nazwa_rm2 = "";
      raport_selekcja = true;
      RunAlgor("NAGLOWEK0");

      // The BAR text is a dot followed by the first PRO00 id, so an id of 125 gives ".125".
      Draw("BAR","0039","."+ToString(TPRO[0]),150,19,50,16);
      // TZam[0] is the order number built by mg.mg_zam_nr from the register format, number, year
      // and month; TZam[2] is the order date, already formatted by to_char in the query.
      DruP("v01","Zamówienie nr: " + TZam[0] + " z dnia " + TZam[2]); // Tytul
      // TZam[18] is the project number concatenation, so an order without a project gives a null
      // here.
      DruP("v01","Projekt numer: " + TZam[18]); // Tytul

      LineMove(1,"n03");
      // The six headings match the six values A01 prints per line with p01 (Lp., index, name,
      // unit, quantity, remarks); p22 then prints an empty row with the same six column specs
      // under them.
      DruP("p21","Lp." , "Indeks", "Nazwa"     ,"JM","Ilość", "Uwagi");
      DruP("p22","   ", "      ", "     "     ,"  ","     " , "    ");
    }
    /// <summary>
    /// Entry point: picks from the active panel which grid supplies the selection, loads the ids,
    /// runs the query step and the header, prints the line rows and then the signature block. Any
    /// panel other than PRO01Z or PRO01ZAMN2 returns before anything is read, so no report is
    /// produced.
    /// </summary>
    public void A00()
    {// poczatek raportu
      panel = PanelName();
      if(panel=="PRO01Z")
      {//zaznaczone zamówienie pogrupowane do projektu
        // Both panel branches do the same work on their own grid: st takes the selected rows and T
        // takes the panel's id field.
        st = GridSelRow("PRO01Z");
        T = ReadFieldPanel("PRO01Z","id");
      }
      else if(panel== "PRO01ZAMN2") //zaznaczone zamówienie nie grupowane
      {
        st = GridSelRow("PRO01ZAMN2");
        T = ReadFieldPanel("PRO01ZAMN2","id");
      }
      else
        return;
      // With no row selected, st falls back to the first id of the panel.
      if(IsEmpty(st))
        st = T[0];
      // The order id comes from the id_mg_zam_obce field rather than from T or st; A90 uses only
      // TGr[0], so one order is printed per run.
      TGr = ReadField("id_mg_zam_obce");
      // Read before the header step, because A91 prints TPRO[0].
      TPRO = ReadFieldPanel("PRO00", "id");

      raport = "ZAMPRODUKCJA";
      // RunAlgor with 90 comes before Header with 91: A91 prints TZam, which A90 fills, and
      // SqlSorti below walks the line query that A90 leaves open.
      RunAlgor(raport,90);
      Header(raport,91);

      // The totals are reset here so each run starts from zero before A01 adds to them row by row.
      ilosc   = 0;
      wartosc = 0;

      TOrder = Tabl(0);
      TKumul = Tabl(0);

      // Walks the open line query with each row exposed as t, the array A01 reads; TOrder and
      // TKumul are both made by Tabl(0) just above.
      SqlSorti("t",TOrder,TKumul);

       // After the line rows, m02 prints the signature area: names in the second and fifth of the
       // seven values, dotted lines beneath, then the labels. Those positions fall on the two m02
       // columns that Init defines as centered (12X and the second 16X).
       LineMove(4,"m02");

      // TZam[14] is os_potwierdzajaca and TZam[15] is os_przyjmujaca from the header query.
      DruP("m02","",TZam[14],"","",TZam[15],"","");
       DruP("m02","","......................................",
                            "","","......................................","","");
       DruP("m02","","Osoba potwierdzająca",
                            "","","Osoba przyjmująca","","");
      // 4 matches the zero-based position of the quantity column in p01 and p02, the fifth column,
      // which carries the numeric picture in Init.
      FormatDot("p01",4,-2);
      FormatDot("p02",4,-2);
    }
    /// <summary>
    /// Called with t holding one row of the line query; prints six of its columns and adds to the
    /// running totals.
    /// </summary>
    public void A01()
    {//pozycje

      // t[2] may carry a newline plus the catalog number, so the name cell can span two lines;
      // t[8] is the remarks column that lands under Uwagi, and t[5] to t[7] are not printed.
      DruY("p01",t[0],t[1],t[2],t[3],t[4],
                             t[8]);
      // t[4] is the quantity in whichever unit the line uses, so rows of 2 and 3.5 give ilosc 5.5
      // even when their units differ.
      ilosc    +=   t[4];
      // t[6] is the query's constant 0 as wartosc, so this total stays at 0 for every row.
      wartosc  +=   t[6];
    }
    /// <summary>
    /// Defines the row styles. Each Rtf call adds one column to the named style in call order, with
    /// a width spec or numeric picture, a font, an alignment, a flag and three colors; the printing
    /// calls fill those columns in the same order. FormatRow, TopBorder and BottomBorder then set
    /// spacing, fonts and borders per style.
    /// </summary>
    public override void Init()
    {
      // v01 has a single centered column and carries the two title lines printed in A91.
      Rtf("v01","21X",  Algor.Fonts.Tahoma10Bold,  Algor.Alignment.TopCenter,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n00","11X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right ,false, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("n00","50X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("n00","24X",  Algor.Fonts.Verdana9,      Algor.Alignment.Center, true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("n01","11X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right ,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n01","55X",  Algor.Fonts.Verdana9Bold,   Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n01","24X",  Algor.Fonts.Verdana9Bold,    Algor.Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n02","11X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right, false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n02","55X",  Algor.Fonts.Verdana9Bold,   Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n02","24X",  Algor.Fonts.Verdana9Bold,    Algor.Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n03","11X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false , System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n03","55X",  Algor.Fonts.Verdana9Bold,   Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n03","24X",  Algor.Fonts.Verdana9Bold,    Algor.Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n04","11X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right ,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n04","55X",  Algor.Fonts.Verdana9Bold,   Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n04","24X",  Algor.Fonts.Verdana8,      Algor.Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n05","11X",  Algor.Fonts.Verdana9Bold,   Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n05","55X",  Algor.Fonts.Verdana9Bold,   Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n05","24X",  Algor.Fonts.Verdana9Bold,    Algor.Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n06","11X",  Algor.Fonts.Verdana9Bold,   Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n06","55X",  Algor.Fonts.Verdana9Bold,   Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n06","24X",  Algor.Fonts.Verdana9Bold,    Algor.Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n07","11X",  Algor.Fonts.Verdana4Bold,  Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n07","55X",  Algor.Fonts.Verdana4Bold,  Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("n07","24X",  Algor.Fonts.Verdana4Bold,  Algor.Alignment.Center, true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m00","12X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("m00","12X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("m00","13X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("m00","20X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("m00","16X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("m00","14X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("m01","15X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m01","12X",  Algor.Fonts.Verdana9Bold,  Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m01","16X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m01","14X",  Algor.Fonts.Verdana9Bold,  Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m01","16X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m01","14X",  Algor.Fonts.Verdana9Bold,  Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m02","15X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m02","12X",  Algor.Fonts.Verdana9,      Algor.Alignment.Center,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m02","16X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m02","14X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m02","16X",  Algor.Fonts.Verdana9,      Algor.Alignment.Center,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("m02","15X",  Algor.Fonts.Verdana9,      Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      // p21 and p22 use the same six column specs, so the heading row and the empty row under it
      // line up.
      Rtf("p21","4X",  Algor.Fonts.Arial9,  Algor.Alignment.Center ,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p21","13X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p21","41X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p21","5X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p21","10X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p21","22X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p22","4X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p22","13X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p22","41X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p22","5X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p22","10X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p22","22X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p00","3X",  Algor.Fonts.Arial9,  Algor.Alignment.Left,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("p00","11X",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true , System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("p00","38X",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("p00","4X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("p00","8X",  Algor.Fonts.Arial9,  Algor.Alignment.None,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("p00","21X",  Algor.Fonts.Arial9,  Algor.Alignment.None,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      // p01 is the line style A01 prints with; its fifth column takes a numeric picture with up to
      // four decimals instead of a width spec, and that is where the quantity t[4] goes.
      Rtf("p01","4X",  Algor.Fonts.Arial9,  Algor.Alignment.Left,true , System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","13Z",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true , System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","41Y",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","5X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","###### ##0.####",  Algor.Fonts.Arial9,  Algor.Alignment.Left,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p01","23Y",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","4X",  Algor.Fonts.Arial9,  Algor.Alignment.Left,false , System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","13X",  Algor.Fonts.Arial9,  Algor.Alignment.Right,false , System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","41X",  Algor.Fonts.Arial9,  Algor.Alignment.Right,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","5X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,false, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","###### ##0.####",  Algor.Fonts.Arial9,  Algor.Alignment.Left,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("p02","21X",  Algor.Fonts.Arial9Bold,  Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("P00","3X",  Algor.Fonts.Arial9,  Algor.Alignment.Left,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("P00","11X",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("P00","38X",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("P00","4X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("P00","8X",  Algor.Fonts.Arial9,  Algor.Alignment.None,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("P00","21X",  Algor.Fonts.Arial9,  Algor.Alignment.None,true, System.Drawing.KnownColor.Red,System.Drawing.KnownColor.Red,System.Drawing.KnownColor.White);
      Rtf("P01","4X",  Algor.Fonts.Arial9,  Algor.Alignment.Left,true , System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("P01","13Z",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true , System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("P01","41Y",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("P01","5X",  Algor.Fonts.Arial9,  Algor.Alignment.Center,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("P01","###### ##0.####",  Algor.Fonts.Arial9,  Algor.Alignment.Left,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rtf("P01","18Y",  Algor.Fonts.Arial9,  Algor.Alignment.Right,true, System.Drawing.KnownColor.Black,System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
      Rozmiar(0,0);
      SeparatorBeforeFirstColumn("v01",false);
      FormatRow("v01",1,0,76,0,2,Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
      FormatRow("n01",2,0,0,2,2,Algor.Fonts.CourierNew11,System.Drawing.KnownColor.Black);
      FormatRow("n02",1,0,0,0,2,Algor.Fonts.CourierNew11,System.Drawing.KnownColor.Black);
      // n03 is the style A91 moves to with LineMove(1, ...) just before the column headings.
      FormatRow("n03",0,0,0,0,2,Algor.Fonts.CourierNew11,System.Drawing.KnownColor.Black);
      FormatRow("n04",0,0,0,0,0,Algor.Fonts.CourierNew11,System.Drawing.KnownColor.Black);
      FormatRow("n05",2,0,0,2,0,Algor.Fonts.CourierNew11,System.Drawing.KnownColor.Black);
      FormatRow("n06",0,0,0,0,0,Algor.Fonts.CourierNew11,System.Drawing.KnownColor.Black);
      FormatRow("n07",0,0,0,0,0,Algor.Fonts.CourierNew11,System.Drawing.KnownColor.Black);
      TopBorder("n01",0,3,1,2,System.Drawing.KnownColor.Black);
      BottomBorder("n01",0,3,1,2,0,System.Drawing.KnownColor.Black);
      TopBorder("n02",0,3,1,2,System.Drawing.KnownColor.Black);
      BottomBorder("n02",0,3,1,2,0,System.Drawing.KnownColor.Black);
      TopBorder("n03",0,3,1,2,System.Drawing.KnownColor.Black);
      BottomBorder("n03",0,3,1,2,0,System.Drawing.KnownColor.Black);
      TopBorder("n05",0,3,1,2,System.Drawing.KnownColor.Black);
      SeparatorBeforeFirstColumn("m01",false);
      SeparatorBeforeFirstColumn("m02",false);
      FormatRow("m01",0,0,0,2,0,Algor.Fonts.CourierNew11,System.Drawing.KnownColor.Black);
      TopBorder("m01",0,0,1,2,System.Drawing.KnownColor.Black);
      // m02 is the style of the signature block A00 prints after the line rows.
      FormatRow("m02",0,0,0,2,0,Algor.Fonts.CourierNew11,System.Drawing.KnownColor.Black);
      TopBorder("m02",0,0,1,2,System.Drawing.KnownColor.Black);
      SeparatorBeforeFirstColumn("p02",false);
      // The p01 and p02 FormatRow calls differ only in the first value (1 against 4), and their
      // BottomBorder calls only in the first value (0 against 5).
      FormatRow("p01",1,0,0,4,4,Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
      FormatRow("p02",4,0,0,4,4,Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
      FormatRow("p21",2,0,0,2,2,Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
      FormatRow("p22",1,0,0,2,2,Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
      TopBorder("p01",0,6,0,4,System.Drawing.KnownColor.Black);
      BottomBorder("p01",0,6,1,4,0,System.Drawing.KnownColor.Black);
      TopBorder("p02",0,6,0,4,System.Drawing.KnownColor.Black);
      BottomBorder("p02",5,6,1,4,0,System.Drawing.KnownColor.Black);
      TopBorder("p21",0,6,3,2,System.Drawing.KnownColor.Black);
      BottomBorder("p21",0,6,3,2,0,System.Drawing.KnownColor.Black);
      TopBorder("p22",0,6,3,2,System.Drawing.KnownColor.Black);
      BottomBorder("p22",0,6,3,2,0,System.Drawing.KnownColor.Black);
      FormatRow("P01",0,0,0,4,4,Algor.Fonts.CourierNew12,System.Drawing.KnownColor.Black);
      TopBorder("P01",0,0,0,4,System.Drawing.KnownColor.Black);
      BottomBorder("P01",0,0,1,4,0,System.Drawing.KnownColor.Black);
    }
  }
}
