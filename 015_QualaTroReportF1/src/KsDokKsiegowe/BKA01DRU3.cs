/*
 * Prints a chart-of-accounts listing for one plan year, with one line per account or analytic
 * entry. A90 reads the plan's year and ledger into R, gathers the accounts into KK, and opens a
 * query that spreads each row's code over columns k_0 to k_7 by its analytic level. A00 runs A90,
 * passes the numbers 91 and 92 to Header and Footer (they match A91 and A92), and hands the rows
 * to SqlSorti under the name t. A01 prints one row with layout p04 or p03, and A02 prints a legend
 * for the abbreviations in the header. Init must define each layout and cell that these print
 * calls use.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

    namespace QualaTro.Report.F1.KsDokKsiegowe
    {


              /// <summary>
              /// Report class whose A-numbered methods and Init are all called through the
              /// ReportBase machinery; the shared fields R, KK and s20 carry the query results and
              /// SQL text between them.
              /// </summary>
              public class BKA01DRU3 : ReportBase
        {

 /// <summary>
 /// Loads the data in three chained queries; each one uses what the previous one read, so their
 /// order is fixed.
 /// </summary>
 public void A90() {
               // Two values are read from the selected plan: R[0] is rok and R[1] is ksiegi. R[0]
               // also becomes the year in the title in A91.
               SqlSetCommand(@" SELECT rok,ksiegi from ks_plan_kont where id=:KA01.id ");
               SqlOpenQuery();
               R = ReadSelect();
               // Collapses the konto column of :select into one value with kreska_concat, so KK[0]
               // holds all of the accounts as a single string for the konto parameter below.
               SqlSetCommand(@" SELECT kreska_concat(xxx.konto) from :select ");
               SqlOpenQuery();
               KK = ReadSelect();
               // The inner query puts kods into exactly one of k_0..k_7, the one equal to
               // poz_anal, and leaves the others empty. For example, poz_anal=2 with kods 'X'
               // gives k_2='X'. For levels 1 to 7, the outer query falls back to analityka when
               // kods is empty: poz_anal=2, kods '' and analityka 'abc' gives k_2='abc'. At level
               // 0 the outer query keeps k_0 as it is. The x(...) list names and types the
               // function's output columns. my_id is declared there but is not selected.
               s20 = @"
            select konto,poz_anal,analityka,
            	case when poz_anal=0  then kods else '' end as  k_0,
            	case when poz_anal=1  and coalesce(kods,'')<>'' then kods when poz_anal=1  and coalesce(kods,'')='' then analityka else '' end as  k_1,
            	case when poz_anal=2  and coalesce(kods,'')<>'' then kods when poz_anal=2  and coalesce(kods,'')='' then analityka else '' end as  k_2,
            	case when poz_anal=3  and coalesce(kods,'')<>'' then kods when poz_anal=3  and coalesce(kods,'')='' then analityka else '' end as  k_3,
            	case when poz_anal=4  and coalesce(kods,'')<>'' then kods when poz_anal=4  and coalesce(kods,'')='' then analityka else '' end as  k_4,
            	case when poz_anal=5  and coalesce(kods,'')<>'' then kods when poz_anal=5  and coalesce(kods,'')='' then analityka else '' end as  k_5,
            	case when poz_anal=6  and coalesce(kods,'')<>'' then kods when poz_anal=6  and coalesce(kods,'')='' then analityka else '' end as  k_6,
            	case when poz_anal=7  and coalesce(kods,'')<>'' then kods when poz_anal=7  and coalesce(kods,'')='' then analityka else '' end as  k_7,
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
            where analityka='=' or (coalesce(k_0,'')='' and coalesce(kods,'')='')
             ";
               // The placeholders are bound by name, so the order of the SqlAddParameter calls
               // doesn't matter. The SQL casts them itself, konto to text and roczek and ksi to
               // smallint.
               SqlSetCommand(s20);
               // R[0] (rok) becomes the year argument and R[1] (ksiegi) becomes the ledger
               // argument of konto_plan_sel.
               SqlAddParameter("roczek",               R[0]);
               SqlAddParameter("ksi",               R[1]);
               SqlAddParameter("konto",               KK[0]);
               // The query is only opened here, not read. A00 goes on to SqlSorti after this
               // method returns.
               SqlOpenQuery();
 }  
 /// <summary>
 /// Builds the page header. Its number 91 is the one A00 passes to Header.
 /// </summary>
 public void A91() {
               raport_strona=true;
               raport_move=true;
               // R[0] comes from A90. A00 calls A90 before it registers the header, so R is
               // already filled when the title is built.
               raport_nazwa="Plan kont roku " + Convert.ToString(R[0]);
               raport_selekcja=false;
               raport_nazwa_rm1="";
               raport_nazwa_rm2="";
               // Runs the shared NAGLOWEK0 algorithm before the two column-heading rows, so those
               // rows print below whatever it produces.
               RunAlgor("NAGLOWEK0");
               // Each DruP call passes 13 texts, one for each of the 13 cells that Init gives p01
               // and p02. Adding or removing a heading needs a matching Rtf cell in both layouts.
               DruP("p01", "Konto", "Analit.", "Analit.", "Analit.", "Analit.", "Analit.", "Nazwa konta księgowego"  , "  Konto"  , ""  , "A/P"  , "N/Z"  , "K/P/ I"  , "Dł."   );
 // The second heading row numbers the analytic levels 1 to 5 and puts pb, wal and Konta under
 // their first-row captions. A02's legend explains these abbreviations.
 DruP("p02", ""      , "1"      , "2"      , "3"      , "4"      , "5"      , ""                               , "pb"      , "wal", ""   , ""   , ""     , "Konta");
 } 
 /// <summary>
 /// Footer body; its number 92 is the one A00 passes to Footer.
 /// </summary>
 public void A92() {
               // Sets p to 1, the same value that A02 sets before it prints the legend.
               p=1;
 }

    /// <summary>
    /// Entry point of the report: names the report, loads the data, attaches the header and footer,
    /// then walks the rows.
    /// </summary>
    public void A00()
    {
        // This is the same name that is passed to Header and Footer below.
        raport = "BKA01DRU3";
        // A90 has to come first, because A91 reads R[0] when it builds the title.
        A90();
        Header("BKA01DRU3", 91);
        Footer("BKA01DRU3", 92);
        // TOrder and TKumul are both made by the same Tabl(0) call and are then passed with the
        // row name "t" to SqlSorti.
        TOrder = Tabl(0);
        TKumul = Tabl(0);
        SqlSorti("t",TOrder,TKumul);
    }

    /// <summary>
    /// Prints one result row. Counting the s20 select list from zero, index 1 is poz_anal, 3..8 are
    /// k_0..k_5, 11 is opis, 14 is ilosc, and 16..21 are poz_bil through dl.
    /// </summary>
    public void A01()
    {

        // The comparison is just t[1]==0. A level-0 row, such as a row with poz_anal 0, prints
        // with p04 and all of its flag columns. Any other level prints with p03: the flag cells
        // stay empty and t[14] goes in the last cell. Indices 9 and 10 (k_6, k_7) are not passed,
        // which matches the five Analit. headings.
        if (true==(t[1] == 0))
            DruY("p04",t[3],t[4],t[5],t[6],t[7],t[8],t[11],t[16],t[17],t[18],t[19],t[20],t[21]);
        else
            DruY("p03",t[3],t[4],t[5],t[6],t[7],t[8],t[11],"","","","","",t[14]);
    }

    /// <summary>
    /// Prints the legend block as six n01 lines.
    /// </summary>
    public void A02()
    {
p=1;
// The 6 matches the six DruP legend lines below, and n01 is the layout they use.
LineMin(6, "n01");
LineMove(1, 10);
// The first legend line is a caption with an empty second cell. The lines after it pair a heading
// abbreviation with its meaning.
DruP("n01", " LEGENDA", "")   ;
DruP("n01", " Konto pb", "pozabilansowe");
DruP("n01", " Konto wal", "walutowe");
DruP("n01", "A/P     ", "Aktywa / Pasywa");
DruP("n01", "N/Z     ", "Należności / Zobowiązania");
DruP("n01", " K/P/I   ", "Kontrahenci / Pracownicy / Inne");

    }

        /// <summary>
        /// Defines the cell layouts. Each Rtf call adds the next cell of the named layout, in
        /// column order. Each of P00, p00, p01, p02, p03, p04, P03 and P04 gets 13 cells, matching
        /// the 13 values that DruP and DruY pass. Inserting or dropping one call shifts every later
        /// column of that layout.
        /// </summary>
        public override void Init()
        {
// 5x
Rtf("P00", "5X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
// P00 and p00 use widths 5,6,6,6,8,8,36,4,3,4,4,4,4, which differ from the p01..P04 pattern of six
// 5X cells, one 36 cell and six 5X cells.
Rtf("P00", "6X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "6X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "6X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "8X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "8X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "36X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "3X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);

Rtf("p00", "5X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "6X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "6X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "6X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "8X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "8X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "36X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "3X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "4X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
// 5x
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center  , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "36X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
// The eighth heading cell, the "  Konto" caption above pb, is the only p01 cell that uses
// Alignment.Column with false in the flag position.
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Column                        , false , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
// 5x
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "36X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
// 5x
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center                        , false , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
// The name cell is the only one declared as 36Y and left-aligned. Every other cell is a centred X
// width, so the heading captions sit over the centred data.
Rtf("p03", "36Y"   , Fonts.Arial8        , Alignment.Left          , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
// 5x
Rtf("p04", "5X"   , Fonts.Arial8Bold        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "36Y"   , Fonts.Arial8Bold        , Alignment.Left          , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);

// P03 and P04 repeat the cells of p03 and p04. Below they differ only in the first FormatRow
// argument, which is 0 for them and 1 for the lowercase layouts.
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center                        , false , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "36Y"   , Fonts.Arial8        , Alignment.Left          , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P03", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);

Rtf("P04", "5X"   , Fonts.Arial8Bold        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "36Y"   , Fonts.Arial8Bold        , Alignment.Left          , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("P04", "5X"   , Fonts.Arial8        , Alignment.Center     , true  , KnownColor.Black, KnownColor.Black, KnownColor.White);

// n01 has two left-aligned dark-blue Arial10 cells, 11 and 29 wide, for the abbreviation and its
// meaning in the A02 legend.
Rtf("n01",  "11X",     Fonts.Arial10, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White)   ;
Rtf("n01",  "29X",     Fonts.Arial10, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White)   ;

            MarginesInit(1, 5, 5, 2);
            Skala(1, 95);

            // p01's first FormatRow argument is 2 where the other p rows have 1, so the heading
            // row is set up differently from the data rows.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P04", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // All six p/P layouts get the same top and bottom border call with range 0 to 13, so
            // heading and data rows have matching rules.
            TopBorder("p01", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 13, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 13, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 13, 0, 2, 0, KnownColor.Black);
            TopBorder("P03", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("P03", 0, 13, 0, 2, 0, KnownColor.Black);
            TopBorder("p04", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 13, 0, 2, 0, KnownColor.Black);
            TopBorder("P04", 0, 13, 0, 2, KnownColor.Black);
            BottomBorder("P04", 0, 13, 0, 2, 0, KnownColor.Black);

        }

            }
        }
