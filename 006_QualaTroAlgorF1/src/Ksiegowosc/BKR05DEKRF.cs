/*
 * Unless another user has locked the panel, passes the selected grid rows and the master record's
 * id to iksys.ks_rozrachunki_kb, with 'B' under master panel KR05RAP or 'K' under KR04RAP, then
 * stores its result in IDREFRESH and refreshes that master grid and its counters.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Npgsql;

using QualaTro.Algor.F1;
using System.Data.Common;
using System.Drawing.Printing;
using System.Net.Mail;

namespace QualaTro.Algor.F1.Ksiegowosc{
     /// <summary>
     ///     ALGOR
     /// </summary>
     public class BKR05DEKRF:AlgorBase
     {



public void A00() {
if (IsPanelLocked())
   {
    ShowM("Rekord zablokowany przez innego użytkownika!","Komunikat",0, 2);	
    return;
   }

s = ReadFieldMaster("id");
st = GridSelRow();
pn = MasterPanelName();
 // Under any other master panel name the method ends here without calling the database.
 if (pn=="KR05RAP")
   {
    SqlSetCommand("SELECT iksys.ks_rozrachunki_kb(:_st::text,:_id::int8,'B'::text)"); 
    SqlAddParameter("_st",st); 
    SqlAddParameter("_id",s[0]); 
    SqlOpenQuery(); 
    IDREFRESH = ReadSelect();	
    GridRefresh("KR05RAP");

    RefreshCounters("KR05RAP");
  }
else
  if (pn=="KR04RAP")
    {
    Show("KASA");
     SqlSetCommand("SELECT iksys.ks_rozrachunki_kb(:_st::text,:_id::int8,'K'::text)"); 
    SqlAddParameter("_st",st); 
    SqlAddParameter("_id",s[0]); 
    SqlOpenQuery(); 
    IDREFRESH = ReadSelect();	
    GridRefresh("KR04RAP");

    RefreshCounters("KR04RAP");
  }
}
    }
}
