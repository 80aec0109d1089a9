/*
 * Builds a printed listing that pairs purchase invoice positions with their linked warehouse
 * documents, showing the invoice net value, the warehouse document value and the difference, with
 * grand totals at the end. A90 builds and opens the SQL query, narrowed by the user's selection
 * condition when one is set. A91 sets the title and prints two header rows. A01 prints one result
 * row and adds its three amounts to running totals. A00 drives the run: it calls the steps
 * numbered 90 and 91, zeroes the totals, sorts and prints the rows, then prints the totals row.
 * A99 declares the selection fields, and Init declares the column layout of every row type; the 17
 * query columns, header labels, p01 detail layout and p02 totals row must stay in the same order,
 * because rows are printed and summed by position.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZestawienia
{
    using Algor = global::QualaTro.Algor;

    /// <summary>
    /// WarSelekt, s1, s_fz, s_mg, t, TOrder, TKumul and the raport_* flags are not declared in this
    /// class and come through ReportBase; only roz is declared here.
    /// </summary>
    public class FAKZDOW : Algor.ReportBase
    {
        /// <summary>
        /// Running sum of the difference column t[16]. Because it is dynamic, each += in A01 is
        /// resolved at run time on the type of the value read from t, starting from the decimal 0M
        /// set in A00.
        /// </summary>
        dynamic roz;

        /// <summary>
        /// Builds the query into s1, applies the user's selection condition and opens the result
        /// set that A00 later sorts and prints.
        /// </summary>
        public void A90 ()
        {
            s1 = "\r\n                   select fz.lp_fak, fz.d_wplywu::date, fz.nr_dowodu, fz.rok, fz.mc, sd.sd, fz.ndowo, fp.ldekr,  coalesce(fp.k_netto,0) as k_netto,\r\n                          md.rok, md.mc, mg.magazyn, dw.typdo, md.numer, md.opis,\r\n            \t\t\tcoalesce(sum(case when dw.opera='2' then -round(mp.ilosc*mp.cena0,2) else round(mp.ilosc*mp.cena0,2) end ),0) as kw_velsavik,\r\n            \t\t\tcoalesce(fp.k_netto,0)-coalesce(sum(case when dw.opera='2' then -round(mp.ilosc*mp.cena0,2) else round(mp.ilosc*mp.cena0,2) end),0) as roznica\r\n                   from ks_faz fz\r\n                   left join ks_faz_poz fp on fp.id_ks_faz=fz.id\r\n                   left join mg_velsavik md on md.id=fp.id_mg_velsavik\r\n                   left join mg_velsavik_pozycje mp on mp.id_mg_velsavik=md.id\r\n                   left join mg_magazyny mg on mg.id=fp.id_mg_magazyny\r\n                   left join mg_dowody dw on dw.id=md.id_mg_dowody\r\n                   left join ks_rejestry kr on kr.id=fz.id_ks_rejestry\r\n                   left join sl_sd sd on sd.id=fz.id_sl_sd\r\n                   WHERE true\r\n                   group by  fz.lp_fak,fz.d_wplywu,fz.nr_dowodu,fz.rok,fz.mc,sd.sd,ndowo,kr.rejestr,\r\n                             mg.magazyn,dw.typdo,fp.ldekr,fp.k_netto,md.opis,md.numer,md.rok,md.mc\r\n                   order by fz.lp_fak\r\n                          " ;
        
            // Both tables are created here and passed to SqlSorti in A00, so this step must run
            // before that call.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            // With an empty condition the query keeps WHERE true and returns every row.
            if (WarSelekt != "")
            {
                // The condition is spliced in front of the existing true. For example, fz.mc = 3
                // gives WHERE fz.mc = 3 AND true. This relies on the uppercase word WHERE
                // appearing once in s1; a second occurrence, such as in an added subquery, would
                // be changed as well.
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
            // The command text has to be set before the query is opened.
            SqlSetCommand(s1);
            SqlOpenQuery();
        }
      
        /// <summary>
        /// Sets the report flags and title, then prints the page header followed by two
        /// column-heading rows.
        /// </summary>
        public void A91 ()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie faktur zakupu i dowodów magazynowych";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "" ;
            raport_selekcja = true;
            // Runs before the DruP calls so that its output is printed above the column headings.
            RunAlgor("NAGLOWEK0",0);
            // Seventeen labels, one per query column. Each p22 entry continues the p21 label in
            // the same column, so for example "Lp fak" over "zakupu" and "Netto" over "fakt." read
            // as two-line headings.
            DruP("p21","Lp fak","Data","Nr","Rok","Mc","Sd","Nd","Wyr.","Netto","Rok","Mc","Mg","Typ","Nr","Opis","Wartość","Różnica");
            DruP("p22","zakupu","wpływu","dowodu","FZ","FZ","  ","  ","dek.","fakt.","MG","MG","  ","velsavik","  ","    ","dowodu ","       ");
             
        }
       
        /// <summary>
        /// Top-level run. It selects and opens the data, prints the headings, sorts and prints the
        /// rows, and finishes with the totals row.
        /// </summary>
        public void A00 ()
        {
            selekcja = true;
            // The numbers 90 and 91 match A90 and A91 in this class, so the query is opened before
            // the headings are printed.
            RunAlgor(raportShort, 90);
            Header( raportShort, 91);
            // Totals are zeroed before any row is processed; without this a second run would add
            // onto the previous sums.
            s_fz = 0M;
            s_mg = 0M;
            this.roz = 0M;

            // Passes true for the Opis and Wartość dowodu columns and false for Różnica.
            ColumnHide("p14","Opis",true);
            ColumnHide("p15","Wartość dowodu",true);
            ColumnHide("p16","Różnica",false);
            // Passes the name "t", which is the row variable A01 reads, together with the order
            // and cumulation tables created in A90.
            SqlSorti("t", TOrder, TKumul);
            // Only positions 9, 16 and 17 are filled, matching the columns k_netto, kw_velsavik
            // and roznica that A01 sums, and the numeric formats at those positions in the p02
            // layout.
            DruP("p02","","","","","","","","",s_fz,"","","","","","",s_mg,this.roz);
        }
        /// <summary>
        /// Handles one result row. Indexes follow the A90 select list: 8 is k_netto, 15 is the
        /// warehouse document value and 16 is the difference.
        /// </summary>
        public void A01 ()
        {
            // The row is printed before its values are added, so the totals never affect the
            // printed row.
            DruT("p01", t);
            //dodajemy do sumy wartość kolumny 
            s_fz += t[8];
            //dodajemy do sumy wartość kolumny 
            s_mg += t[15];
            // Because each row's difference equals k_netto minus the document value, the final roz
            // equals s_fz minus s_mg. For example, rows (100, 100, 0) and (50, 0, 50) give 150,
            // 100 and 50.
            this.roz += t[16];
        }
        /// <summary>
        /// Declares the selection fields shown to the user. The shared variables set first are
        /// passed unchanged to every WARS call, so all eight fields use the same lengths, colours
        /// and operators.
        /// </summary>
        public void A99 ()
        {
            choiceList="";
            dropDownStyle=0;
            maskEdit="";  
            widocznosc = 3;
            varName = "rej";
            fieldName = "rej.rejestr";
            parName = "naz";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper="";
            equal="";
            lessThen="";
            greaterThen="";
            // The column expressions use the table aliases of the A90 query (fz, md, sd, fp, mg,
            // dw). Renaming an alias there means changing these strings too.
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"fz.rok","fz.rok","fz.rok",widocznosc,"Faktura zakupu : Rok",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"fz.mc","fz.mc","fz.mc",widocznosc,"Faktura zakupu : Mc",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"md.rok","md.rok","md.rok",widocznosc,"Dowód magazynowy : Rok",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"md.mc","md.mc","md.mc",widocznosc,"Dowód magazynowy: Mc",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"sd.sd","sd.sd","sd.sd",widocznosc,"Symbol dowodu",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"fp.ldekr","fp.ldekr","fp.ldekr",widocznosc,"Wyróżnik dekretacji",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"mg.magazyn","mg.magazyn","mg.magazyn",widocznosc,"Magazyn",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            // The last field filters on the document type column of mg_dowody, the same dw.typdo
            // that A90 selects as column 12.
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"dw.typdo","dw.typdo","dw.typdo",widocznosc,"Typ dowodu",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

        }
        
        /// <summary>
        /// Declares the format of every column for each row type, then page margins, orientation,
        /// scale, row spacing and borders. For each row key, the order of its Rtf calls is the
        /// column order.
        /// </summary>
        public override void Init()
        {
             // The x00 to x04 rows have three columns each, widths 37, 5 and 43. None of the
             // methods in this class prints them directly.
             Rtf("x00","37X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x00","5X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x00","43X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x01","37X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x01","5X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x01","43X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x02","37X",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x02","5X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x02","43X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x03","37X",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x03","5X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x03","43X",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x04","37X",Fonts.Arial9,Alignment.Right_,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x04","5X",Fonts.Arial9,Alignment.Left_,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("x04","43X",Fonts.Arial9,Alignment.Left_,false,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             // p00 declares 17 centred columns with nearly the same widths as the heading rows.
             Rtf("p00","5X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","12X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","5X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","10X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","10X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p00","7X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             // The 17 entries of p21, and of p22 below, must match the 17 labels printed in A91,
             // or the labels shift into the wrong columns.
             Rtf("p21","5X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","12X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","5X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p21","7X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","5X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","12X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","5X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","3X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","4X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","9X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p22","7X",Fonts.Arial9,Alignment.Center_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             // The detail row has one format per query column at the same position. The ninth
             // format, for k_netto, and the sixteenth and seventeenth, for the document value and
             // the difference, are numeric with two decimals. Adding a column to the query needs a
             // format entry here in the same place.
             Rtf("p01","5X",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","Add.MM.yyyy",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","13Z",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","4X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","3X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","3X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","5X",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","3X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","#### ##0.00",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","4X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","3X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","4X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","4X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","4X",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","11Z",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","###### ##0.00",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p01","###### ##0.00",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             // The totals row mirrors the p01 layout, with numeric formats at positions 9, 16 and
             // 17, where A00 passes the three sums.
             Rtf("p02","5X",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","9X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","12X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","4X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","3X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","3X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","5X",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","3X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","##### ##0.00",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","4X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","3X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","4X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","4X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","4X",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","8X",Fonts.Arial9,Alignment.Left_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","###### ##0.00",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
             Rtf("p02","###### ##0.00",Fonts.Arial9,Alignment.Right_,true,KnownColor.Black ,KnownColor.Black ,KnownColor.White);
            
            // Page setup is applied after all the column formats have been declared.
            MarginesInit(1,5,5,2);
            Orientacja(false);
            Skala(100,90);
            SeparatorBeforeFirstColumn("x04",false);
            FormatRow("x01",4,0,5,4,2,Fonts.CourierNew12,KnownColor.Black );
            TopBorder("x01",0,3,1,4,KnownColor.Black );
            BottomBorder("x01",0,3,1,2,0,KnownColor.Black );
            FormatRow("x02",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black );
            FormatRow("x03",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black );
            FormatRow("x04",1,0,5,0,2,Fonts.CourierNew12,KnownColor.Black );
            BottomBorder("x04",0,3,1,2,0,KnownColor.Black );
            FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black );
            FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black );
            FormatRow("p01",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black );
            FormatRow("p02",4,0,0,2,2,Fonts.CourierNew12,KnownColor.Black );
            // The count 17 passed to the p-row border calls equals the number of columns those
            // rows declare, and 3 for x01 equals the x-row column count.
            TopBorder("p21",0,17,0,2,KnownColor.Black );
            BottomBorder("p21",0,17,0,2,0,KnownColor.Black );
            TopBorder("p22",0,17,0,2,KnownColor.Black );
            BottomBorder("p22",0,17,0,2,0,KnownColor.Black );
            TopBorder("p01",0,17,0,2,KnownColor.Black );
            // Unlike the other border calls, this one passes 15 as its fifth argument.
            BottomBorder("p01",0,17,0,2,15,KnownColor.Black );
            TopBorder("p02",0,17,2,2,KnownColor.Black );
            BottomBorder("p02",0,17,2,2,0,KnownColor.Black );
        }
    }
}
