/*
 * Prints one report row from t1 and adds its five amounts to the GRUPA, GRUPAALL and OGOLEM
 * totals, under a label chosen by kumulacja.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StPlan
{
   public partial class PLANAM: ReportBase
	{
     public void A01()
      {   
		 // Codes D, M and O take their label from t1 at 17, 16 and 15; any other code uses t1[12].
		 if ( kumulacja=="D" ) opis=t1[17];
		    else if ( kumulacja=="M" ) opis=t1[16];
		      else if ( kumulacja=="O" ) opis=t1[15];
			    else opis=t1[12];
		lp+=1;
	  FormatDruk("p03",!analit);
          DruP("p03",lp,t1[1],t1[2],t1[3],t1[4],t1[5],t1[7],t1[8],t1[9],t1[10],t1[11],t1[14],Format(t1[6],"###0.##"));
	  // The same five amounts feed all three totals; only OGOLEM has a fixed label.
	  DTVAdd("GRUPA","Razem "+opis,t1[7],t1[8],t1[9],t1[10],t1[11]);
	  DTVAdd("GRUPAALL","Razem "+opis,t1[7],t1[8],t1[9],t1[10],t1[11]);
	  DTVAdd("OGOLEM","Ogółem",t1[7],t1[8],t1[9],t1[10],t1[11]);
      }

   }
}
