/*
 * A00 asks how many tags to print, rejects a cancelled or invalid count, then has A90 open the
 * position query and sorts its rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgButtony
{
  public partial class BMR01SPECKK : ReportBase
  {
    #region [A90] Dane strony 1
    public void A90()
    {

      // Picks the position given by the :MR01SPEC.id parameter, building its label text from
      // store, type, number, position and a dd.MM.yyyy date.
      s1="SELECT  	dp.id,\n            				kods,\n            				sl.indek,\n            				nazwa2,\n            				magazyn||'/'||typdo||'/'||numer||' poz'||lporz||'  Data '||to_char(data,'dd.MM.yyyy'),\n            				sl.id\n            		FROM mg_velsavik_pozycje dp\n            		JOIN mg_velsavik dw ON dw.id = dp.id_mg_velsavik\n            		JOIN mg_dowody d ON d.id = dw.id_mg_dowody\n            		JOIN mg_magazyny mg ON mg.id = dw.id_mg_magazyny\n            		JOIN mg_slin sl ON sl.id = dp.id_mg_slin\n            		LEFT JOIN mg_grupy gr ON gr.id = sl.id_mg_grupy\n            		JOIN mg_jmiar jm ON jm.id = dp.id_mg_jmiar\n            		WHERE dp.id = :MR01SPEC.id\n            		ORDER BY lporz";

      SqlSetCommand(s1);
      SqlOpenQuery();
    }

    #endregion

    #region [A00] Warunki wydruku
    public void A00()
    {
      i=0;
      x=0;
      y=0;
      j=1;
      h=49;


      il=MyInputBox("Currency","Wprowadź ilość wywieszek do wydrukowania","1","");

      // Cancel or an empty answer ends without opening the query.
      if(  il=="Cancel" 
           || il.IsEmpty() )

        return;

      il=il.ToInt();

      // A count such as 0 shows a message and stops.
      if(il<1)
      {
        ShowM("Podałeś niewłaściwą ilość wywieszek.","Komunikat",0,2);
        return;
      }

      raport="BMR01SPECKK";

      // The query must be open before sorting.
      A90();

      TOrder=Tabl(0);
      TKumul=Tabl(0);
      
      SqlSorti("t",TOrder,TKumul);
    } 
    #endregion
  }
}
