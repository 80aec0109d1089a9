/*
 * Imports a spreadsheet of coefficients into ks_tabwsp for the year and month chosen in the KK01B
 * toolbar and the current ksiegi value. A00 stops if the month is archived and offers to delete
 * that period's existing rows. It then reads each sheet row into the shared array v and inserts
 * it. A01 inserts the row held in v after rewriting its first two values, and A02 only stops the
 * progress display.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.ExcelOpg
{
public class OPGKWSPOL : AlgorBase {
  public void A00()
  {
    // Holds one sheet row, with column j stored in v[j-1].
    v = Tabl(new object[5]);
    rk = this.ToInt(GetToolStripValue("KK01B", "KK01B_rok_kal"));
    mk = this.ToInt(GetToolStripValue("KK01B", "KK01B_mc_kal"));
    ks = ksiegi;
    TN = RMKalArchiw("F1", rk, mk);
    if( TN ) { ShowM("Miesiąc archiwalny! Nie można importować danych.","Komunikat.",0,2); return ; } // ARCH RM Sprawdź czy miesiąc archiwalny
    SqlSetCommand("SELECT count(*) FROM ks_tabwsp WHERE rok_kal = :_rok_kal AND mc_kal=:_mc_kal AND ksiegi=:_ksiegi");
    SqlAddParameter("_rok_kal", rk);
    SqlAddParameter("_mc_kal", mk);
    SqlAddParameter("_ksiegi", ks);
    SqlOpenQuery();
    TC = ReadSelect();
    // If the user declines the delete, the import still runs and new rows are added beside the old
    // ones.
    if( TC[0] > 0 ) 					//  Czy w tej RMtabela ma dane 
    {
      opis = "Czy chcesz skasować poprzednią tabele współczynników za " + rk + " " + mk + " ?";
      k = ShowM(opis,"Komunikat",4,1);
      if( k == 6 ) {
        SqlSetCommand("DELETE FROM ks_tabwsp WHERE rok_kal = :_rok_kal AND mc_kal=:_mc_kal AND ksiegi=:_ksiegi");
        SqlAddParameter("_rok_kal", rk);
        SqlAddParameter("_mc_kal", mk);
        SqlAddParameter("_ksiegi", ks);
        SqlOpenDml();
        GridRefresh("KK01B");
      }
    }
    x = XlsOpen();
    if(  x!=1 ) { ShowM("Import anulowany.","Komunikat",0,0);  return ; }
    // Columns 3 and 5 are read as numbers, and column 3 becomes the coefficient.
    XlsSetNumberColumns("3,5");
    kolumny = XlsColumnCount();
    rekordy = XlsRowCount();
	for(int i = 1; i<=rekordy; i++)
	{
      ProgressStart();	  
      for(int j = 1; j<=kolumny; j++)
      {
        dane = XlsRead(i,j);
        v[j-1]=dane;
	  }  
      // Rows whose third cell is empty or reads "0" are skipped.
      if( !IsEmpty(v[2]) ) {
        if( ToString(v[2]) != "0" ) {
	      // The database rounds the coefficient to two decimals, so 1.236 is stored as 1.24.
	      s2 = "\tINSERT INTO ks_tabwsp ( wzkon1,wzkon2,wspol,rok_kal,mc_kal,ksiegi)\r\n            \t\t\t\t\t\t VALUES (:_wzkon1,:_wzkon2,round(:_wspol::numeric,2), :_rok_kal,:_mc_kal,:_ksiegi)";
          SqlSetCommand(s2);
          SqlAddParameter("_wzkon1",v[0]);
          SqlAddParameter("_wzkon2",v[1]);
          SqlAddParameter("_wspol",v[2]);						
          SqlAddParameter("_rok_kal",rk);
          SqlAddParameter("_mc_kal",mk);
          SqlAddParameter("_ksiegi",ks);
          SqlOpenDml();
		}
	  }
    }
    XlsClose();
    GridRefresh("KK01B");
    ProgressStop();
    ShowM("Wczytywanie zakończone","Komunikat",0,0);
  }

  public void A01()
  {
    // Relies on v, rk, mk and ks as A00 left them. Each "510" becomes "511". In v[1] the first 12
    // characters are kept and only the next three have "140" changed to "150".
    v[0]=Replace(v[0],"510","511");
    v[1]=Substring(v[1],0,12) + Replace(Substring(v[1],12,3),"140","150");
    s2 = "\tINSERT INTO ks_tabwsp ( wzkon1,wzkon2,wspol,rok_kal,mc_kal,ksiegi)\r\n            \t\t\t\t\t VALUES (:_wzkon1,:_wzkon2,round(:_wspol::numeric,2),:_rok_kal,:_mc_kal,:_ksiegi)";
    SqlSetCommand(s2);
    SqlAddParameter("_wzkon1",v[0]);
    SqlAddParameter("_wzkon2",v[1]);
    SqlAddParameter("_wspol",v[2]);						
    SqlAddParameter("_rok_kal",rk);
    SqlAddParameter("_mc_kal",mk);
    SqlAddParameter("_ksiegi",ks);
    SqlOpenDml();
  }

  public void A02()
  {
      ProgressStop();
  }
} } // End Class; End Namespace
