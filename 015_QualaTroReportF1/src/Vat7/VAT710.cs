/*
 * Prints a VAT-7 declaration form. A00 registers two page background images and runs the A90 query
 * for the declaration selected in KA09. It draws the first background, then draws each returned
 * field value at its stored position and font. A44 stamps the print time and, on confirmation,
 * sets the status to W.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Vat7
{
	public class VAT710 : ReportBase
	{
		public void A90()
		{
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
			SqlOpenQuery( 1);
		}
		public void A00()
		{
			AlgDruk = 44;
			flaga = 0;
			czyt_sciez = GetPath( 0);
			sciezka = czyt_sciez + "vat7_(10)_1.png";
			EmfToSpoolStream(sciezka, "vat");
			sciezka = czyt_sciez + "vat7_(10)_2.png";
			EmfToSpoolStream(sciezka, "vat1");
			raport = "VAT710";
			A90();
			Draw("EMF",0,0,210,297, "vat");
			dynamic row;
			while (SqlRead( 1, out row))
			{
				// Column 0 is the page number, and the flag makes the switch to the second page
				// and its background happen only once.
				if (row[0] == 2)
				{
					if (flaga == 0)
					{
						NowaStrona();
						Draw("EMF",0,0,210,297, "vat1");
						flaga = 1;
					}
				}
				// Rows with no data type are formatted with their format string.
				if (IsEmpty(row[9]))
				{
					w = Format(row[1], row[8]);
				}
				else if (row[9] == "BOOL")
				{
					// BOOL fields print X only for the value "1".
					w = ((row[1] == "1") ?  "X"  :  "");
				}
				else if (row[9] == "TAKNIE")
				{
					w =  "X" ;
					// An X is always drawn here. When the value isn't "1", the x offset in column
					// 10 moves it sideways, so x 100 with offset 20 draws at 120.
					row[5] = (row[1] == "1") ? row[5] : row[5] + row[10];
				}
				else if (row[9] == "TAKNIE2")
				{
					w =  "X" ;
					row[5] = (row[1] == "1") ? row[5] : row[5] + row[10];
				}
				else 
				{
					w = row[1];
				}
				Draw("STR", w, row[2], row[3], row[4], 0, 0, 0, row[5], row[6], 0, row[7]);
			}
		}
		public void A44()
		{
			// The print time is written before the question, so it is kept even if the user
			// declines.
			SqlSetCommand( " UPDATE ks_vat7 set d_druk=Now() where id=:KA09.id");
			SqlOpenQuery( 0);
			k = ShowM( "Zmianić status deklaracji na wysłaną ??", "Deklaracja VAT-7", 4);
			// A result of 6 is taken as the confirming answer.
			if (k == 6)
			{
				SqlSetCommand( "update ks_vat7 set status='W' where id=:KA09.id");
				SqlOpenQuery( 0);
			}
			// Refreshes the grid so it shows the new print time and status.
			GridRefresh( "KA09");
		}
		public override void Init()
		{
			MarginesInit( 0, 0, 0, 0);
		}

		public VAT710()
		{
		}
	}
}
