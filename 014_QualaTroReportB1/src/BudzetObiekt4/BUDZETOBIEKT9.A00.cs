/*
 * Sets up empty 20-cell rows, runs step 90 of raportShort, then sorts table "t" on its first three
 * columns. When il_dz exceeds 1, it starts a new page, runs step 91 and prints a RAZEM block built
 * from rtp, rtw and rtm.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt4
{
	public partial class BUDZETOBIEKT9 : ReportBase
	{
		public
		void A00 ()
		{
			// Both steps are needed: the first covers an unset variable, the second an empty
			// value, and either way wersja becomes ".".
			wersja = (IsVarNoEmpty("wersja")?wersja : ".");
			wersja = IsEmpty(wersja)?".":wersja;
			// tx is the row layout: four text cells, nine decimal cells (4 to 12), then seven text
			// cells.
			tx = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "");
			
			tp = TablCopy(tx);
			tw = TablCopy(tx);
			tm = TablCopy(tx);
			il_ob=0;
			il_dz=0;
			dtp = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "");
			dtw = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "");
			dtm = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "");
			rtp = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "");
			rtw = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "");
			rtm = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, "", "", "", "", "", "", "");
			start = true;
			selekcja=true;
//		proc rap
			RunAlgor(raportShort, 90);
			
//		druk 
			SetOrientation("p21");
			TOrder=Tabl(0,1,2);
			TKumul=Tabl(6,1);
			SqlSorti("t",TOrder,TKumul);
			if (il_dz>1) {
				t0[3]="";
				t0[13]="";
				t0[14]="";
				t0[17]="";
				t0[18]="";
				t0[19]="";
				NowaStrona(true);
				PartAdd(true);
//		proc rap
				RunAlgor(raportShort, 91);
//		druk razem
				DruP("p01","","","","","");
				DruP("p01","RAZEM","","","","");
				
				// Cells 6 to 10 add up to direct costs, adding cell 11 gives total costs, and the
				// result is cell 12 minus that total; for example 40 direct plus 10 gives 50, and
				// sales of 80 leave 30.
				b1=rtp[6]+rtp[7]+rtp[8]+rtp[9]+rtp[10];
				b2=rtw[6]+rtw[7]+rtw[8]+rtw[9]+rtw[10];
				b3=rtm[6]+rtm[7]+rtm[8]+rtm[9]+rtm[10];
				k1=b1+rtp[11];
				k2=b2+rtw[11];
				k3=b3+rtm[11];
				w1=rtp[12]-k1;
				w2=rtw[12]-k2;
				w3=rtm[12]-k3;
				// The last column adds the w and m values and leaves out p.
				DruP("p02","Robocizna     ",rtp[6],rtw[6],rtm[6],rtw[6]+rtm[6]);
				DruP("p02","Materiał      ",rtp[7],rtw[7],rtm[7],rtw[7]+rtm[7]);
				DruP("p02","Sprzęt        ",rtp[8],rtw[8],rtm[8],rtw[8]+rtm[8]);
				DruP("p02","Usługi obce   ",rtp[9],rtw[9],rtm[9],rtw[9]+rtm[9]);
				DruP("p02","K-ty pozostałe",rtp[10],rtw[10],rtm[10],rtw[10]+rtm[10]);
				DruP("p03","Razem k-y bezp. ",b1,b2,b3,b2+b3);
				DruP("p02","K-ty ogólne   ",rtp[11],rtw[11],rtm[11],rtw[11]+rtm[11]);
				DruP("p03","Razem koszty  ",k1,k2,k3,k2+k3);
				DruP("p03","Sprzedaż      ",rtp[12],rtw[12],rtm[12],rtw[12]+rtm[12]);
				DruP("p04","Wynik         ",w1,w2,w3,w2+w3);
			}
		}
	}
}
