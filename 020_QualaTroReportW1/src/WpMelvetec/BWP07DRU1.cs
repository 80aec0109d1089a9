/*
 * Prints a handover form for equipment whose responsible person changes. A00 reads the current
 * record into T, looks up the receiving person's description into TD, and gathers document ids
 * into st, either from the selected rows of grid WP07 or from the record itself. It then calls
 * RunAlgor with 90 and Header with 91, matching A90 and A91. A90 reads company data and queries
 * one row per document, optionally narrowed to the person and date in T. A91 draws the title and
 * recipient boxes, A01 prints one numbered row per result using lp, and A02 closes with a
 * signature block.
 */
using System;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
    public class BWP07DRU1 : ReportBase
    {
        public void A99()
        {
        }
        /// <summary>
        /// Reads two result sets in order: company data into TFirma first, then the document list,
        /// which stays as the open query. It reads T and st, so A00 must have filled both before
        /// this runs.
        /// </summary>
        public void    A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,idfirm FROM iksys.v_firma1 " );
            SqlOpenQuery();
            TFirma = ReadSelect();

            // Previous holder comes from the subquery: the latest wp_dokumenty row for the same
            // item that precedes this document, ordered by date and then by id, so the document
            // itself is never chosen.
            s1 = @"
            	  select
            		nr_inw,
                    s.nazwa,
            		velsavik.numer_dok||' /'||typ.typ,
            		
            		(select o1.opis from wp_dokumenty d1
                         left join wp_osoby o1 on o1.id=d1.id_wp_osoby 
                        where d1.id_wp_ewidencja=s.id and (d1.data<velsavik.data or (d1.data=velsavik.data and d1.id<velsavik.id))
                        order by d1.data desc,d1.id desc limit 1),
                    o.opis,
                    ks.jmiar
            		from wp_dokumenty velsavik
                    left join wp_ewidencja s on s.id=velsavik.id_wp_ewidencja
                    left join wp_jmiar ks on ks.id=s.id_wp_jmiar
            		left join wp_typ_dokumentu typ on typ.id=velsavik.id_wp_typ_dokumentu
                    left join wp_osoby o on o.id=velsavik.id_wp_osoby
            		WHERE  typ.typ~'.' and velsavik.id = any(cast(string_to_array(:ids, ',') as bigint[])) and 1=1
                   
            		ORDER BY numer
            	 ";
                  
            // The literal 1=1 keeps the WHERE clause valid when no person is given, and it occurs
            // only once in s1, so Replace swaps exactly that spot for the person-and-date filter.
            // The condition typ.typ~'.' is a regex match that needs at least one character, so
            // documents with no type row or an empty type are dropped, and the left join to
            // wp_typ_dokumentu behaves like an inner join.
            if (!IsEmpty(T[1]))
            {
            s1=Replace(s1,"1=1","velsavik.id_wp_osoby=:id_osoby and velsavik.data=cast(:data as date)");
            }

            SqlSetCommand(s1);
            // :ids is split on commas and cast to bigint[], so st must be a comma-separated list
            // of integers; for example "12,15" matches documents 12 and 15, and a non-numeric
            // entry makes the cast fail.
            SqlAddParameterT<string>("ids",st);
            // This uses the same test as the Replace above: the unfiltered text has no :id_osoby
            // or :data placeholders, so these parameters may only be bound when the filter was
            // inserted.
            if (!IsEmpty(T[1]))
            {
                SqlAddParameterT<long>("id_osoby",T[1]);
                SqlAddParameterT<DateTime>("data",T[2]);
            }
            SqlOpenQuery();

        }

        /// <summary>
        /// Builds the page header. It sets the report flags, runs the shared NAGLOWEK1 algorithm,
        /// and then draws two boxes: the form title ("Equipment", "Change of responsible person")
        /// and the recipient with the handover date.
        /// </summary>
        public void A91()
        {
            
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_nazwa_rm1 = " ";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK1");
               
            Draw	( "REC",12,30,190,15,100,100,100);
            Draw	( "STR","Wyposażenie","Verdana",12,1,0,0,0,90,33,0);
            Draw	( "STR","Zmiana osoby odpowiedzialnej","Verdana",12,1,0,0,0,65,38,0);

            Draw	( "REC",12,45,190,15,100,100,100);
            Draw	( "STR","Przekazane do     :","Verdana",10,1,0,0,0,16,47,0);
            // TD[0] is the person description looked up in A00, or the blank entry A00 stores when
            // the record has no person id.
            Draw	( "STR",TD[0],"Verdana",10,1,0,0,0,64,47,0);
            
            Draw	( "STR","Data przekazania :","Verdana",10,1,0,0,0,16,53,0);
            // T[2] is the data_dok field read in A00, printed as day.month.year, for example
            // 05.03.2024.
            Draw	( "STR",Format(T[2],"dd.MM.yyyy"),"Verdana",10,1,0,0,0,64,53,0);
            Draw	( "STR","Specyfikacja wyposażenia:","Verdana",9,0,0,0,0,12,62,0);

			    LineMove(1,35);    
                
  
            // The two header lines each give six values, one per column defined for p01 and p02 in
            // Init: row number, inventory number, unit, name, document number, and "taken over
            // from". Splitting each heading across the two lines lets them fit the narrow widths.
            DruP	( "p01","Lp.","Numer        ","J.M.","Nazwa","Numer      ","Przejęte od");
            DruP	( "p02","   ","Inwentarzowy ","   ","      ","dokumentu ","            ");
        }
	
	/// <summary>
	/// Entry point. It fills the shared state (T, TD, st, lp, raport) before the query and header
	/// steps read it, so the assignments must stay above the RunAlgor and Header calls.
	/// </summary>
	public void    A00() 
	{

            // Field order fixes the indices used everywhere: T[0] id, T[1] person id, T[2]
            // document date, T[3] document id.
            T = ReadField("id","id_wp_osoby","data_dok","id_dok");
        
        
            // Runs the person lookup only when a person id exists. Otherwise TD is still given a
            // one-entry table, so A91 can read TD[0].
            if (!IsEmpty(T[1]))
            {
                SqlSetCommand("select  opis from wp_osoby where id=:id");
                SqlAddParameterT<long>("id",T[1]);
                SqlOpenQuery();
                TD=ReadSelect();
            }
            else TD=Tabl("");
            // Selected rows in grid WP07 take priority. When nothing yields an id, the current
            // record's own document id T[3] is used, so st always feeds :ids in A90.
            st=GridSelRowField("WP07","id_dok");
            if (IsEmpty(st)) st=ToString(T[3]);
       
        // Resetting lp here makes A01 number the first printed row 1.
        lp=0;
        raport="BWP07DRU1";
		RunAlgor(raport,90);
        Header(raport,91);
        TOrder=Tabl(0);
        TKumul=Tabl(0);
        SqlSorti("t",TOrder,TKumul);
    }
    
    /// <summary>
    /// Prints one result row and advances the running number. lp is incremented before DruY, so
    /// rows read 1, 2, 3 and so on.
    /// </summary>
    public void A01()
    {
        lp=lp+1;
     
       
        // The t indices follow the column order of the select built in A90: t[0] inventory number,
        // t[5] unit, t[1] item name, t[2] document number joined with its type, and t[3] the
        // previous holder from the subquery.
        DruY("p03",lp,t[0],t[5],t[1],t[2],t[3]);
    }
    
    /// <summary>
    /// Closes the list with a "Received by", dotted line, and "Date and signature" block. Each of
    /// the three p04 lines fills only the sixth column, leaving the first five empty.
    /// </summary>
    public void A02()
    {
        p2=0;
        LineMove(1,3);
        
        // LineMin is called with 4 and the p04 style before the three signature lines are printed.
        LineMin(4,"p04");
        DruP("p04","","","","","","Przyjął");
        DruP("p04","","","","","","................................................."); 
        DruP("p04","","","","","","Data i podpis");
    }
    
    /// <summary>
    /// Defines every row style used by the report. Each Rtf call appends one column to the named
    /// style with a width code, font, alignment, a boolean flag, and colours, so column order
    /// within a style is the order of the calls. p01, p02 and p04 share the widths 3X, 9X, 9X, 25X,
    /// 3X, 5X. In p03 and P03, the fourth and sixth columns are given as 40Y and 25Y instead.
    /// </summary>
    public override void   Init()
    {
        Rtf	("x00","37X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x00","5X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x00","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
        
        Rtf	("x01","37X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x01","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x01","43X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
        
        Rtf	("x02","37X",Fonts.CourierNew10,Alignment.HCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x02","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x02","43X",Fonts.CourierNew10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
        
        Rtf	("x03","37X",Fonts.CourierNew10,Alignment.HCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x03","5X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x03","43X",Fonts.CourierNew10,Alignment.HCenter,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);  
        
        Rtf	("x04","37X",Fonts.CourierNew10,Alignment.HCenter,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x04","5X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
        Rtf	("x04","43X",Fonts.CourierNew10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

        Rtf	("p00","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p00","15X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p00","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p00","36X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p00","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("p00","29X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        
        // P00 repeats the p00 columns exactly under the capital-letter name.
        Rtf	("P00","4X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("P00","15X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("P00","4X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("P00","36X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("P00","8X",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("P00","29X",Fonts.Arial8,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        
        
        Rtf	("p01","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p01","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p01","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p01","25X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p01","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("p01","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        
        
        Rtf	("p02","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p02","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p02","9X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p02","25X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("p02","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("p02","5X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        
        Rtf	("p03","3X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p03","9X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p03","9X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p03","40Y",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("p03","3X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("p03","25Y",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        
        // P03 repeats the p03 columns under the capital-letter name. Below, its FormatRow call
        // differs from p03's only in the first argument, 0 instead of 1.
        Rtf	("P03","3X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("P03","9X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("P03","9X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("P03","40Y",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("P03","3X",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("P03","25Y",Fonts.Arial7,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        Rtf	("p04","3X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("p04","9X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p04","9X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p04","25X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White); 
        Rtf	("p04","3X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
        Rtf	("p04","5X",Fonts.Arial8,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);

        // After the columns, margins, scale, and the per-style row formats and borders are set.
        // The x styles use CourierNew10 in DarkSlateGray and the p styles use CourierNew12 in
        // black.
        MarginesInit	(0,3,5,2);
        Skala	(1,100);
        SeparatorBeforeFirstColumn	("x04",false);
        ///row
        FormatRow	("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        TopBorder	("x01",0,3,1,4,KnownColor.DarkSlateGray);
        BottomBorder	("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
        
        FormatRow	("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);    
        FormatRow	("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);

        FormatRow	("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
        BottomBorder	("x04",0,3,1,2,0,KnownColor.DarkSlateGray);

    	///row
        FormatRow	("p01",2,0,6,3,3,Fonts.CourierNew12,KnownColor.Black);
        TopBorder	("p01",0,6,2,3,KnownColor.Black);
        BottomBorder	("p01",0,6,2,3,0,KnownColor.Black);
        //row
        FormatRow	("p02",1,0,6,3,3,Fonts.CourierNew12,KnownColor.Black);
        TopBorder	("p02",0,6,2,3,KnownColor.Black);
        BottomBorder	("p02",0,6,2,3,0,KnownColor.Black);
        //row
        FormatRow	("p03",1,0,6,5,5,Fonts.CourierNew12,KnownColor.Black);
        TopBorder	("p03",0,6,0,5,KnownColor.Black);
        BottomBorder	("p03",0,6,0,5,0,KnownColor.Black);
        //row
        FormatRow	("P03",0,0,6,5,5,Fonts.CourierNew12,KnownColor.Black);
        TopBorder	("P03",0,6,0,5,KnownColor.Black);
        BottomBorder	("P03",0,6,0,5,0,KnownColor.Black);
        
        // p04 gets the same SeparatorBeforeFirstColumn false setting as x04. Its border calls pass
        // 0 where p01 to P03 pass 6, so its lines are formatted apart from the table rows above.
        SeparatorBeforeFirstColumn	("p04",false);
        FormatRow	("p04",0,0,6,5,5,Fonts.CourierNew12,KnownColor.Black);
        TopBorder	("p04",0,0,0,5,KnownColor.Black);
        BottomBorder	("p04",0,0,0,5,0,KnownColor.Black);
    }

    }
    
}
