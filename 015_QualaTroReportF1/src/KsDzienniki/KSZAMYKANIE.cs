/*
 * Builds a report listing, for each database reached through iksys.select_do_baz, the F1 archive
 * months of a chosen year that have an end date, with the date and the user. The form inputs are a
 * branch pattern and a month range. The main entry loads firm data, then builds and opens the
 * archive query, then prints the headings and sorts the result into t1. Each row of t1 is then
 * printed by the per-row step. The SQL is filled in by replacing the placeholder predicates 1=1
 * and 2=2, so each must appear only where a filter belongs.
 */
using QualaTro.Algor;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace QualaTro.Report.F1.KsDzienniki
{       public class KSZAMYKANIE : ReportBase
       {
		/// <summary>
		/// Reads the single firm view into TFirma. The date d is sent as parameter d and turned in
		/// SQL into a "place, dn. dd.mm.yyyy r." string, so the printed date depends on d and not
		/// on the database clock.
		/// </summary>
		public void A90()
				{      
				d = Data();
				SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin,miejsc::text || ', dn. '::text||to_char(:d::timestamp, 'dd.mm.yyyy r.'::text), idoddz FROM iksys.v_firma ", 0); 
				SqlAddParameter("d",d);
				SqlOpenQuery(0);
				TFirma = (object[]) ReadSelect(0);
				}

    /// <summary>
    /// Builds the archive query text in s1 and opens it as query 0, whose rows A00 later sorts into
    /// t1.
    /// </summary>
    public void A80() //query
		{ 

		 // A year from 1 to 2089 takes the plain variant; any other value takes the variant that
		 // looks up the user from a later archive row.
		 if (roka>0&&roka<2090)
		 {
         // DISTINCT ON (rok_kal, mc_kal) with startdate desc keeps only the newest run per month.
         // The outer query drops rows with no end date (a[3]), removes underscores from the
         // database name and prints the month as abs, so -101 shows as 101.
         s1 = @" 

select replace(baza,'_','') as baza, a[1] as rok,abs(a[2]::int) as mc,to_char(a[3]::date,'dd-MM-yyyy') as kiedy, a[4] as kto from iksys.select_do_baz($$ 

  select distinct on (rok_kal,mc_kal) array[rok_kal::text,mc_kal::text,enddate::text,uzyt::text] as a  
  from iksys.moduly_arch 
  where modul='F1'  and  mc_kal in (1,2,3,4,5,6,7,8,9,10,11,12,-101,-102,-103,-104)  and  (rok_kal)=(:rok) and 2=2  
  order by  rok_kal,mc_kal,startdate desc 
$$::text) x (baza text,a text[]) where 1=1 and a[3] is not null order by baza, abs(a[2]::int)

                " ;
		 }
		 else
		 { 
 
             // Here the user column, for rows from 2021 on, is taken from the next archive row of
             // the same module, ordered by year and absolute month. It falls back to the row's own
             // uzyt when no later row exists.
             s1 = @"

        select replace(baza,'_','') as baza, a[1] as rok,abs(a[2]::int) as mc,to_char(a[3]::date,'dd-MM-yyyy') as kiedy, a[4] as kto from iksys.select_do_baz($$ 

        select distinct on (rok_kal,mc_kal) array[rok_kal::text,mc_kal::text,enddate::text,

        coalesce((select b.uzyt from iksys.moduly_arch b where (a.rok_kal)>=(2021) and a.modul=b.modul and (b.rok_kal,abs(b.mc_kal))>(a.rok_kal,abs(a.mc_kal)) order by rok_kal,abs(mc_kal)  limit 1),uzyt)::text

    
        ] as a  
        from iksys.moduly_arch a
        where modul='F1'  and  mc_kal in (1,2,3,4,5,6,7,8,9,10,11,12,-101,-102,-103,-104)  and  (rok_kal)=(:rok) and 2=2  
        order by  rok_kal,mc_kal,startdate desc 
        $$::text) x (baza text,a text[]) where 1=1 and a[3] is not null order by baza, abs(a[2]::int)
            

                    ";
		 }



           // The year is spliced in as text because the inner query travels inside a $$ string
           // literal, where a bound parameter would not be substituted.
           s1=s1.Replace(":rok",roka.ToString());        
           // A non-empty konto becomes a case-insensitive regex on the database name, with single
           // quotes doubled so the pattern stays one SQL literal. An empty konto leaves 1=1, so no
           // database is filtered out.
           String @and = (konto != "") ? "baza~*'" + ((String) ("" + konto)).Replace("'", "''") + "'" : "1=1";
           s1 = s1.Replace("1=1", @and);


         
          // The month bounds replace 2=2 inside the per-database query and compare against
          // abs(mc_kal), so entries -101..-104 match bounds 101..104. For example, m_kalz1 = "3"
          // and m_kalz2 = "6" give "abs(mc_kal) between 3 and 6". With neither bound set, 2=2
          // stays and every month passes.
          if (!IsEmpty(m_kalz1) && !IsEmpty(m_kalz2))
                s1 = s1.Replace("2=2", " abs(mc_kal) between " + Liczba(m_kalz1) + " and " + Liczba(m_kalz2));
            else
            {
                if (!IsEmpty(m_kalz1))
                    s1 = s1.Replace("2=2", " abs(mc_kal)>=" + Liczba(m_kalz1));
                else
                {
                    if (!IsEmpty(m_kalz2))
                        s1 = s1.Replace("2=2", " abs(mc_kal)<=" + Liczba(m_kalz2));
                }

            }
        SqlSetCommand(s1);
        SqlOpenQuery(0);
        }

	/// <summary>
	/// Turns a form value into an invariant-culture number literal for SQL, e.g. "12" gives "12".
	/// Text that does not parse gives "null", and a comparison with null is never true, so such a
	/// bound matches no rows.
	/// </summary>
	private static String Liczba(object wartosc)
	{
		decimal liczba;
		return Decimal.TryParse(Convert.ToString(wartosc), NumberStyles.Number, CultureInfo.InvariantCulture, out liczba) ? liczba.ToString(CultureInfo.InvariantCulture) : "null";
	}

	/// <summary>
	/// Sets the report title and the year subtitle and runs the shared NAGLOWEK0 heading. It then
	/// prints the column heading row p21 and a blank spacer row p23 in the same five columns.
	/// </summary>
	public void A91()                                                                
	{    
		raport_strona = true;
		raport_move = true;
		raport_nazwa = "Zestawienie zamykania miesięcy księgowych";
		raport_nazwa_rm1 = "Rok " + roka.ToString();
		raport_nazwa_rm2 = "";
		raport_selekcja = true;

		RunAlgor("NAGLOWEK0", 0); 
		DruP(new String[]{"p21","Oddział","Rok","Mc","Data","Osoba"});
		DruP(new String[]{"p23","       ","    ","  ","     ","     "});

	} 
	/// <summary>
	/// An empty konto is normalised to "" so A80 can test it with !=. Steps 90 and 80 run first, so
	/// the firm data and the open query exist before the header step 91 and the sort. The selekcja
	/// flag is set only while the header is printed.
	/// </summary>
	public void A00()
		{	   konto = IsEmpty(konto) ? "" : konto;
		       RunAlgor(raportShort, 90);
		       RunAlgor(raportShort, 80);
		       selekcja = true;
		       Header(raportShort, 91);
		       selekcja = false;
		       // TOrder and TKumul are both built from Tabl(0) and passed to SqlSorti, which fills
		       // t1, the table that A01 reads from.
		       TOrder = Tabl(0);
		       TKumul = Tabl(0);
		       SqlSorti("t1", TOrder, TKumul, 1);
		}

		public void A01()            //REALIZACJA
		{       
				// The five columns are database, year, month, closing date and user, in the order
				// that A91 gives the headings.
				DruP("p01", t1[0], t1[1], t1[2], t1[3], t1[4]);
		}

private object myoddzial = "";

		/// <summary>
		/// Declares the three form inputs with shared layout settings. konto (the branch pattern)
		/// and the month bounds m_kalz1 and m_kalz2 are the variables that A00 and A80 read, and
		/// ComboRokMc adds the year choice.
		/// </summary>
		public void A99()
		{	
			choiceList    = "";
   			dropDownStyle = 0;
   			maskEdit      = "";
			widocznosc    = 3;
			varName     ="kon";
			fieldName   ="aa.konto";
			parName     ="kkk";
			maxLength   =100;
			numLength   =10;
			dotLength   =0;
			foreColor   ="0;0;0";
			backColor1  ="230;232;222";
			backColor2  ="237;235;224";
			gradientStyle = 0;
			oper      ="";
			equal     ="";
			lessThen  ="";
			greaterThen="";
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"konto","konto","konto",  widocznosc,"Oddział",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);


			// The labels give the range 1..104 because A80 compares the bounds with the absolute
			// month, which reaches 101..104 for the negative entries.
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"m_kalz1","m_kalz1","m_kalz1",  widocznosc,"Mc od  1..104",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"m_kalz2","m_kalz2","m_kalz2",  widocznosc,"Mc do  1..104",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
				ComboRokMc(true);

		}
	

		/// <summary>
		/// Defines the cell widths, alignment and borders for each row style. Styles p21, p22, p23
		/// and p01 share the widths 14, 6, 5, 10 and 20, so headings and data rows line up.
		/// </summary>
		public override void Init()                                              //FORMAT WYDRUKU 
				{
				    Rtf (  "p00", "14X", Fonts.Arial8     , Alignment.MiddleLeft       , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
				    Rtf (  "p00",  "6X", Fonts.Arial8     , Alignment.MiddleRight      , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p00",  "5X", Fonts.Arial8     , Alignment.MiddleRight      , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p00", "20X", Fonts.Arial8     , Alignment.MiddleRight      , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p00", "20X", Fonts.Arial8     , Alignment.MiddleRight      , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  

				    Rtf (  "p21", "14X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
				    Rtf (  "p21",  "6X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p21",  "5X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p21", "10X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p21", "20X", Fonts.Arial8     , Alignment.MiddleCenter     , true, KnownColor.Black, KnownColor.Black, KnownColor.White);  

				    Rtf (  "p22", "14X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
				    Rtf (  "p22",  "6X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p22",  "5X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p22", "10X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p22", "20X", Fonts.Arial8     , Alignment.MiddleCenter     , true, KnownColor.Black, KnownColor.Black, KnownColor.White);  

				    Rtf (  "p23", "14X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);
				    Rtf (  "p23",  "6X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p23",  "5X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p23", "10X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p23", "20X", Fonts.Arial8     , Alignment.MiddleCenter     , true, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    
				    // Data rows put the database name on the left, year and month on the right,
				    // the date in the centre and the user on the left.
				    Rtf (  "p01", "14X", Fonts.Arial8     , Alignment.MiddleLeft       , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p01",  "6X", Fonts.Arial8     , Alignment.MiddleRight      , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p01",  "5X", Fonts.Arial8     , Alignment.MiddleRight      , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p01", "10X", Fonts.Arial8     , Alignment.MiddleCenter     , false, KnownColor.Black, KnownColor.Black, KnownColor.White);  
				    Rtf (  "p01", "20X", Fonts.Arial8     , Alignment.MiddleLeft       , true, KnownColor.Black, KnownColor.Black, KnownColor.White);  

				    // Sets the page margins, the orientation flag and the scale that apply to the
				    // whole printout.
				    MarginesInit (1, 5, 5, 2);
				    Orientacja (false);
				    Skala(100,95);

					// Sets each row style's font and spacing values, so the heading rows p21 and
					// p23 and the data rows p01 get their own line settings.
					FormatRow ("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
					FormatRow ("p22", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
					FormatRow ("p23", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

					FormatRow ("p01", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
					FormatRow ("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

					TopBorder ("p21", 0, 5, 1, 2, KnownColor.Black);
					BottomBorder("p21", 0, 5, 1, 2, 0, KnownColor.Black);

					TopBorder ("p22", 0, 5, 1, 1, KnownColor.Black);
					BottomBorder("p22", 0, 5, 1, 1, 0, KnownColor.Black);

					TopBorder ("p23", 0, 5, 1, 2, KnownColor.Black);
					BottomBorder("p23", 0, 5, 1, 2, 0, KnownColor.Black);

					TopBorder ("p01", 0, 5, 1, 1, KnownColor.Black);
					BottomBorder("p01", 0, 5, 1, 1, 0, KnownColor.Black);

					TopBorder ("p02", 0, 5, 1, 2, KnownColor.Black);
					BottomBorder("p02", 0, 5, 1, 2, 0, KnownColor.Black);
				}
		}
}
