/*
 * Builds a printed chart-of-accounts listing for one account plan. It reads the plan's year and
 * ksiegi value, joins the selected account codes into one string, and feeds both to konto_plan_sel
 * to get one row per account or analytic position. A00 drives the run: it opens that query through
 * A90, hands 91 and 92 to Header and Footer, and loads the rows into t with SqlSorti. A01 formats
 * one row of t as a bold p04 line when poz_anal is 0 and as a plain p03 line otherwise, and A02
 * prints a legend. The fields R, KK and t are shared across these methods, and Init declares every
 * row style they name.
 */
using System.Linq;
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
  public class BKA01DRU1 : ReportBase
  {
    /// <summary>
    /// Runs three queries in sequence, each feeding values into the next, and leaves the last one
    /// open.
    /// </summary>
    public void A90()
    {
      // The :KA01.id placeholder limits this to one ks_plan_kont row. R[0] and R[1] read rok and
      // ksiegi by position, so the column order here must not change.
      SqlSetCommand( " SELECT rok,ksiegi FROM ks_plan_kont WHERE id=:KA01.id " );
      SqlOpenQuery();
      R = ReadSelect();
      // kreska_concat folds the konto values of every row behind the :select placeholder into a
      // single value. That value is read back as KK[0].
      SqlSetCommand( " SELECT kreska_concat(xxx.konto) FROM :select " );
      SqlOpenQuery();
      KK = ReadSelect();
      // The inner query spreads kods over k_0 to k_7, filling only the column whose number equals
      // poz_anal, and its ORDER BY sorts on them. The outer query rebuilds these columns from
      // kods, so the inner ones only affect sorting. For positions 1 to 7 the outer query swaps an
      // empty or null kods for ilosc copies of x. Example: poz_anal 2, kods '' and ilosc 3 give
      // k_2 = 'xxx', and every other k_ column is ''. The x(...) column list types the function's
      // record output.
      s20 = @"
            select konto,poz_anal,analityka,
            	case when poz_anal=0  then kods else '' end as  k_0,
            	case when poz_anal=1  and coalesce(kods,'')<>'' then kods when poz_anal=1  and coalesce(kods,'')='' then lpad('',ilosc,'x') else '' end as  k_1,
            	case when poz_anal=2  and coalesce(kods,'')<>'' then kods when poz_anal=2  and coalesce(kods,'')='' then lpad('',ilosc,'x') else '' end as  k_2,
            	case when poz_anal=3  and coalesce(kods,'')<>'' then kods when poz_anal=3  and coalesce(kods,'')='' then lpad('',ilosc,'x') else '' end as  k_3,
            	case when poz_anal=4  and coalesce(kods,'')<>'' then kods when poz_anal=4  and coalesce(kods,'')='' then lpad('',ilosc,'x') else '' end as  k_4,
            	case when poz_anal=5  and coalesce(kods,'')<>'' then kods when poz_anal=5  and coalesce(kods,'')='' then lpad('',ilosc,'x') else '' end as  k_5,
            	case when poz_anal=6  and coalesce(kods,'')<>'' then kods when poz_anal=6  and coalesce(kods,'')='' then lpad('',ilosc,'x') else '' end as  k_6,
            	case when poz_anal=7  and coalesce(kods,'')<>'' then kods when poz_anal=7  and coalesce(kods,'')='' then lpad('',ilosc,'x') else '' end as  k_7,
                    opis, a_opis, s_nazwa, ilosc, bloka, poz_bil, wal, aktpas, nalzob, kontrprac, dl
            from (
            select  konto,poz_anal,analityka,
            	case when poz_anal=0  then kods else '' end as  k_0,
            	case when poz_anal=1  then kods else '' end as  k_1,
            	case when poz_anal=2  then kods else '' end as  k_2,
            	case when poz_anal=3  then kods else '' end as  k_3,
            	case when poz_anal=4  then kods else '' end as  k_4,
            	case when poz_anal=5  then kods else '' end as  k_5,
            	case when poz_anal=6  then kods else '' end as  k_6,
            	case when poz_anal=7  then kods else '' end as  k_7,
                    opis, a_opis, s_nazwa, ilosc, bloka, poz_bil, wal, aktpas, nalzob, kontrprac, dl,kods
            from modulf1.konto_plan_sel(:konto::text, :roczek::smallint, :ksi::smallint)
                 x(konto character varying, poz_anal integer, analityka text, kods character varying, opis character varying, a_opis text, s_nazwa text, ilosc integer, bloka text, my_id bigint, poz_bil text, wal text, aktpas text, nalzob text, kontrprac text, dl integer  )
            order by konto,poz_anal,analityka,k_0,k_1,k_2,k_3,k_4,k_5,k_6,k_7
            ) d
             ";
      // The outer select list fixes the indexes A01 reads from t. konto is 0, poz_anal 1 and k_0
      // to k_7 are 3 to 10. opis is 11, and poz_bil, wal, aktpas, nalzob, kontrprac and dl are 16
      // to 21.
      SqlSetCommand( s20 );
      // Parameter names must match :roczek, :ksi and :konto in s20. The SQL casts them to
      // smallint, smallint and text.
      SqlAddParameter( "roczek", ( R[0] ) );
      SqlAddParameter( "ksi", ( R[1] ) );
      SqlAddParameter( "konto", ( KK[0] ) );
      // The result stays open. In A00 it is the last query opened before SqlSorti.
      SqlOpenQuery();
    }
    /// <summary>
    /// Header routine. It sets the page flags, builds the title from R[0] and runs the NAGLOWEK0
    /// algorithm, then prints the two-line column heading.
    /// </summary>
    public void A91()
    {
      raport_strona = true;
      raport_move = true;
      // R[0] is only set by A90, so A90 has to run before this title is built.
      raport_nazwa = "Plan kont roku " + R[0].ToString();
      raport_selekcja = true;
      raport_nazwa_rm1 = "";
      raport_nazwa_rm2 = "";
      RunAlgor( "NAGLOWEK0" );
      // Each heading row passes 13 texts, one for each Rtf cell declared for p01 and p02 in Init.
      // The five Analit. cells sit over the numbers 1 to 5 on the second row. They line up with
      // the k_1 to k_5 values printed by A01.
      DruP( "p01", "Konto", "Analit.", "Analit.", "Analit.", "Analit.", "Analit.", "Nazwa konta księgowego", "  Konto", "", "A/P", "N/Z", "K/P/ I", "Dł." );
      DruP( "p02", "", "1", "2", "3", "4", "5", "", "pb", "wal", "", "", "", "Konta" );
    }
    /// <summary>
    /// Footer routine. It only resets p to 1, as A02 also does.
    /// </summary>
    public void A92()
    {
      p = 1;
    }
    /// <summary>
    /// Entry point. It names the report, opens the data query and wires header and footer, then
    /// loads the rows.
    /// </summary>
    public void A00()
    {
      raport = "BKA01DRU1";
      // A90 runs first so that R and the open result exist before the header or SqlSorti use them.
      A90();
      // 91 and 92 are the numbers of the A91 and A92 routines in this class.
      Header( raport, 91 );
      Footer( raport, 92 );
      // TOrder and TKumul are both built from Tabl(0) and passed to SqlSorti. SqlSorti fills t,
      // the array A01 indexes.
      TOrder = Tabl( 0 );
      TKumul = Tabl( 0 );
      SqlSorti( "t", TOrder, TKumul );
    }
    
    /// <summary>
    /// Formats one row of t. Its indexes follow the outer select list in A90.
    /// </summary>
    public void A01()
    {
      // poz_anal 0 marks the account's own row. It prints on p04, whose code and name cells are
      // bold, with the name plus the pb, wal, A/P, N/Z, K/P/I and length values from t[16] to
      // t[21]. Any other position prints on p03 with those six cells blank. Both branches pass
      // t[3] to t[8], which is k_0 to k_5, into the Konto cell and the five Analit. cells. For
      // example, a row with poz_anal 2 shows text only under the second Analit. heading.
      if ( t[1] == 0 )
        DruY( "p04", t[3], t[4], t[5], t[6], t[7], t[8], t[11], t[16], t[17], t[18], t[19], t[20], t[21] );
      else
        DruY( "p03", t[3], t[4], t[5], t[6], t[7], t[8], t[11], "", "", "", "", "", "" );
    }
    
    /// <summary>
    /// Legend routine. It prints six n01 lines that spell out the pb, wal, A/P, N/Z and K/P/I
    /// heading abbreviations. Each line pairs a short code cell with its meaning.
    /// </summary>
    public void A02()
    {
      p = 1;
      LineMin(6,"n01");
      LineMove(1,10);
      // Each DruP call here passes two texts, one for each of the two n01 cells declared in Init.
      DruP( "n01", " LEGENDA", "" );
      DruP( "n01", " Konto pb", "pozabilansowe" );
      DruP( "n01", " Konto wal", "walutowe" );
      DruP( "n01", "A/P     ", "Aktywa / Pasywa" );
      DruP( "n01", "N/Z     ", "Należności / Zobowiązania" );
      DruP( "n01", " K/P/I   ", "Kontrahenci / Pracownicy / Inne" );
    }

    /// <summary>
    /// Declares each row style as a run of Rtf cells; the number of calls per style matches the
    /// texts passed for it. That is 13 for p01 to p04 and 2 for n01. P00 and p00, P03 and p03, and
    /// P04 and p04 are declared as separate lists that differ only in their names.
    /// </summary>
    public override void Init()
    {
      // P00 and p00 share the width pattern 5, 6, 6, 6, 8, 8, 36, 4, 3, 4, 4, 4, 4. The p01 to p04
      // styles instead use 5-wide cells around a 36-wide name cell.
      Rtf( "P00", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "6X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "6X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "6X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "8X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "8X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "36X",    Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "3X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "6X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "6X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "6X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "8X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "8X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "36X",    Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "3X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p00", "4X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // p01 is the first heading line printed by A91.
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // The 36-wide cell holds the account name. In p01 the next cell, which carries the "  Konto"
      // heading, is the only one declared centered.
      Rtf( "p01", "36Y",    Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p01", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // p02 is the second heading line, which holds the analytic numbers 1 to 5 and the pb and wal
      // labels.
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "36X",    Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p02", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // p03 takes the analytic rows from A01 in plain Arial8, with the name cell left-aligned.
      // Only its first cell passes false where the others pass true.
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "36Y",    Fonts.Arial8,     Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "36Y",    Fonts.Arial8,     Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P03", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // p04 takes the poz_anal 0 rows. Only its first cell (k_0) and its 36-wide name cell use
      // Arial8Bold.
      Rtf( "p04", "5X",     Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "36Y",    Fonts.Arial8Bold, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "p04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "36Y",    Fonts.Arial8Bold, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      Rtf( "P04", "5X",     Fonts.Arial8,     Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
      // n01 cells for the A02 legend are 11 and 29 wide, in Arial10 and dark blue.
      Rtf( "n01", "11X",    Fonts.Arial10,    Alignment.Left,  true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
      Rtf( "n01", "29X",    Fonts.Arial10,    Alignment.Left,  true,KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
      MarginesInit( 1, 5, 5, 2 );
      Skala( 1, 95 );
      // Every printed row style gets CourierNew12 and the same trailing arguments. Only the second
      // argument differs: 2 for p01, 1 for p02, p03 and p04, and 0 for P03 and P04.
      FormatRow( "p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
      FormatRow( "p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
      FormatRow( "p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
      FormatRow( "P03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
      FormatRow( "p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
      FormatRow( "P04", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
      // All six row styles get top and bottom borders with identical arguments, so heading and
      // body rows are ruled alike.
      TopBorder( "p01", 0, 13, 0, 2, KnownColor.Black );
      BottomBorder( "p01", 0, 13, 0, 2, 0, KnownColor.Black );
      TopBorder( "p02", 0, 13, 0, 2, KnownColor.Black );
      BottomBorder( "p02", 0, 13, 0, 2, 0, KnownColor.Black );
      TopBorder( "p03", 0, 13, 0, 2, KnownColor.Black );
      BottomBorder( "p03", 0, 13, 0, 2, 0, KnownColor.Black );
      TopBorder( "P03", 0, 13, 0, 2, KnownColor.Black );
      BottomBorder( "P03", 0, 13, 0, 2, 0, KnownColor.Black );
      TopBorder( "p04", 0, 13, 0, 2, KnownColor.Black );
      BottomBorder( "p04", 0, 13, 0, 2, 0, KnownColor.Black );
      TopBorder( "P04", 0, 13, 0, 2, KnownColor.Black );
      BottomBorder( "P04", 0, 13, 0, 2, 0, KnownColor.Black );
    }
  }
}
