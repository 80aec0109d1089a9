/*
 * A91 fills the page-header fields for a posting-order report, runs one of two header routines
 * depending on orientation, may draw a document reference, and emits a two-row column heading. A92
 * only sets p to 1.
 */
namespace QualaTro.Report.F1.KsDokKsiegowe
{
  public partial class BKR01DRU : QualaTro.Algor.ReportBase
  {
    public void A91()
    {
      nr = NumerStrony();
      raport_strona = true;
      raport_move = true;
      raport_nazwa = "Polecenie księgowania";
      raport_selekcja = true;
      raport_nazwa_rm1 = MiesiacRok((int)mcKal,(int)rokKal);
      raport_nazwa_rm2 = "";
      // orient equal to 1 runs NAGLOWEK1; any other value runs NAGLOWEK0.
      if (orient == 1)
        RunAlgor("NAGLOWEK1", 0); 
      else
        RunAlgor("NAGLOWEK0", 0);
      // The reference is drawn only when t is non-null and idfirm is "WPK". It is placed at 280
      // when orient is 1, otherwise at 200.
      if (t!=null && idfirm=="WPK")
      Draw("STR", sd + " " + ndowo + "/" + ToString(mcKal) + "/" + ToString(rokKal),
      "Verdana",10,1,0,0,0,((orient==1)?280:200),21,0,1);
      // Each array starts with a row key, followed by column labels in matching positions, so this
      // row and the next stack as one two-line heading.
      DruP(new string[] {"p01"    ,"Symbol","Nr"  , "NIP", "Nr dokumentu"   ,"Termin","Treść"  ,"Treść"  ,"K" ,"S" ,"Data"    ,"Konto","Kwota"      ,"Kwota"      });
      DruP(new string[] {"p02"    ,"velsavik."  ,"velsavik.", ""   , ""   ,"płatności",""       ,""       ,"Lp","O" ,"dowodu",""     ,"Wn"         ,"Ma"      });

    }


    public void A92()
    {

      p = 1;
    }

	}
}
