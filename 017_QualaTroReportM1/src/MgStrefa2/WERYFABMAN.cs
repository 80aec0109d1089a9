/*
 * Builds a monthly report of invoice positions whose index starts with 1T, 1M, S0 or S1, printed
 * on paper and exported as a semicolon-separated text file. A99 defines the selection inputs: a
 * sale-date calendar and a year/month combo. Init declares the column styles of every row type.
 * A00 drives a run: it opens the text buffer, calls steps 90 and 91 (numbered like A90, the query,
 * and A91, the page heading), then hands the array name t to SqlSorti. A01 formats one row from t
 * and shares the counter lp and the text buffer with A00.
 */
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgStrefa2
{
    public class WERYFABMAN : ReportBase
    {
    //==================================================================================================================
    public void A90() 
    {s1 = 
@"
            	SELECT
            		rej.rejestr,
            		sp.nr_faktury,
            		sl.indek,
            		sl.nazwa,
            		case when sp.d_sprzedazy>poz.d_od then sp.d_sprzedazy else poz.d_od end as d_od,
            		case when sp.d_sprzedazy>poz.d_od then to_char(sp.time_add,'HH24:MI'::text) else to_char('8:00:00'::time, 'HH24:MI'::text) end as t_od,		poz.d_do,
            		poz.il_mc,
            		ser.nr_rejestracyjny
            	FROM mg_sprzedaz sp
            	JOIN mg_velsavik velsavik ON velsavik.id_mg_sprzedaz = sp.id
            	JOIN mg_velsavik_pozycje poz ON poz.id_mg_velsavik = velsavik.id
            	LEFT JOIN mg_serie ser ON ser.id_mg_velsavik_pozycje = poz.id
            	JOIN mg_slin sl ON sl.id = poz.id_mg_slin
            	JOIN mg_rejestry rej ON rej.id = sp.id_mg_rejestry
            	WHERE  sl.indek ~ '^(1T|1M|S0|S1)' AND coalesce(trim(upper(ser.nr_rejestracyjny)),'') <> 'OKAZICIEL'
            	AND rej.rejestr<>'SPA' AND
            	(((:a_rok||'-'||:a_mc||'-01')::date<=poz.d_od and poz.d_od<=(:a_rok||'-'||:a_mc||'-'||(select place.maxday(:a_rok::int2,:a_mc::int2)))::date) or
                 ((:a_rok||'-'||:a_mc||'-01')::date<=poz.d_do and poz.d_do<=(:a_rok||'-'||:a_mc||'-'||(select place.maxday(:a_rok::int2,:a_mc::int2)))::date))
            		";
            // WarSelekt carries the extra condition built from the selection inputs; when it is
            // empty the query runs with its fixed filters only.
            if (WarSelekt!="")
            {
                // The query text contains WHERE once, so the user condition is placed first and
                // joined to the fixed filters with AND, e.g. "WHERE <cond> AND  sl.indek ~ ...".
                s1 = Replace(s1,"WHERE","WHERE " + WarSelekt + " AND ");
            }
            // The query keeps positions whose series number, trimmed and upper-cased, is not
            // OKAZICIEL, and skips register SPA. The LEFT JOIN keeps positions without a series,
            // because the coalesce to '' lets them pass. A position with several series yields one
            // row per series. d_od is the later of sale date and position start. t_od is the sale
            // time when the sale is strictly later, otherwise 08:00, so equal dates give poz.d_od
            // with 08:00.
            SqlSetCommand(this,s1); 
            // Year and month are joined as text into day 01 and the day given by place.maxday, and
            // a position qualifies when d_od or d_do lies in that range. A position that starts in
            // the previous month and ends in the next one matches neither test and is left out.
            SqlAddParameter(this,"a_rok", rokKala); 
            SqlAddParameter(this,"a_mc", mcKala);
            // The query must be open here, before A00 continues with the heading and with
            // SqlSorti.
            SqlOpenQuery(0);
    }
    //==================================================================================================================
    public void A91() 
    {    
        raport_strona=true;
        raport_move=true;
        raport_nazwa="Weryfikacja abonamentów z zawiadomieniami";
        raport_selekcja=true;
        // The subtitle shows the same month and year that A90 passes as query parameters.
        raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
        raport_nazwa_rm2="";
        // The common heading runs before the two column-heading rows, so they print below it.
        RunAlgor("NAGLOWEK0",0);
        // Each value here lines up with the p21 column styles in Init, and p22 adds the second
        // heading line. Read together, the columns are Rejestr / Nr faktury, Data od, Czas od, do,
        // Il mc and Nr rej, matching the nine fields A01 prints.
        DruP(new string[]{"p21","Lp.","Rejestr   ","Indeks","Nazwa","Data","Czas","    ","Il","Nr "});
        DruP(new string[]{"p22","   ","Nr faktury","      ","     ","  od","od  ","do  ","mc","rej"});        
    }
    //==================================================================================================================
    public void A00() 
    {
        TxtOpen();
        // The header names and their order match the query aliases, which A01 writes as t[0] to
        // t[8].
        TxtWriteLn("rejestr;nr_faktury;indek;nazwa;d_od;t_od;d_do;il_mc;nr_rejestracyjny");
        selekcja=true;
        // Step 90 opens the query and step 91 prints the heading, so the heading can use the data
        // already loaded.
        RunAlgor(raportShort,90);
        Header(raportShort, 91);
        // lp is reset on each run so the Lp. column starts at 1 again; A01 increments it before
        // printing.
        lp = 0;        
        TOrder=Tabl(0);
        TKumul=Tabl(0);
        // The name "t" passed here is the array A01 reads its nine fields from.
        SqlSorti("t",TOrder,TKumul);
        // The CSV is saved only when the Q:\!!Import directory exists. Without it, the printed
        // report is still produced and only the file is skipped.
        if (ExistsDirectory(@"Q:\!!Import"))
        {
            TxtSave(@"Q:\!!Import","dane_do_weryfikacji.csv");
        }
        else
        {
            // The message tells the user that the !!Import directory is missing on network drive Q
            // and that no export file will be created.
            ShowM("Brak katalogu '!!Import' na dysku sieciowym 'Q' \n"
                    + " Plik eksportu nie zostanie utworzony!","Komunikat",0,2);
        }
    }
    //==================================================================================================================
    public void A01() 
    {
        lp=lp+1;
        // The first column joins register and invoice number as "register / invoice", which fills
        // the p01 column sized 9X. The remaining eight values follow the p01 styles in order:
        // index, name, start date, start time, end date, months, registration number.
        DruP("p01",lp,t[0]+" / "+t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8]);    
        // Fields are written as they come, with no quoting, joined by semicolons in the same order
        // as the header line.
        TxtWriteLn(t[0]+";"+t[1]+";"+t[2]+";"+t[3]+";"+t[4]+";"+t[5]+";"+t[6]+";"+t[7]+";"+t[8]);
    }
    //==================================================================================================================
    public void A99() 
    {
        choiceList="";
        dropDownStyle=0;
        maskEdit=""; 
        widocznosc=3;
        //---------------------------------------------------------------------------------
        varName="sli"; 
        fieldName="indek"; 
        parName="kkk";
        maxLength=14; 
        numLength=10; 
        dotLength=0;  
        foreColor="0;0;0"; 
        backColor1="230;232;222"; 
        backColor2="237;235;224";  
        gradientStyle=0;
        oper="";
        equal="";
        lessThen="";
        greaterThen="";
        // Registers a MonthCalendar input on sp.d_sprzedazy, labelled with the RRRR-MM-DD format.
        // Its condition reaches the query through WarSelekt.
        WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"sp.d_sprzedazy","sp.d_sprzedazy","sp.d_sprzedazy",widocznosc
            ,"Data sprzedaży (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); 
        // Adds the year/month choice whose values A90 and A91 read as rokKala and mcKala.
        ComboRokMc(true);
    }    
    //==================================================================================================================
    public override void Init()
    {    
        // Row styles x00 to x04 each get three columns (37X, 5X, 43X), in the same order for every
        // style.
        Rtf("x00","37X",Fonts.Tahoma10,(Alignment)16,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x00","5X",Fonts.Tahoma10,(Alignment)16,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x00","43X",Fonts.Tahoma10,(Alignment)16,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01","37X",Fonts.Tahoma10,(Alignment)32,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01","5X",Fonts.Tahoma10,(Alignment)32,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x01","43X",Fonts.Tahoma10,(Alignment)32,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02","37X",Fonts.Tahoma10,(Alignment)64,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02","5X",Fonts.Tahoma10,(Alignment)32,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x02","43X",Fonts.Tahoma10,(Alignment)16,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03","37X",Fonts.Tahoma10,(Alignment)64,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03","5X",Fonts.Tahoma10,(Alignment)32,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x03","43X",Fonts.Tahoma10,(Alignment)64,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04","37X",Fonts.Tahoma10,(Alignment)64,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04","5X",Fonts.Tahoma10,(Alignment)16,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf("x04","43X",Fonts.Tahoma10,(Alignment)16,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        // p21 and p22 share the same nine column widths, so both heading lines align with the p01
        // data rows.
        Rtf("p21","3X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p21","9X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p21","6X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p21","20X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p21","10X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p21","9X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p21","9X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p21","2X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p21","25X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p22","3X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p22","9X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p22","6X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p22","20X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p22","10X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p22","9X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p22","9X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p22","2X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p22","25X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        // p00 has nine columns in red, except the count column in black, which uses the same
        // number format as p01.
        Rtf("p00","3X",Fonts.Arial9,(Alignment)64,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
        Rtf("p00","9X",Fonts.Arial9,(Alignment)64,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
        Rtf("p00","6X",Fonts.Arial9,(Alignment)16,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
        Rtf("p00","20X",Fonts.Arial9,(Alignment)32,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
        Rtf("p00","10X",Fonts.Arial9,(Alignment)16,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
        Rtf("p00","8X",Fonts.Arial9,(Alignment)32,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
        Rtf("p00","10X",Fonts.Arial9,(Alignment)16,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
        Rtf("p00","##0.",Fonts.Arial9,(Alignment)64,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p00","22X",Fonts.Arial9,(Alignment)0,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
        // The p01 columns are lp (3X), register and invoice (9X), index, name, two dates in
        // dd.MM.yyyy, time, months in ##0. and registration number. Their order must match the
        // DruP call in A01.
        Rtf("p01","3X",Fonts.Arial9,(Alignment)64,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","9X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","6X",Fonts.Arial9,(Alignment)16,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","20X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","Add.MM.yyyy",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","8X",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","Add.MM.yyyy",Fonts.Arial9,(Alignment)32,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","##0.",Fonts.Arial9,(Alignment)64,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf("p01","24X",Fonts.Arial9,(Alignment)0,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rozmiar(0,0);
        Skala(1,93);
        SeparatorBeforeFirstColumn("x04",false);
        FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
        BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
        FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
        // Row height and border settings for the data and heading rows come last, after every
        // column style has been declared.
        FormatRow("p01",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
        FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
        FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,KnownColor.Black);
        TopBorder("p01",0,9,0,4,KnownColor.Black);
        BottomBorder("p01",0,9,1,4,0,KnownColor.Black);
        TopBorder("p21",0,9,2,2,KnownColor.Black);
        BottomBorder("p21",0,9,2,2,0,KnownColor.Black);
        TopBorder("p22",0,9,2,2,KnownColor.Black);
        BottomBorder("p22",0,9,2,2,0,KnownColor.Black);        
    }    
    //==================================================================================================================
    }
}
