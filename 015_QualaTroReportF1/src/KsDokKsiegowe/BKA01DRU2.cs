/*
 * Prints the chart-of-accounts listing for one plan-of-accounts record. A00 is the entry method.
 * It names the report and calls A90, which reads the record's year, ledger and account into R and
 * opens the plan query. It then passes 91 and 92 to Header and Footer and hands the result to
 * SqlSorti under the name "t". A91 prints the title and column heads from R. A01 turns a row of t
 * into a bold account line or a plain analytic line, and A02 prints a legend of the right-hand
 * column abbreviations. Init declares every row layout these methods print with; each table tag
 * has 13 cells, the same number of values A01 and the head rows supply.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public class BKA01DRU2 : ReportBase
    {
        /// <summary>
        /// Runs two queries one after the other on query slot 0. The first reads one ks_plan_kont
        /// row by id. The second lists that account's plan through modulf1.konto_plan_sel. The
        /// order of steps matters: R has to be read before the second SqlSetCommand, because its
        /// three values become the second query's parameters.
        /// </summary>
        public void A90()
        {
            // This class never binds the :KA01.id placeholder; its value is not set by any method
            // here.
            SqlSetCommand(// forceStr
" SELECT rok,ksiegi,konto from ks_plan_kont where id=:KA01.id ", 0);
            SqlOpenQuery(0, null);
            // R keeps the first row in select-list order: R[0] is rok, R[1] is ksiegi and R[2] is
            // konto. A91 reads R[0] again when it builds the report title, so R must still hold
            // this row after the method returns.
            R = ReadSelect(0);
            // The inner query takes the function's output through the column definition list
            // x(...) and copies kods into exactly one of k_0 to k_7, chosen by poz_anal. It then
            // sorts by konto, poz_anal, analityka and the k columns. If poz_anal lies outside 0 to
            // 7, every k column is ''. The outer query keeps the same column order, and A01 relies
            // on that order for its t indexes.
            s20 = // forceStr
            // forceStr
            @"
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
            ) d ";
            // The outer select replaces an empty or null code at levels 1 to 7 with ilosc letters
            // 'x'. For example, poz_anal 2 with no kods and ilosc 3 gives k_2 = 'xxx' and '' in
            // the other seven k columns. At level 0, kods passes through unchanged, so a null code
            // stays null.
            SqlSetCommand(s20);
            // Each name matches a placeholder in s20, where the value is cast to the type the
            // function takes: roczek and ksi to smallint, konto to text.
            SqlAddParameter("roczek", R[0]);
            SqlAddParameter("ksi", R[1]);
            SqlAddParameter("konto", R[2]);
            // Opens the plan query on slot 0. Nothing in this method reads its rows; A00 goes on
            // to SqlSorti once this method returns.
            SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Header method, matching the 91 that A00 passes to Header. It sets the report flags and
        /// titles the report with the year from R[0], so A90 must have run before it. It then runs
        /// NAGLOWEK0 and prints two pairs of two-line column heads.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            // The title is the fixed text followed by R[0]'s ToString, the year of the record A90
            // read.
            raport_nazwa = // forceStr
            "Plan kont roku " + R[0].ToString();
            raport_selekcja = true;
            raport_nazwa_rm1 = // forceStr
            "";
            raport_nazwa_rm2 = // forceStr
            "";

            // NAGLOWEK0 runs before any DruP call, so its output comes ahead of the column heads.
            RunAlgor(// forceStr
"NAGLOWEK0", 0);

            // The first pair heads the left seven cells: the account, five analytic levels
            // numbered 1 to 5 on the second line, and the account name. A01 fills these with k_0
            // to k_5 and opis. Levels 6 and 7 (k_6 and k_7) have no column.
            DruP(// forceStr
"p01", "Konto", "Analit.", "Analit.", "Analit.", "Analit.", "Analit.", "Nazwa konta księgowego");
            DruP(// forceStr
"p02", "", "1", "2", "3", "4", "5", "");
            // The second pair heads the right six cells. Read top to bottom they are "Konto pb",
            // "wal", "A/P", "N/Z", "K/P/ I" and "Dł. Konta", above poz_bil, wal, aktpas, nalzob,
            // kontrprac and dl. Seven values plus six give the 13 cells Init declares for p01 and
            // p02, and A02's legend spells out the first five.
            DruP(// forceStr
"p01", "  Konto", "", "A/P", "N/Z", "K/P/ I", "Dł.");
            DruP(// forceStr
"p02", "pb", "wal", "", "", "", "Konta");
        }

        /// <summary>
        /// Footer method, matching the 92 that A00 passes to Footer. Its only step is setting p to
        /// 1, which is also the first step of A02.
        /// </summary>
        public void A92()
        {
            p = 1;
        }

        /// <summary>
        /// Entry method. A90 has to run before SqlSorti, because it binds R and opens the query on
        /// slot 0. It also has to run before the header is printed, because A91 builds the title
        /// from R[0].
        /// </summary>
        public void A00()
        {
            raport = // forceStr
            "BKA01DRU2";

            A90();

            // The 91 and 92 match the names of A91 and A92 in this class, which hold the header
            // and footer output.
            Header(raport, 91);
            Footer(raport, 92);


            TOrder = Tabl(0);
            TKumul = Tabl(0);

            // The result is named "t", and A01 reads its row fields through the t array.
            SqlSorti(// forceStr
"t", TOrder, TKumul);
        }

        /// <summary>
        /// Prints one result row. The indexes follow the outer select in A90: t[1] is poz_anal,
        /// t[3] to t[8] are k_0 to k_5, and t[11] is opis. t[16] to t[21] are poz_bil, wal, aktpas,
        /// nalzob, kontrprac and dl. t[9], t[10], a_opis, s_nazwa, ilosc and bloka are not printed.
        /// Each call passes 13 values, one for each cell of p03 or p04.
        /// </summary>
        public void A01()
        {
            // poz_anal 0 marks the account line itself. It prints with p04, whose first cell and
            // name cell use Arial8Bold, and fills the six right-hand columns. Every other level,
            // including a value outside 1 to 7, prints with p03 in regular type, with empty
            // strings in those six cells. For example, poz_anal 2 with ilosc 3 and no code prints
            // 'xxx' under "Analit. 2".
            if (t[1] == 0)
            {
                DruY("p04", t[3], t[4], t[5], t[6], t[7], t[8], t[11],
                t[16], t[17], t[18], t[19], t[20], t[21]);
            }
            else
            {
                DruY("p03", t[3], t[4], t[5], t[6], t[7], t[8], t[11],
                "", "", "", "", "", "");
            }
        }

        /// <summary>
        /// Prints the legend for the right-hand column abbreviations. The 6 given to LineMin equals
        /// the number of n01 lines printed below: one title and five entries.
        /// </summary>
        public void A02()
        {
            p = 1;
            LineMin(6, "n01");
            LineMove(1, 10);
            // Each n01 line fills the two n01 cells from Init, 11 and 29 wide, with the
            // abbreviation on the left and its meaning on the right.
            DruP("n01", " LEGENDA", "");

            // The five entries follow the order of the right-hand heads in A91, except dl, which
            // has no entry.
            DruP("n01", " Konto pb", "pozabilansowe");
            DruP("n01", " Konto wal", "walutowe");
            DruP("n01", "A/P     ", "Aktywa / Pasywa");
            DruP("n01", "N/Z     ", "Należności / Zobowiązania");
            DruP("n01", " K/P/I   ", "Kontrahenci / Pracownicy / Inne");
        }

        /// <summary>
        /// Declares the cell layout of every row tag, then row formats, margins, scale and borders.
        /// The Rtf calls are grouped by tag. Each table tag gets 13 calls and n01 gets 2, matching
        /// the number of values DruY and DruP pass for those tags. Each call gives a width string,
        /// a font, an alignment, a boolean and three colors.
        /// </summary>
        public override void Init()
        {
            // P00 and p00 list 13 cells with widths 5, 6, 6, 6, 8, 8, 36, 3, 3, 4, 4, 4 and 4, all
            // centered, in regular Arial8.
            Rtf(// forceStr
"P00", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "6X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "6X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "6X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "8X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "8X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "36X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "3X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "3X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "4X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "4X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "4X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P00", "4X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "6X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "6X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "6X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "8X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "8X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "36X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "3X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "3X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "4X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "4X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "4X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p00", "4X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p01 and p02, used for the head rows, have six cells of width 5, a 36-wide name cell
            // and six more of width 5. This matches the seven plus six head values in A91.
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "36X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In p01 this eighth cell passes false in the boolean argument, where every other p01
            // cell passes true.
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p01", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "36X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p02", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 carries analytic rows from A01 in the same 5/36/5 pattern. Its first cell is the
            // only one that passes false in the boolean argument.
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In p03, P03, p04 and P04 the name cell is written 36Y with Alignment.Center_y; in
            // the head tags it is 36X with Center.
            Rtf(// forceStr
"p03", "36Y", Fonts.Arial8, Algor.Alignment.Center_y, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // P03 repeats p03 cell for cell. The FormatRow calls below give it 0 as the second
            // argument, where p03 gets 1.
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "36Y", Fonts.Arial8, Algor.Alignment.Center_y, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P03", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p04 carries account rows (poz_anal 0) from A01. Its first cell and its name cell use
            // Arial8Bold, which sets the account number and name apart from the analytic rows
            // printed with p03.
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "36Y", Fonts.Arial8Bold, Algor.Alignment.Center_y, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"p04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // P04 repeats p04 cell for cell, including the two bold cells. Its FormatRow gets 0 as
            // the second argument, where p04 gets 1.
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "36Y", Fonts.Arial8Bold, Algor.Alignment.Center_y, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"P04", "5X", Fonts.Arial8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // n01 has two cells for A02's legend, in Arial10 with DarkBlue where the table tags
            // use Black.
            Rtf(// forceStr
"n01", "11X", Fonts.Arial10, Algor.Alignment.Center_y, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
            Rtf(// forceStr
"n01", "29X", Fonts.Arial10, Algor.Alignment.Center_y, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            MarginesInit(// forceStr
1, 5, 5, 2);
            Skala(1, 95);
            // Every table tag gets a FormatRow in CourierNew12. p01 takes 2 as the second
            // argument, p02, p03 and p04 take 1, and P03 and P04 take 0. n01 gets no FormatRow
            // call.
            FormatRow(// forceStr
"p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow(// forceStr
"p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow(// forceStr
"p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow(// forceStr
"P03", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow(// forceStr
"p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow(// forceStr
"P04", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Each table tag gets top and bottom borders with identical arguments. The 13 in these
            // calls equals the number of cells each of these tags has.
            TopBorder(// forceStr
"p01", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder(// forceStr
"p01", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder(// forceStr
"p02", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder(// forceStr
"p02", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder(// forceStr
"p03", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder(// forceStr
"p03", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder(// forceStr
"P03", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder(// forceStr
"P03", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder(// forceStr
"p04", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder(// forceStr
"p04", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder(// forceStr
"P04", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder(// forceStr
"P04", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
        }

    }
}
