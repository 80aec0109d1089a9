/*
 * Builds a monthly printed listing of the item lines of mg_velsavik documents that have a second
 * warehouse set but no id_mg_velsavik_mm link. A99 defines the selection controls (sort order,
 * warehouse, year and month), and A90 turns those choices into a parameterised query. A91 sets the
 * page header, and A00 resets the shared counters lp and lp1 and the row buffers t, t2 and t3
 * before sorting. A01 prints each row and adds it to the group sum t2 and the run sum t3, and A02
 * prints a group total and clears t2 and lp. Init defines the columns, fonts and borders of every
 * row style those methods print.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa2 {
    /// <summary>
    /// Inherits from ReportBase the fields (sort, WarSelekt, rokKala, mcKala, t, lp and others) and
    /// the SQL and printing helpers used below.
    /// </summary>
    public class MMNIEPRZESLANE:ReportBase { public
    void A90() {
        // Returns one row per document item. Columns 0–4 describe the document (source warehouse,
        // date, type, number, target warehouse), and 5–7 describe the item (indek, ilosc, cena0).
        // The word sortuj marks column 8 and is replaced below. Only documents of the chosen
        // calendar year and month with id_mg_magazyny2 set and id_mg_velsavik_mm null are kept.
        s1=@"
            	SELECT
            		mg.magazyn,
                 	velsavik.data,
            	     dw.typdo,
            	     numer,
            		mg2.magazyn,
            		sl.indek,
            		poz.ilosc,
            		poz.cena0,
            		sortuj
            	FROM mg_velsavik velsavik
            	JOIN mg_magazyny mg ON mg.id=velsavik.id_mg_magazyny
            	JOIN mg_magazyny mg2 ON mg2.id=velsavik.id_mg_magazyny2
            	JOIN mg_dowody dw ON dw.id=velsavik.id_mg_dowody
            	JOIN mg_velsavik_pozycje poz ON velsavik.id = poz.id_mg_velsavik
            	JOIN mg_slin sl ON sl.id = poz.id_mg_slin
            	WHERE (velsavik.rok_kal,velsavik.mc_kal)=(:a_rok,:a_mc) AND id_mg_magazyny2 is not null AND id_mg_velsavik_mm is null
            	ORDER BY velsavik.data
            		";
            // An empty sort and M build the same key: the warehouse code right-padded to 3
            // characters, then the name left-padded to 50, then the date as text. Rows therefore
            // order by code first. Example: code A1 becomes "A1 " and name Main becomes 46 spaces
            // followed by Main.
            if(IsEmpty(sort)) {
                s1 = s1.Replace("sortuj", "rpad(mg.magazyn,3)||lpad(mg.nazwa,50)||velsavik.data::text as sort");
            }
            else if(sort=="M") {
                s1 = s1.Replace("sortuj", "rpad(mg.magazyn,3)||lpad(mg.nazwa,50)||velsavik.data::text as sort");
            }
            else if(sort=="N") {
                // N puts the 50-character name first, so rows order by warehouse name and the code
                // only separates warehouses that share a name.
                s1 = s1.Replace("sortuj", "rpad(mg.nazwa,50)||lpad(mg.magazyn,3)||velsavik.data::text as sort");
            }
            // The user's extra condition is spliced in right after WHERE, ahead of the period and
            // link predicates and joined to them with AND. The query text holds that keyword once,
            // so Replace changes a single spot. An empty WarSelekt leaves the query unchanged.
            if(WarSelekt!="") s1 = s1.Replace("WHERE" , "WHERE "+WarSelekt +" AND ");
            SqlSetCommand(s1);
            // The :a_rok and :a_mc placeholders in the row-value comparison are bound to rokKala
            // and mcKala before the query is opened.
            SqlAddParameter("a_rok",rokKala);
            SqlAddParameter("a_mc",mcKala);
            SqlOpenQuery();
        }

    /// <summary>
    /// Sets the page header: the title, a period line built from mcKala and rokKala, and two
    /// caption rows. p21 and p22 each pass seven captions, matching the seven columns given to
    /// those styles in Init.
    /// </summary>
    public
    void A91() {
        raport_strona = true;
        raport_move = true;
        raport_nazwa = "Nieprzesłane dokumenty MM-";
        raport_selekcja = true;
        raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
        raport_nazwa_rm2="";
        RunAlgor("NAGLOWEK0");
        DruP("p21","Lp.","Mg","Data","Typ  ","Magazyn","Indeks","Ilość");
        DruP("p22","   ","  ","    ","numer","dla MM-","      ","     ");

    } public
    void A00() {
        // Runs the report. selekcja is set first, then step 90 and header 91 are invoked. After
        // that, the row counter lp, the group number lp1 and the three row buffers are cleared so
        // numbering and sums start from zero on every run. t holds the current row, t2 the current
        // group's sums and t3 the sums of the whole run.
        selekcja=true;

        RunAlgor(raportShort,90);
        Header(raportShort,91);
        lp = 0;
        lp1 = 0;
        t=SqlZerujT(t);
        t2=SqlZerujT(t2);
        t3=SqlZerujT(t3);
        // 8 matches the zero-based position of the sort column in A90's select list.
        TOrder=Tabl(8);
        TKumul=Tabl(53);
        SqlSorti("t",TOrder,TKumul);
    }
    
    /// <summary>
    /// Handles the current row in t. lp counts rows within the current group and lp1 numbers the
    /// groups. Only the first row of a group prints the full p01 line with number, warehouse, date,
    /// "type / number" and target warehouse; later rows use p02 and show only indek and ilosc.
    /// Example: a group of three rows prints one p01 line carrying lp1 and two p02 lines.
    /// </summary>
    public void
    A01() {
        lp+=1;
        if(lp==1) {
            lp1+=1;
            DruP("p01",lp1,
                t[0],t[1],
                t[2]+" / "+t[3],
                t[4],
                t[5],t[6]
            );
        }
        else {
            DruP("p02"," ",
                " "," ",
                " ", "",t[5],t[6]
            );
        }
        // Both sums take the whole row. t2 is cleared by A02 after each group, while t3 is cleared
        // only in A00, so t3 totals the run.
        t2=TablSum(t2,t);
        t3=TablSum(t3,t);
        
    }
    /// <summary>
    /// Closes a group by printing RAZEM with the type and number of the row still in t and the
    /// summed ilosc from t2[6]. Resetting lp here is what makes the next A01 call print a full p01
    /// line again, and clearing t2 starts the next group's sum at zero.
    /// </summary>
    public void
    A02() {
        DruP("p03"," "," ","","RAZEM",
            t[2]+" / "+t[3]," ",t2[6]
        );
        lp=0;
        t2=SqlZerujT(t2);
    }
    /// <summary>
    /// Defines the selection panel. The first combo offers M (Magazyn) and N (Nazwa) under the name
    /// sort, the two values A90 tests. The second lists the warehouses from mg_magazyny ordered by
    /// code, tied to the field mg.magazyn. ComboRokMc adds the year and month choice.
    /// </summary>
    public void A99() {
        choiceList = "";
        dropDownStyle = 0;
        maskEdit = "";
        widocznosc = 3;
        varName = "sli";
        fieldName = "indek";
        parName = "kkk";
        maxLength = 14;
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
        WARS("ComboBox", maxLength, numLength, dotLength,
            "select 'M' as v, 'Magazyn' as k union select 'N' as v, 'Nazwa' as k",
            1, maskEdit,
            "sort", "", "",
            1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle,
            "", equal, lessThen, greaterThen
        );
        // coalesce keeps warehouses without a name in the list; without it the concatenation with
        // a null name would give a null label.
        WARS("ComboBox", maxLength, numLength, dotLength,
            "select magazyn as v, magazyn || ' ' || coalesce(nazwa,'') as k from mg_magazyny order by magazyn",
            dropDownStyle, "C" ,
            "mg.magazyn", "mg.magazyn", "mg.magazyn",
            1, "Magazyn", foreColor, backColor1, backColor2, gradientStyle,
            "~", equal, lessThen, greaterThen
        );
        ComboRokMc(true);

    } public override
    void Init() {
        // Rtf calls for the same style are listed in column order, each giving a width or a number
        // or date mask, font, alignment, a flag and colours. x00–x04 have three columns each, p21
        // and p22 carry the captions, and p01–p04 are the data rows. FormatRow and the border
        // calls further down set spacing and lines per style.
        Rtf("x00","37X", Fonts.Tahoma10,Alignment.Top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x00","5X",Fonts.Tahoma10,Alignment.Top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x00","43X", Fonts.Tahoma10,Alignment.Top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

        Rtf("x01","37X", Fonts.Tahoma10,Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01","5X",Fonts.Tahoma10,Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x01","43X", Fonts.Tahoma10,Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

        Rtf("x02","37X", Fonts.Tahoma10,Alignment.Bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x02","5X",Fonts.Tahoma10,Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x02","43X", Fonts.Tahoma10,Alignment.Top, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

        Rtf("x03","37X", Fonts.Tahoma10,Alignment.Bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03","5X",Fonts.Tahoma10,Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x03","43X", Fonts.Tahoma10,Alignment.Bottom, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

        Rtf("x04","37X", Fonts.Tahoma10,Alignment.Bottom, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x04","5X",Fonts.Tahoma10,Alignment.Top, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
        Rtf("x04","43X", Fonts.Tahoma10,Alignment.Top, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

        Rtf("p21", "3X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "4X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "14X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "16X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "9X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "9X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p21", "9X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        Rtf("p22", "3X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "4X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "14X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "16X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "9X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "9X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p22", "9X", Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        
        Rtf("p00", "3X",Fonts.Arial9, Alignment.Bottom, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
        Rtf("p00", "4X",Fonts.Arial9, Alignment.Bottom, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
        Rtf("p00", "14X", Fonts.Arial9,Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
        Rtf("p00", "16X", Fonts.Arial9,Alignment.Top, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
        Rtf("p00", "9X",Fonts.Arial9,Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
        // The mask ###### ### ##0.00 always shows two decimal places; the two numeric columns of
        // each data style use it.
        Rtf("p00", "###### ### ##0.00",   Fonts.Arial9,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black , KnownColor.White);
        Rtf("p00", "###### ### ##0.00",   Fonts.Arial9,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black , KnownColor.White);

        Rtf("p01", "3X", Fonts.Arial9, Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "4X", Fonts.Arial9, Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "Add.MM.yyyy",Fonts.Arial9,Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "14X", Fonts.Arial9,Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "16X", Fonts.Arial9,Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        Rtf("p01", "###### ### ##0.00",   Fonts.Arial9,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p01", "###### ### ##0.00",   Fonts.Arial9,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        Rtf("p02", "3X", Fonts.Arial9,Alignment.Bottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "4X", Fonts.Arial9, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "14X", Fonts.Arial9,Alignment.Top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "16X", Fonts.Arial9,Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        Rtf("p02", "###### ### ##0.00",   Fonts.Arial9,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p02", "###### ### ##0.00",   Fonts.Arial9,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        Rtf("p03", "3X", Fonts.Arial9,Alignment.Bottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "4X", Fonts.Arial9, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "14X", Fonts.Arial9,Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "16X", Fonts.Arial9,Alignment.Top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "10X", Fonts.Arial9,Alignment.Default, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        Rtf("p03", "###### ### ##0.00",   Fonts.Arial9Bold,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p03", "###### ### ##0.00",   Fonts.Arial9,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        Rtf("p04", "3X", Fonts.Arial9,Alignment.Bottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "4X", Fonts.Arial9, Alignment.Default, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "Add.MM.yyyy", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "13X", Fonts.Arial9,Alignment.Top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "17X", Fonts.Arial9,Alignment.Top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

        Rtf("p04", "###### ### ##0.00",   Fonts.Arial9,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("p04", "###### ### ##0.00",   Fonts.Arial9,Alignment.Bottom, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

        Rozmiar(0,0);
        Skala(1,93);

        SeparatorBeforeFirstColumn("x04",false);

        FormatRow ("x01",4,0,5,4,2,Fonts.CourierNew10,    KnownColor.DarkSlateGray);
        TopBorder ("x01",0,3,1,4,       KnownColor.DarkSlateGray);
        BottomBorder ("x01",0,3,1,2,0,      KnownColor.DarkSlateGray);

        FormatRow ("x02",0,0,5,0,0,   Fonts.CourierNew10,       KnownColor.DarkSlateGray);
        FormatRow ("x03",0,0,5,0,0,   Fonts.CourierNew10,       KnownColor.DarkSlateGray);
        FormatRow ("x04",1,0,5,0,2,   Fonts.CourierNew10,       KnownColor.DarkSlateGray);
        BottomBorder ("x04",0,3,1,2,0,      KnownColor.DarkSlateGray);

        // Data rows and caption rows use CourierNew12 in FormatRow, while x01–x04 use
        // CourierNew10.
        FormatRow ("p01", 2,0,0,4,4, Fonts.CourierNew12,KnownColor.Black);
        FormatRow ("p02", 4,0,0,4,4, Fonts.CourierNew12,KnownColor.Black);
        FormatRow ("p03", 4,0,0,4,4, Fonts.CourierNew12,KnownColor.Black);
        FormatRow ("p04", 4,0,0,4,4, Fonts.CourierNew12,KnownColor.Black);
        FormatRow ("p21", 2,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
        FormatRow ("p22", 1,0,0,2,2, Fonts.CourierNew12,KnownColor.Black);
        TopBorder ("p01", 0, 7, 0, 4,KnownColor.Black);
        BottomBorder ("p01", 0, 7, 1, 4,0,KnownColor.Black);
        TopBorder ("p02", 5, 7, 0, 4,KnownColor.Black);
        BottomBorder ("p02", 5, 7, 0, 4,0,KnownColor.Black);
        TopBorder ("p03", 3, 7, 0, 4,KnownColor.Black);
        BottomBorder ("p03", 0, 7, 0, 4,0,KnownColor.Black);
        TopBorder ("p04", 0, 7, 0, 4,KnownColor.Black);
        BottomBorder ("p04", 0, 7, 1, 4,0,KnownColor.Black);
        TopBorder ("p21", 0, 7, 2, 2,KnownColor.Black);
        BottomBorder ("p21", 0, 7, 2, 2,0,KnownColor.Black);
        TopBorder ("p22", 0, 7, 2, 2,KnownColor.Black);
        BottomBorder ("p22", 0, 7, 2, 2,0,KnownColor.Black);
    }}
}
