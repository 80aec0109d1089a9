/*
 * Sets the title, subtitles and print flags for an account turnover and balance listing, runs a
 * header chosen by orientation, and prints the opening line and two column-heading rows.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlZois3
{
  public partial class ZOISZL3:ReportBase
  {
  
    public void A91()
    {
      raport_strona = true;
			raport_move = true;
			
			raport_nazwa="Zestawienie obrotów i sald ";
      if(idfirm=="WPK" && wersjad)raport_nazwa="Zestawienie obrotów i sald  +Bufor";  
  		if(idfirm== "REA"  ) raport_nazwa="Synthetic account /Zestawienie obrotów i sald/ ";

      raport_nazwa_rm1 = nazwa_rm1;
			raport_nazwa_rm2 = nazwa_rm2;
			
      // For 2018 and firm WPK, mca values 101 to 104 replace the subtitle copied above; any other
      // combination keeps nazwa_rm1.
      if(roka==2018 && (mca==101 && idfirm == "WPK"))
      raport_nazwa_rm1 = " Bilans zamknięcia "+roka.ToString()+" r.";	      

      if(roka==2018 && (mca==102 && idfirm == "WPK"))
      raport_nazwa_rm1 = " Korekta bilansu "+roka.ToString()+" r.";	      

      if(roka==2018 && (mca==103 && idfirm == "WPK"))
      raport_nazwa_rm1 = " Bilans zamknięcia po korektach "+roka.ToString()+" r.";	      

      if(roka==2018 && (mca==104 && idfirm == "WPK"))
      raport_nazwa_rm1 = " Przekształcenie bilansu zamknięcia "+roka.ToString()+" r.";	      

			
			raport_selekcja= true;			
			
			// An orientation of 1 selects NAGLOWEK1; every other value falls to NAGLOWEK0.
			if (orientacja == 1)
				RunAlgor("NAGLOWEK1");
			else
				RunAlgor("NAGLOWEK0");
			
			il_linii = 0;
			
			DruP("p11",beg_rap,"",tk[4],tk[5],tk[6],tk[7],tk[8],tk[9],tk[10],tk[11]);
			// The p11 line above has already used the incoming beg_rap, so only later reads see
			// this replacement.
			beg_rap = "z przeniesienia";
			
			DruP("p21","Konto","Nazwa konta","Bilans","otwarcia","Obroty","m-ca","Obroty","roczne","Saldo","");
			DruP("p22","     ","           ","Wn",	"Ma",	"Wn",	"Ma",	"Wn",	"Ma",	"Wn","Ma");
     
    
    }
  
  }
}
