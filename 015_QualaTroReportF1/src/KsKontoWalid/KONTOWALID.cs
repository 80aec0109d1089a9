/*
 * Builds a control report of one month's ledger entries whose account the database function
 * validate_konto rejects, or whose account is marked as a currency account in the chart of
 * accounts while the entry has no currency link. A00 drives the run: it opens the query through
 * A90, prints titles and headings through A91, then walks the rows with SqlSorti. A01 prints one
 * row and counts it in licznik, and A00 reads that count afterwards. A99 declares the selection
 * fields whose condition reaches A90 as WarSelekt. Init defines the eleven-column row styles that
 * DruP and DruT fill.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsKontoWalid
{
    /// <summary> Raport " KONTOWALID " </summary>
    public class KONTOWALID : ReportBase
    {
        /// <summary>
        /// Opens the report query for the year and month in roka and mca, narrowed by the user's
        /// selection when one is set.
        /// </summary>
        public void A90()
        {
            // Each distinct (rok, ksiegi, konto) of the month is validated once, then joined back
            // to every entry of that account in the month. The plan row is the longest matching
            // prefix: for konto 201-05 with plan accounts 20 and 201, the length-descending order
            // picks 201, and its walutowe flag applies. With no matching plan row, walutowe is
            // null, so the account is kept only if validate_konto returns text, and waluta_ok is
            // true. kods, nr_rap and pozrap come from the bank report, else the cash report, else
            // '' or 0.
            s2 = @" select *
                    from (
                    select coalesce(sb.kods,sk.kods,'') as kods,coalesce(bd.nr_rap,kd.nr_rap,0) as nr_rap,coalesce(bd.pozrap,kd.pozrap,0) as pozrap,
                           sd.sd,d.ndowo,d.lporz,d.nr_dowodu,d.d_dowodu,d.konto,
                           case when walutowe then d.id_ks_waluta is not null else true end as waluta_ok,
                           info_blad
                    from ( select d.konto,modulf1.validate_konto(d.konto, d.rok, d.ksiegi) as info_blad,walutowe
                           from ( select rok,ksiegi,konto
                                  from ks_dekret d
                                  where d.rok=:_rok::smallint and d.mc=:_mc::smallint
                                  group by rok,ksiegi,konto
                                ) d
                           left join ks_plan_kont p on p.id=( select p2.id from ks_plan_kont p2 where p2.rok=d.rok and d.konto ~ ('^'||p2.konto) order by length(p2.konto) desc limit 1 )
                           where modulf1.validate_konto(d.konto, d.rok, d.ksiegi)<>'' or walutowe
                          ) s
                     left join ks_dekret    d on d.konto=s.konto and d.rok=:_rok::smallint and d.mc=:_mc::smallint
                     left join sl_sd       sd on sd.id = d.id_sl_sd
                     left join ks_bank_poz bp on bp.id = d.id_ks_bank_poz
                     left join ks_bank     bd on bd.id = bp.id_ks_bank
                     left join sl_bank     sb on sb.id = bd.id_sl_bank
                     left join ks_kasa_poz kp on kp.id = d.id_ks_kasa_poz
                     left join ks_kasa     kd on kd.id = kp.id_ks_kasa
                     left join sl_kasa     sk on sk.id = kd.id_sl_kasa
                     where (case when walutowe then d.id_ks_waluta is null else false end or info_blad<>'')
                     ) x
                     WHERE TRUE
                     order by kods,nr_rap,pozrap,sd,ndowo,lporz
                  ";
            // The outer uppercase WHERE TRUE becomes WHERE condition AND TRUE, so the selection
            // applies to the wrapped result's aliases such as kods and sd, the names declared in
            // A99.
            if (WarSelekt != "")
                s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND ");
            // Both parameters must be added after SqlSetCommand and before the query is opened,
            // because the SQL refers to them as :_rok and :_mc.
            SqlSetCommand(s2);
            // The SQL casts both values to smallint to match the column types.
            SqlAddParameter("_rok", roka);
            SqlAddParameter("_mc", mca);
            this.SqlOpenQuery(0, null);
        }
        /// <summary>
        /// Sets the report title, its month subtitle and the two heading rows p21 and p22.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Raport kontrolny błędnych kont";
            raport_selekcja = true;
            // The subtitle uses mcKala and rokKala, while the query is filtered by mca and roka.
            raport_nazwa_rm1 = "m-c " + MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            // The eleven headings line up with the eleven p21 styles in Init and the query's
            // column order, ending with the currency flag and the error text.
            DruP("p21", "Sym.", "Nr", "Poz.", "Sym.", "Numer", "Lp", "Nr", "Data", "Konto", "$", "Opis błędu");
            DruP("p22", "", "raportu", "", "    ", "dowodu", "", "dowodu", "dowodu", "", "", "");
        }
        /// <summary>
        /// The order matters: the query must be open before rows are walked, and the header must be
        /// printed before the first data row.
        /// </summary>
        public void A00()
        {
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            // licznik must be reset here because only A01 raises it, so a zero after SqlSorti
            // means no row was printed.
            licznik = 0;
            TKumul = Tabl(0);
            // Columns 0 to 5 are the symbol, report number, position, document symbol, document
            // number and line number, matching the SQL order by.
            TOrder = Tabl(0, 1, 2, 3, 4, 5);
            SqlSorti("t1", TOrder, TKumul);
            // An empty result prints a blank row, then the all-correct message, in place of any
            // table rows.
            if (licznik == 0)
            {
                DruP("p01", "", "", "", "", "", "", "", "", "", "", "");
                DruP("p01", "", "", "", "", "", "", "", "", "", "Konta  są  poprawne");
            }
        }
        /// <summary>
        /// Prints the current row t1 with the p01 style and counts it for the empty-result check in
        /// A00.
        /// </summary>
        public void A01()
        {
            licznik += 1;
            DruT("p01", t1);
        }
        /// <summary>
        /// Builds the selection form: two text filters on the outer aliases kods and sd, plus the
        /// year and month combo boxes.
        /// </summary>
        public void A99()
        {
            // These shared fields are reset before each WARS call reads them, so values set by an
            // earlier report do not carry over.
            choiceList = ""; dropDownStyle = 0; maskEdit = "";
            widocznosc = 3; varName = "kon"; fieldName = "aa.konto"; parName = "kkk"; maxLength = 100; numLength = 10; dotLength = 0; foreColor = "0;0;0";
            backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0; oper = ""; equal = ""; lessThen = ""; greaterThen = "";
            // The field name kods must stay equal to the query alias, because the resulting
            // condition is inserted into the outer WHERE of A90.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kods",
                  "kods", "kods", 1, "Symbol raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sd",
                  "sd", "sd", 1, "Symbol dowodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            ComboRokMc(true);
        }
        /// <summary>
        /// Each Rtf call adds one column style to the named row, in call order. p21, p22 and p01
        /// each get eleven styles, matching the eleven query columns and headings.
        /// </summary>
        public override void Init()
        {
Rtf("p00",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White); //1
Rtf("p00",    "3X", Fonts.Arial8, Alignment.MiddleLeft,   true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",    "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",    "4X", Fonts.Arial8, Alignment.MiddleLeft,   true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",   "10X", Fonts.Arial8, Alignment.MiddleLeft,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",   "10X", Fonts.Arial8, Alignment.MiddleLeft,   true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",   "12X", Fonts.Arial8, Alignment.MiddleLeft,   true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",    "2X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",   "42X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White); //2
Rtf("p21",    "3X", Fonts.Arial8, Alignment.MiddleLeft,   true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",    "4X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",   "10X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",   "10X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",   "12X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",    "2X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",   "37X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",    "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //3
Rtf("p22",    "3X", Fonts.Arial8, Alignment.MiddleLeft,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",    "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",    "4X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",   "10X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",   "10X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",   "12X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",    "2X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",   "37X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
// The data row styles follow the query's column order: kods, nr_rap, pozrap, sd, ndowo, lporz,
// nr_dowodu, d_dowodu, konto, waluta_ok, info_blad.
Rtf("p01",    "3X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //4
Rtf("p01", "#####", Fonts.Arial8, Alignment.MiddleRight,  true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",  "####", Fonts.Arial8, Alignment.MiddleRight,  true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",    "3X", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01","######", Fonts.Arial8, Alignment.MiddleRight,  true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "#####", Fonts.Arial8, Alignment.MiddleRight,  true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",   "15Z", Fonts.Arial8, Alignment.MiddleLeft,   false, KnownColor.Black, KnownColor.Black, KnownColor.White);
// d_dowodu is printed as year.month.day.
Rtf("p01","Ayyyy.MM.dd", Fonts.Arial8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",   "12X", Fonts.Arial8, Alignment.MiddleLeft,   true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",    "LX", Fonts.Arial8, Alignment.MiddleCenter, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",   "35X", Fonts.Arial8, Alignment.MiddleLeft,   true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
// Margins, scale and borders are set after all column styles are defined.
MarginesInit(3,5,5,2);Skala(100,100);
FormatRow("p21", 2, 0, 3,3,0, Fonts.CourierNew12, KnownColor.Black);
FormatRow("p22", 1, 0, 3,0,3, Fonts.CourierNew12, KnownColor.Black);
FormatRow("p01", 1, 0, 3,3,3, Fonts.CourierNew12, KnownColor.Black);
// The borders span columns 0 to 11, framing the heading block and each data row across all eleven
// columns.
TopBorder("p21", 0, 11, 2, 3, KnownColor.Black);
BottomBorder("p22", 0, 11, 2, 3, 0, KnownColor.Black);
TopBorder("p01", 0, 11, 0, 3, KnownColor.Black);
BottomBorder("p01", 0, 11, 1, 3, 15, KnownColor.Black);
        }
	}
}
