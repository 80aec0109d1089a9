/*
 * Builds a tabular turnover listing titled "Przeglądanie obrotów" on top of ReportBase. Init
 * declares the cell layout of every row type used here (p00–p03, n00–n02). A00 drives the run: it
 * resets counters, sets column visibility, opens the main query through A90, registers header and
 * footer numbers 91 and 92, hands the row name "t" to SqlSorti, and prints debit/credit totals and
 * balances for both the base and the currency amounts. A91 turns the two period values from the
 * KP02 toolbar into year/month bounds for the heading and prints the two heading rows. A01 emits
 * one numbered detail line from t, using the lp counter that A00 zeroes.
 */
using System;
using System.Drawing;
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
using ImieRoku = System.String;
using Nazwa = System.String;
using ImieNazwiskoU = System.String;
using ImieNazwiskoD = System.String;
using Numer = System.String;
using Adres = System.String;
using Status = System.Int16;
using Suma = System.Decimal;
using System.Linq.Expressions;

namespace QualaTro.Report.F1.LanbeNor
{
	/// <summary>
	/// The detail row depends on column positions. A90's query yields 23 columns, A01 prints lp
	/// plus t[0]..t[22], and Init defines 24 p03 cells in the same order. Adding or moving a column
	/// therefore means editing all three together.
	/// </summary>
	public class BKP02DRUW : ReportBase
	{
	    /// <summary>
	    /// Opens the main data query. The FROM target is the :select placeholder aliased xxx, so
	    /// every source column is read through that alias. The lookups hang off xxx's id columns
	    /// through left joins, which keep rows that have no matching contractor, person, currency
	    /// or order.
	    /// </summary>
	    public void A90()
	    {
	        // rrrrmm joins the year to the month padded to two digits (month 4 becomes "04"), so
	        // the text sort also runs chronologically for four-digit years. NIP comes from the
	        // contractor and falls back to the person. The last column always contains the '-'
	        // separator, even with no linked order, because both sides are coalesced to empty
	        // strings. The ordering ends with pozyc and lporz, which are not selected.
	        s20 = @"
            	 SELECT xxx.rok_kal||lpad(xxx.mc_kal::text,2,'0') as rrrrmm ,xxx.status, xxx.koszty, xxx.kb, xxx.nr_rap,
                 	  xxx.sd, xxx.ndowo, xxx.opera, xxx.konto, xxx.kwota,xxx.nr_dowodu,
            	       xxx.zlepr,coalesce(k.nip,p.nip),
            	       xxx.d_dowodu, xxx.d_vat, xxx.term_p, xxx.opis,w.symbw,
            		  xxx.data_kurs,xxx.nr_tabeli,xxx.kurs,xxx.kwotaw,
            		  coalesce(zle.nr_zlece,'')||'-'||coalesce(zle.opis,'')
            	FROM :select
            	left join kontr_perso k_p on k_p.id=xxx.id_kontr_perso
            	left join kontr k on k.id=k_p.id_kontr
            	left join ka_perso p on p.id=k_p.id_perso
            	left join ks_waluta w on w.id=xxx.id_ks_waluta
            	left join sl_zlece zle on zle.id=xxx.id_sl_zlece
                 ORDER BY rrrrmm,xxx.kb,xxx.sd,xxx.ndowo,xxx.pozyc,xxx.lporz
            	 ";
            // The statement text is set before the unnumbered SqlOpenQuery. A00 calls this method
            // before SqlSorti and ViewerSum.
            SqlSetCommand(s20);
            SqlOpenQuery();
	    }
	    /// <summary>
	    /// Heading logic. It resolves the reporting period into year and month bounds, sets the
	    /// report flags and title, and prints the two column heading rows p01 and p02.
	    /// </summary>
	    public void A91()
	    {
	        // Both period limits are read from toolbar controls of KP02. They are passed to the
	        // query as text and parsed in SQL, not in C#.
	        ZakresOd = GetToolStripValue("KP02","KP02_prrmm1");
	        ZakresDo = GetToolStripValue("KP02","KP02_prrmm2");
	        // Each limit is parsed by position. Characters 2–5 become the first smallint, the
	        // third comma-separated part (with ')' stripped) becomes the second argument, and the
	        // second part becomes the last argument. For "(1234,5,6)" this gives 1234, 6 and 5,
	        // passed with 'F1' to rm_rmkal_r and rm_rmkal_m. Parts that are not numeric make the
	        // ::smallint/::int2 casts raise an error. The four outputs are start year, padded
	        // start month, end year and padded end month.
	        s2 = @"
            		select modulf1.rm_rmkal_r((substring(:_okresod from 2 for 4))::smallint,
            			replace((split_part(:_okresod,',',3)),')','')::smallint,'F1'::character varying,split_part(:_okresod,',',2)::int2),
            			  lpad(modulf1.rm_rmkal_m((substring(:_okresod from 2 for 4))::smallint,
                               replace((split_part(:_okresod,',',3)),')','')::smallint,'F1'::character varying,split_part(:_okresod,',',2)::int2)::text,2,'0'),
                             modulf1.rm_rmkal_r((substring(:_okresdo from 2 for 4))::smallint,
                               replace((split_part(:_okresdo,',',3)),')','')::smallint,'F1'::character varying,split_part(:_okresdo,',',2)::int2),
                            lpad(modulf1.rm_rmkal_m((substring(:_okresdo from 2 for 4))::smallint,
            			replace((split_part(:_okresdo,',',3)),')','')::smallint,'F1'::character varying,split_part(:_okresdo,',',2)::int2)::text,2,'0')
            	 ";
            SqlSetCommand(s2);
            SqlAddParameter("_okresod",ZakresOd);
            SqlAddParameter("_okresdo",ZakresDo);
            // Uses slot 2, separate from the unnumbered open in A90; ReadSelect(2) reads from the
            // same slot.
            SqlOpenQuery(2);
            // TZakres holds [start year, start month, end year, end month]. The cast expects
            // ReadSelect to return an object array.
            TZakres = (object[])ReadSelect(2);
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Przeglądanie obrotów";
            raport_selekcja = true;
            // MiesiacRok takes the month first and the year second, hence index 1 before 0 here,
            // and 3 before 2 for the end bound.
            raport_nazwa_rm1 = MiesiacRok(ToInt(TZakres[1]),ToInt(TZakres[0]));
            raport_nazwa_rm2 = MiesiacRok(ToInt(TZakres[3]),ToInt(TZakres[2]));
            RunAlgor("NAGLOWEK1");
            // Together the two heading rows label 24 columns, matching the 24 cells Init defines
            // for p01 and p02. p02 carries the second line of split captions, such as "Numer" over
            // "faktury" and "Termin" over "płatności".
            DruP("p01","Lp.","RRRRMM","S","K","K/B","Nr ","SD","ND","O","Konto","Kwota","Numer     ","K/P","NIP ","Data  ","Data","Termin   ","Opis","Symbol","Data","Nr","Kurs","Kwota ","Zlecenie");
            DruP("p02","","\t  ","","","","K/B","","","","","","faktury","","","dowodu","VAT ","płatności","    ","waluty","kursu","tabeli","","waluty","        ");
	    }
	    /// <summary>
	    /// Footer logic; it only sets the field p to 1.
	    /// </summary>
	    public void A92()
	    {
	        p = 1;
	    }
	    /// <summary>
	    /// Main driver. Counters are zeroed before any detail line. The query is opened via A90
	    /// before the header, footer, row binding and totals are set up. The summary block is
	    /// printed last in this method.
	    /// </summary>
	    public void A00()
	    {
	        // lp is the running line number that A01 increments, so zeroing it here restarts
	        // numbering on every run.
	        sum = 0;
	        lp = 0;
	        // One call per data column, p00–p23, each with a caption. The flag is false only for
	        // p02, p03, p16, p17 and p23.
	        ColumnHide("p00","Lp",true);
	        ColumnHide("p01","Status",true);
	        ColumnHide("p02","Status",false);
	        ColumnHide("p03","Koszty",false);
	        ColumnHide("p04","K/B",true);
	        ColumnHide("p05","NR KB",true);
	        ColumnHide("p06","SD",true);
	        ColumnHide("p07","ND",true);
	        ColumnHide("p08","Operacja",true);
	        ColumnHide("p09","Konto",true);
	        ColumnHide("p10","Kwota",true);
	        ColumnHide("p11","Nr faktury",true);
	        ColumnHide("p12","K/P",true);
	        ColumnHide("p13","NIP",true);
	        ColumnHide("p14","Data dowodu",true);
	        ColumnHide("p15","Data VAT",true);
	        ColumnHide("p16","Termin płatności",false);
	        ColumnHide("p17","Opis",false);
	        ColumnHide("p18","Symbol waluty",true);
	        ColumnHide("p19","Data kursu",true);
	        ColumnHide("p20","Nr tabeli",true);
	        ColumnHide("p21","Kurs",true);
	        ColumnHide("p22","Kwota waluty",true);
	        ColumnHide("p23","Zlecenie",false);
	        // raport names this layout and is passed to Header and Footer right after.
	        raport = "BKP02DRUW";
	        A90();
	        // The numbers 91 and 92 match the suffixes of A91 and A92.
	        Header(raport,91);
	        Footer(raport,92);
	        // Both arrays start from Tabl(0). SqlSorti receives the name "t", which is the same
	        // name as the row array A01 indexes.
	        TOrder = Tabl(0);
	        TKumul = Tabl(0);
	        SqlSorti("t",TOrder,TKumul);
	        // Aggregate list for ViewerSum: a row count and four signed sums. Operation 1 adds to
	        // the debit (wn) and 3 subtracts from it; 2 adds to the credit (ma) and 4 subtracts
	        // from it; wnw and maw repeat this on kwotaw. Rows whose sd matches the regex 'BO' add
	        // 0 to every sum but still count; PostgreSQL !~ is a case-sensitive non-match, so this
	        // covers any sd containing BO. Example: opera 1 of 100, opera 3 of 30 and opera 2 of
	        // 50 give wn 70 and ma 50.
	        sumy = "COUNT(1),\r\n            \t\tsum(\r\n            \t\t\tcase when opera=1 and sd!~'BO' then kwota\r\n            \t\t    \twhen opera=3 and sd!~'BO' then -kwota\r\n                    \t\telse 0 end) as wn,\r\n            \t \tsum(\r\n            \t\t\tcase when opera=2 and sd!~'BO' then kwota\r\n            \t\t\twhen opera=4 and sd!~'BO' then -kwota\r\n            \t\t\telse 0 end) as ma,\r\n            \t\tsum(\r\n            \t\t\tcase when opera=1 and sd!~'BO' then kwotaw\r\n            \t\t    \twhen opera=3 and sd!~'BO' then -kwotaw\r\n                    \t\telse 0 end) as wnw,\r\n            \t \tsum(\r\n            \t\t\tcase when opera=2 and sd!~'BO' then kwotaw\r\n            \t\t\twhen opera=4 and sd!~'BO' then -kwotaw\r\n            \t\t\telse 0 end) as maw\r\n            \t\t";
	        // Default holding a zero count and four decimal zeros, in the same order as the sumy
	        // columns. It is handed to CoalesceT together with the ViewerSum result.
	        SumyC = Tabl(0,0.00m,0.00m,0.00m,0.00m);
	        Sumy2 = CoalesceT(ViewerSum(sumy),SumyC);
	        // Index 0 is the count and is not read. Indexes 1–4 follow the order wn, ma, wnw, maw
	        // in sumy.
	        wn = Sumy2[1];
	        ma = Sumy2[2];
	        wnw = Sumy2[3];
	        maw = Sumy2[4];
	        // s and sw are net balances: debit minus credit, first for base amounts and then for
	        // currency amounts.
	        s = wn-ma;
	        sw = wnw-maw;
	        // Splits each net balance into a non-negative debit or credit side, so at most one
	        // side is nonzero. With wn 70 and ma 50, s is 20, giving saldo_wn 20 and saldo_ma 0.
	        // With wn 50 and ma 80, s is -30, so saldo_ma becomes 30.
	        saldo_wn = (s>0) ? s : 0;
	        saldo_ma = (s<0) ? -s : 0;
	        saldo_wnw = (sw>0) ? sw : 0;
	        saldo_maw = (sw<0) ? -sw : 0;
	        // n01 carries the captions and n02 the values, placed in the second, fourth, sixth and
	        // eighth positions with empty strings between them.
	        DruP("n01","","Obroty WN","","Obroty MA","","Saldo WN","","Saldo Ma");
	        DruP("n02","",wn,"",ma,"",saldo_wn,"",saldo_ma);
	        // Called between the base-amount block and the second block, whose captions end in
	        // "$$" and whose values come from kwotaw.
	        LineMove(0,2);
	        DruP("n01","","Obroty WN $$","","Obroty MA $$","","Saldo WN $$","","Saldo Ma $$");
	        DruP("n02","",wnw,"",maw,"",saldo_wnw,"",saldo_maw);
	    }
	    /// <summary>
	    /// Emits one detail line. It increments lp and prints it, followed by the 23 values of t in
	    /// the order A90 selects them: t[0] is rrrrmm, t[9] kwota, t[21] kwotaw and t[22] the
	    /// joined order text.
	    /// </summary>
	    public void A01()
	    {
	        lp += 1;
	        DruP("p03",lp,t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12],t[13],t[14],t[15],t[16],t[17],t[18],t[19],t[20],t[21],t[22]);
	    }
	    /// <summary>
	    /// Declares the cell layout of each row type with one Rtf call per cell, in column order.
	    /// Each call gives a code, font, alignment, a boolean and three colours. DruP calls pass
	    /// their values in the same order, so the count and order of calls per row id must follow
	    /// the values printed for it.
	    /// </summary>
	    public override void Init()
	    {
	        // p00 is the red caption row with 24 cells. Its codes equal those of p01 and p02
	        // except at the twelfth cell (18X against 15X) and the eighteenth (24X against 7X).
	        Rtf("p00","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","18X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","2X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","24X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("p00","21X",Fonts.Arial8,Alignment.Center,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        // p01 and p02 are the dark blue heading rows printed by A91. They use identical cell
	        // codes, so the two lines of each split caption line up.
	        Rtf("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","2X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p01","21X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","1X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","16X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","15X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","2X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","7X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","8X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("p02","21X",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        // p03 is the black detail row printed by A01: lp first, then the A90 columns. The
	        // first cell is left-aligned and most of the rest right-aligned.
	        Rtf("p03","5X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","7X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","1X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        // The fourth cell, koszty (t[2]), uses the code "L" rather than an nX code.
	        Rtf("p03","L",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","5X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","3X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","1X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","16X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        // Cell for kwota (t[9]). The braces hold a three-section pattern in .NET custom
	        // numeric format syntax (positive;negative;zero) with an empty zero section. The same
	        // pattern is used for kwotaw and for the totals in n02.
	        Rtf("p03","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","20Z",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","2X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","13X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        // The "AyyyyMMdd" code applies to d_dowodu, d_vat and term_p here, and to data_kurs
	        // further down.
	        Rtf("p03","AyyyyMMdd",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","AyyyyMMdd",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","AyyyyMMdd",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","26Z",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","AyyyyMMdd",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        // Cell for kwotaw (t[21]), with the same numeric pattern as kwota.
	        Rtf("p03","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        Rtf("p03","19X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
	        // n00 has ten red cells and is not printed by the methods here. n01 and n02 are the
	        // summary caption and value rows that A00 prints.
	        Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n00","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n00","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n00","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.Red,KnownColor.Red,KnownColor.White);
	        Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n01","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n01","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n01","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n02","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        // The numeric cells of n02 are the second, fourth, sixth and eighth. These are the
	        // positions where A00 places wn, ma, saldo_wn and saldo_ma, and their currency
	        // counterparts.
	        Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n02","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n02","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n02","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n02","{###### ### ##0.00;-###### ### ##0.00;}",Fonts.Arial8,Alignment.Left,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n02","8X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rtf("n02","7X",Fonts.Arial8,Alignment.Center,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
	        Rozmiar(100,0);
	        MarginesInit(0,4,4,2);
	        Orientacja(true);
	        Skala(1,100);
	        // Turns off the separator before the first column for p00 and the three summary rows.
	        // p01–p03 are not passed here.
	        SeparatorBeforeFirstColumn("p00",false);
	        SeparatorBeforeFirstColumn("n00",false);
	        SeparatorBeforeFirstColumn("n01",false);
	        SeparatorBeforeFirstColumn("n02",false);
	        // The heading and detail rows all get Courier New 12 and the same trailing arguments.
	        // They differ only in the first number: 2 for p01, 1 for p02 and 4 for p03.
	        FormatRow("p01",2,0,0,2,2,Fonts.CourierNew12);
	        FormatRow("p02",1,0,0,2,2,Fonts.CourierNew12);
	        FormatRow("p03",4,0,0,2,2,Fonts.CourierNew12);
	        TopBorder("p01",0,24,0,2);
	        BottomBorder("p01",0,24,0,2,0);
	        TopBorder("p02",0,24,0,2);
	        BottomBorder("p02",0,24,0,2,0);
	        TopBorder("p03",0,24,0,2);
	        BottomBorder("p03",0,24,0,2,0);
	        // The summary rows n01 and n02 get the same FormatRow settings as p01. Their borders
	        // below use 0 where the p rows use 24.
	        FormatRow("n01",2,0,0,2,2,Fonts.CourierNew12);
	        FormatRow("n02",2,0,0,2,2,Fonts.CourierNew12);
	        TopBorder("n01",0,0,0,2);
	        BottomBorder("n01",0,0,0,2,0);
	        TopBorder("n02",0,0,0,2);
	        BottomBorder("n02",0,0,0,2,0);
	    }
	}
}
