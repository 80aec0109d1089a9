/*
 * Prints a VAT-7 declaration for the current KA09 record by drawing two page background images and
 * overlaying field values from the database. A00 registers both backgrounds, calls A90 to open
 * result set 1, and draws page one. It then draws each row's text, starting a second page with the
 * other background at the first page-2 row. A44 stamps the print time and, if the user confirms,
 * sets the status to 'W'.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.Vat7
{
	/// <summary>
	/// VAT712
	/// </summary>
	public class VAT712 : ReportBase
	{
		public void A90()
		{
			// A00 reads the columns by position: 0 page, 1 value, 2 to 4 font, 5 x, 6 y, 7
			// alignment, 8 format, 9 data kind, 10 x shift.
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
			SqlOpenQuery(1);
		}

		public void A00()
		{
			AlgDruk = 44;
			flaga = 0;
			czyt_sciez = GetPath(0);
			sciezka = czyt_sciez + "vat7_(12)_1.png";
			EmfToSpoolStream(this,sciezka,"vat");
			sciezka = czyt_sciez + "vat7_(12)_2.png";
			EmfToSpoolStream(this,sciezka,"vat1");
			raport = "VAT712";
			A90();
			Draw("EMF",0,0,210,297,"vat");
			while(SqlRead(1, out dynamic rowdf))
			{
				if(rowdf[0]==2)
				{
					// flaga stops later page-2 rows from adding more pages.
					if(flaga==0)
					{
						NowaStrona();
						Draw("EMF",0,0,210,297,"vat1");
						flaga = 1;
					}
				}
				if(IsEmpty(rowdf[9]))
				{
					w = Format(rowdf[1],rowdf[8]);
				}
				else
				{
					if(rowdf[9]=="BOOL")
					{
						w = rowdf[1]=="1"?"X":"";
					}
					else
					{
						if(rowdf[9]=="TAKNIE")
						{
							w = "X";
							// An "X" is always drawn here; any value other than "1" shifts it
							// right, e.g. x 50 with shift 20 draws at 70.
							rowdf[5] = rowdf[1]=="1"?rowdf[5]:(rowdf[5])+(rowdf[10]);
						}
						else
						{
							if(rowdf[9]=="TAKNIE2")
							{
								w = "X";
								rowdf[5] = rowdf[1]=="1"?rowdf[5]:(rowdf[5])+(rowdf[10]);
							}
							else w = rowdf[1];
						}
					}
				}
				Draw("STR",w,rowdf[2],rowdf[3],rowdf[4],0,0,0,rowdf[5],rowdf[6],0,rowdf[7]);
			}
		}

		public void A44(  )
		{
			// The print time is written before the prompt, whatever the answer.
			SqlSetCommand(" UPDATE ks_vat7 set d_druk=Now() where id=:KA09.id");
			SqlOpenQuery(0);
			k = ShowM("Zmianić status deklaracji na wysłaną ??","Deklaracja VAT-7",4);
			if(k==6)
			{
				SqlSetCommand("update ks_vat7 set status='W' where id=:KA09.id");
				SqlOpenQuery(0);
			}
			GridRefresh( "KA09" );
		}
		public override void Init()
		{
			MarginesInit(0,0,0,0);
		}
	}
}
