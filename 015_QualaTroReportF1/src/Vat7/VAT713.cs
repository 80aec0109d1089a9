/*
 * Prints a two-page VAT-7 declaration. A00 loads two background images as spool streams and draws
 * the first one. It then reads the A90 rows and draws each value at its stored coordinates,
 * starting the second page with the second background when it reaches the first page-2 row. A44
 * stamps the print time on the declaration, sets status 'W' when the user confirms, and refreshes
 * grid KA09.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.Vat7
{
	/// <summary>
    /// VAT713(13):Wydruk deklaracji vat 7 dwie strony
	/// </summary>
	public class VAT713 : ReportBase
	{
		// ----------- SQL - 1 ----------
		public void A90()
		{
			// Columns used by index in A00: 0 page, 1 value (the previous value wins when it is
			// present), 2-4 font with defaults, 5-6 x and y, 7 alignment, 8 format, 9 data type,
			// 10 x offset.
			s1 = @"
            	select
            		strona,
            		coalesce(wartosc_pop,wartosc) as wartosc,
            		coalesce(fontname,'ARIAL'),
            		coalesce(fontsize,12),
            		coalesce(fontstyle,0),
            		x,
            		y,
            		coalesce(wyrownanie,0),
            		format,
            		dekp.rodzaj_danych,
            		coalesce(x_przes,0)
            	from ks_vat7 v7
            	join ks_vat7_poz v7p on v7p.id_ks_vat7 = v7.id
            	join ks_vat7_dek dek on dek.wersja = v7.wersja
            	join ks_vat7_dek_poz dekp on dekp.id_ks_vat7_dek = dek.id and dekp.pozyc = v7p.pozyc
            	where v7.id =:KA09.id
            	order by v7p.pozyc
            	";
           	SqlSetCommand(s1);
           	SqlOpenQuery(1,null);
		}


		public void A00()
		{
			AlgDruk = 44;
			flaga = 0;
			czyt_sciez = GetPath(0);
			sciezka = czyt_sciez + "vat7_(13)_1.png";
			EmfToSpoolStream(sciezka,"vat");
			sciezka = czyt_sciez + "vat7_(13)_2.png";
			EmfToSpoolStream(sciezka,"vat1");
			raport = "VAT713";
	     	A90();
			Draw("EMF", 0 ,0,210,297,"vat");
			dynamic rs1;
			while (SqlRead(1, out rs1))
			{
	    		if ( rs1[0] == 2 ) 
	    		{
					// flaga makes the page break and the second background happen only once, at
					// the first page-2 row.
					if (flaga == 0)
	    			{
						NowaStrona();
						Draw("EMF", 0,0,210,297,"vat1");
					    flaga = 1;
					 }
	    		}
	    		if (IsEmpty(rs1[9]))
	    		{
	    			w = Format(rs1[1], rs1[8]);
	    		}
	    		else
	    		{
	    			if (rs1[9] == "BOOL")
	    			{
	    				// BOOL fields print "X" only when the value is "1".
	    				if (rs1[1]=="1") w = "X"; else w = "";
	    			}
	    			else
	    			{
	    				if (rs1[9] == "TAKNIE")
	    				{
	    					w = "X";
	    					// The mark is always "X", and only its position changes. A value of
	    					// "1" keeps x; any other value moves it right by the offset, for
	    					// example x 50 with offset 20 gives 70.
	    					rs1[5] = rs1[1]=="1" ? rs1[5] : rs1[5] + rs1[10];
	    				}
	    				else
	    				{
	    					if (rs1[9] == "TAKNIE2")
	    					{
	    						w = "X";
	    						rs1[5] = rs1[1]=="1" ? rs1[5] : rs1[5] + rs1[10];
	    					}
	    					else
	    					{
		            			w = rs1[1];
	    					}
	    				}
	    			}
	    		}
	    		Draw("STR", w, rs1[2], rs1[3], rs1[4], 0, 0, 0, rs1[5], rs1[6], 0, rs1[7]);
			}
  
		}
	    
		// ----------- SQL - 44 ----------
		public void A44()
		{
			SqlSetCommand(" UPDATE ks_vat7 set d_druk=Now() where id=:KA09.id");
			SqlOpenQuery();
			k = ShowM("Zmianić status deklaracji na wysłaną ??","Deklaracja VAT-7" ,4 );
			// The status changes only when ShowM returns 6. The print date is already saved either
			// way.
			if (k == 6)
			{
           		SqlSetCommand("update ks_vat7 set status='W' where id=:KA09.id");
           		SqlOpenQuery();
			}
        		GridRefresh("KA09");
		}
		public override void Init()
		{
			MarginesInit(0,0,0,0);
		}
    
 	}
}
