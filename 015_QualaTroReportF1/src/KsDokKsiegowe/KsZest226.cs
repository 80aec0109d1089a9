/*
 * Lists postings on accounts starting with 226 whose term date falls after a chosen year and
 * month, while the posting itself belongs to that period or earlier. A00 drives the run: A90 loads
 * company header data, A80 opens the main query, and A91 prints the title and column headings. The
 * result set is then sorted as t1, and A01 prints one row of it. Init defines the six-cell row
 * styles, so every DruP call here passes six values in the same column order as the query. A99
 * describes a selection field on the account together with a year-month combo.
 */
namespace QualaTro.Report.F1.KsDokKsiegowe
{
  using QualaTro.Algor;
  using System;
  using System.Drawing;

    public class KsZest226 : ReportBase
  {
    /// <summary>
    /// Reads one row of company data into TFirma. The date d is sent as a query parameter and
    /// formatted into the place-and-date text column as dd.mm.yyyy.
    /// </summary>
    public void A90()
    {
      d = Data();
      SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text || ', dn. '::text||to_char(:d::timestamp, 'dd.mm.yyyy r.'::text), idoddz FROM iksys.v_firma ", 0);
      SqlAddParameter("d", d);
      SqlOpenQuery();
      // ReadSelect is cast to object[], so the query must return a row.
      TFirma = (object[])ReadSelect();
    }

    /// <summary>
    /// The first branch groups by account, term date and document period. The union branch adds one
    /// 'Razem' total row built on the same filter. Only documents with status 3, dimensions
    /// matching '.PL' and term dates after 2019-12-31 are counted.
    /// </summary>
    public void A80()  // Wyliczenie obrotów i sald konta
    {
      // Operation codes 1 and 3 add and subtract on the Wn side, and 2 and 4 do the same on the Ma
      // side. For example, opera 1 of 100 plus opera 3 of 30 gives wn226 = 70. The 'Razem' row has
      // null rok, mc and term_p, and PostgreSQL sorts nulls last in ascending order, so the total
      // prints at the end.
      s1 = @"

select  d.konto, dw.rok, dw.mc, d.term_p, sum(case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end) as wn226,
                                           sum(case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end) as ma226
from ks_dekret d
join ks_velsavik dw on dw.id=d.id_ks_velsavik
join sl_sd sd on sd.id=d.id_sl_sd and sd.sd~'.PL'
where dw.status=3 and d.konto~'^226' and d.term_p>'2019-12-31'::date 
              and ( extract(year from d.term_p)::int, extract(month from d.term_p)::int)>(:par1,:par2) and (d.rok,d.mc)<=(:par1,:par2)

group by d.konto, d.term_p, dw.rok, dw.mc

union all

select  'Razem', null, null, null, sum(case when d.opera=1 then d.kwota when d.opera=3 then -d.kwota else 0.0 end) as wn226,
                                          sum(case when d.opera=2 then d.kwota when d.opera=4 then -d.kwota else 0.0 end) as ma226
from ks_dekret d
join ks_velsavik dw on dw.id=d.id_ks_velsavik
join sl_sd sd on sd.id=d.id_sl_sd and sd.sd~'.PL'
where dw.status=3 and d.konto~'^226' and d.term_p>'2019-12-31'::date 
             and ( extract(year from d.term_p)::int, extract(month from d.term_p)::int)>(:par1,:par2) and (d.rok,d.mc)<=(:par1,:par2)

order by rok, mc, term_p, konto;

                ";
      // The parameters are spliced in as text rather than bound, and Convert.ToInt32 limits them
      // to integers. With roka=2024 and mca=3, term dates from April 2024 onward qualify, for
      // postings in periods up to March 2024. Replacing ":par1" does not touch ":par2", so the
      // order of the two calls is harmless.
      s1 = s1.Replace(":par1", Convert.ToInt32(roka).ToString()).Replace(":par2", Convert.ToInt32(mca).ToString());
      SqlSetCommand(s1);
      SqlOpenQuery();
    }

    /// <summary>
    /// Sets the title and the period label from mcKala and rokKala, runs the shared NAGLOWEK0
    /// header, then prints the heading row p21 and a blank p23 row beneath it.
    /// </summary>
    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Zestawienie konta 226";
      raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
      raport_nazwa_rm2 = "";
      raport_selekcja = true;
      RunAlgor("NAGLOWEK0");
      // The six titles follow the query's column order: konto, rok, mc, term_p, wn226, ma226.
      DruP(new string[] {"p21", "Konto", "Rok",  "Mc", "Data",  "Kwota Wn",  "Kwota Ma"});
      DruP(new string[] {"p23", "       ", "    ",  "  ", "     ",   "     ",  ""});
    }

    /// <summary>
    /// A90 must run before the header, because the header may use TFirma. A80 must open the query
    /// before SqlSorti reads it into t1.
    /// </summary>
    public void A00()
    {
      RunAlgor(raportShort, 90);
      RunAlgor(raportShort, 80);
      // selekcja is true only while the header is built and is reset right after.
      selekcja = true;
      Header(raportShort, 91);
      selekcja = false;
      // Column 0, the account, is passed both as the order list and as the cumulation list for
      // SqlSorti on t1.
      TOrder = Tabl(new object[] { 0 });
      TKumul = Tabl(new object[] { 0 });
      SqlSorti("t1", TOrder, TKumul, 1);
    }

    public void A01()
    {
      // t1 indexes 0 to 5 map one-to-one onto the SELECT columns and onto the six p01 cell formats
      // in Init.
      DruP("p01", t1[0], t1[1], t1[2], t1[3], t1[4], t1[5]);
    }

    /// <summary>
    /// Fills the field-description members in turn and then calls ComboRokMc(true). Each assignment
    /// must come before that call, so that ComboRokMc sees the complete set for variable "kon" on
    /// aa.konto.
    /// </summary>
    public void A99()
    {
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      varName = "kon";
      fieldName = "aa.konto";
      parName = "kkk";
      maxLength = 100;
      numLength = 10;
      dotLength = 0;
      foreColor = "0;0;0";
      backColor1 = "230;232;222";
      backColor2 = "237;235;224";
      gradientStyle = 0;
      oper = "";
      equal = "";
      lessThen = "";
      greaterThen = "";
      ComboRokMc(true);
    }

    /// <summary>
    /// Each Rtf call appends one cell format to a row style. Each style has six cells in the same
    /// width order, 14X, 6X, 5X, 15X, 20X and 20X, which matches the six values passed to DruP.
    /// </summary>
    public override void Init()
    {
      Rtf("p00",  @"14X",     Fonts.Arial8,        Alignment.MIDDLE_LEFT,  false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",  @"6X",      Fonts.Arial8,        Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",  @"5X",      Fonts.Arial8,        Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",  @"15X",     Fonts.Arial8,        Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",  @"20X",     Fonts.Arial8,        Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p00",  @"20X",     Fonts.Arial8,        Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p21",  @"14X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",  @"6X",      Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",  @"5X",      Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",  @"15X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",  @"20X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p21",  @"20X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,true,  KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p22",  @"14X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",  @"6X",      Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",  @"5X",      Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",  @"15X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",  @"20X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p22",  @"20X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,true,  KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p23",  @"14X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p23",  @"6X",      Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p23",  @"5X",      Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p23",  @"15X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p23",  @"20X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p23",  @"20X",     Fonts.Arial8,        Alignment.MIDDLE_CENTER,true,  KnownColor.Black, KnownColor.Black, KnownColor.White);

      Rtf("p01",  @"14X",     Fonts.Arial8,        Alignment.MIDDLE_LEFT,  false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  @"6X",      Fonts.Arial8,        Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  @"5X",      Fonts.Arial8,        Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      // The term date prints as year.month.day.
      Rtf("p01",  @"Ayyyy.MM.dd",      Fonts.Arial8,        Alignment.MIDDLE_CENTER,   true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
      // In these three-section numeric formats the third section applies to zero, so a zero amount
      // prints as a blank cell.
      Rtf("p01",  @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,        Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
      Rtf("p01",  @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8,        Alignment.MIDDLE_RIGHT, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);

      // These page settings come after the cell definitions and before the per-row formatting and
      // borders that refer to the styles.
      MarginesInit(1, 5, 5, 2);
      Orientacja(false);
      Skala(100, 95);
      FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p22", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p23", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p01", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
      FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
      
      // Each border call covers cells 0 to 6 of its style. The header, blank and p02 rows use
      // weight 2, and the heading and data rows use weight 1.
      TopBorder("p21", 0, 6, 1, 2, KnownColor.Black);   // górne obramowanie nagłówka
      BottomBorder("p21", 0, 6, 1, 2, 0, KnownColor.Black);
      
      TopBorder("p22", 0, 6, 1, 1, KnownColor.Black);
      BottomBorder("p22", 0, 6, 1, 1, 0, KnownColor.Black);
      
      TopBorder("p23", 0, 6, 1, 2, KnownColor.Black);
      BottomBorder("p23", 0, 6, 1, 2, 0, KnownColor.Black);
      
      TopBorder("p01", 0, 6, 1, 1, KnownColor.Black);
      BottomBorder("p01", 0, 6, 1, 1, 0, KnownColor.Black);      
      
      TopBorder("p02", 0, 6, 1, 2, KnownColor.Black);   
      BottomBorder("p02", 0, 6, 1, 2, 0, KnownColor.Black);      
    }

  }
}
