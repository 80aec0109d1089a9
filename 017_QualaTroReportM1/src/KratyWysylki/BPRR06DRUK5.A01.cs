/*
 * A01 handles one data row held in t. When the package key in t[12] changes, it prints the
 * previous package's totals and, if the pallet in t[11] also changes, starts on a new page or the
 * lower half of the page before printing the header block. It then prints the row and saves its
 * values for the next call.
 */
using System.IO.Compression;
using System.Drawing.Printing;

namespace QualaTro.Report.M1.KratyWysylki
{
	/*	
		Program wypelnia formularz danymi z programu 
		Lista sprawdzajaca do wysylki
	*/
	
	public partial class BPRR06DRUK5 :Algor.ReportBase
	{
		
		public void A01()
		{
			if (t[17]==19699) kodkreskowy=true; else kodkreskowy=false;
			
			// A null key becomes "", so null and empty count as the same package below.
			t[12]=Coalesce(t[12],"");
			
			if (paczka!=t[12])
			{
				// While paczka is "<<>>", no totals are printed.
				if (paczka!="<<>>")
				{
					DruP("p02","","","Suma krat i stopni (szt)",suma);
					DruP("p03","","","Masa netto (kg)",Format(ToString(waga),"####### ##0.00##"));
				}
				
				if (maluj) A10();
				
				if (nr_pallete!=t[11])
				{
					if (nr_pallete!=0)
					{
						y=GetPosY();
						// The lower half is used only when y is non-zero and above 148 and srt
						// exceeds 2. Then LineMove shifts by 148-y+5, e.g. y=100 moves 53.
						if (y<148 && y!=0 && srt>2)
						{
							top=false;
							Draw("STR","-------------------------------------------------------------------------------------------------------------------------------------------","Arial",12,2,0,0,0,5,148,0);
							maluj=true;
							A10();
							LineMove(1,148-y+5);
						}
						else
						{
							top=true;
							NowaStrona();
							maluj=true;
							A10();
						}
					}
				}
				
				for (int i=0;i<2;i++)
				{
					AutoMin(i);
					DruP("p04","Zlecenie produkcyjne nr","",t[0]+"     (Nr kontr "+t[4]+")","Paczka nr "+t[5]);
					y=GetPosY();
					
					if (!IsEmpty(t[1]))
						DruP("p05","Umowa klienta nr","",t[1],"");
					else if (kodkreskowy)
						DruP(new string[] {"p05"," ","","",""});
					
					if (dane_d!=6)
					{
						DruP("p06","Klient","",t[2],"");
						DruP("p06","      ","",t[3],"");
					}
					else if (kodkreskowy)
					{
						DruP(new string[] {"p06"," ","","",""});
						DruP(new string[] {"p06"," ","","",""});
					}
					
					if (i==1 && kodkreskowy)
					{
						Draw("BAR","0039",ToString(t[16]),151,y,50,16);
						Draw("BOX",151,y+13,50,3,255,255,255);
						Draw("STR",t[16],"Verdana",11,1,0,0,0,170,y+13,0);
					}
					
					DruP(new string[] {"p21","Nr poz.","","Asortyment",	"Ilość"});
					
					// The first pass leaves t[14] blank p01 lines plus empty p02 and p03 lines.
					if (i==0)
					{
						il_el_p=ToInt(t[14]);
						for (int j=0;j<il_el_p;j++) DruP(new string[] {"p01","","","",""});
						DruP(new string[] {"p02","","","",""});
						DruP(new string[] {"p03","","","",""});
					}
					
					y=GetPosY();
				}
				// The new package's sum starts from this row.
				suma=0;
			}
			
			DruP("p01",t[6],t[15],t[7],t[8]);
			
			// These values drive the comparisons on the next call.
			zlec=t[0];
			paczka=t[12];
			suma=suma+t[8];
			waga=t[9];
			srt=t[10];
			nr_pallete=t[11];
		}

	}
}
