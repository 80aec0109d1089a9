/*
 * Finds the row picked in whichever master panel is active (PRR04 or PACZKI2POZ) and stores its id
 * and order id as view values for the PACZKI3 grids. A01 does the same and then refreshes those
 * grids. A02 passes the order id and the stored ids to the database repack check, shows any
 * message it returns, and refreshes both master grids.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.CalleMex
{
public class PACZKI3:AlgorBase
  {
    public void A00() 
    {
     SetToolStripIndex(0,9,7);
      pn = MasterPanelName();
  if(pn=="PRR04")  
    {
      st = GridSelRow("PRR04");
      T2 = (object[])ReadFieldPanel("PRR04","id","id_kr_zlec");
      // With no grid row selected, the panel's own id, the first field requested, is used.
      if( IsEmpty(st) ) st=T2[0];
    } 
else if(pn=="PACZKI2POZ")  
    {
      st = GridSelRow("PACZKI2POZ");
      T2 = (object[])ReadFieldPanel("PACZKI2POZ","id","id_kr_zlec");
      if( IsEmpty(st) ) st=T2[0];
    } 

SaveView(":PRR04IDY",st);
// T2[1] is id_kr_zlec, the second field requested.
SaveView(":PACZKI3IDZLEC",T2[1]);

}

public void A01() 
{
 pn = MasterPanelName();
 if( pn=="PRR04" )  
    {
      st = GridSelRow("PRR04");
      T2 = (object[])ReadFieldPanel("PRR04","id","id_kr_zlec");
      if( IsEmpty(st) ) st=ToString(T2[0]);
    }
  else if( pn=="PACZKI2POZ" )  
    {
      st = GridSelRow("PACZKI2POZ");
      T2 = (object[])ReadFieldPanel("PACZKI2POZ","id","id_kr_zlec");
      if( IsEmpty(st) ) st=ToString(T2[0]);
    }

SaveView(":PRR04IDY",st);
SaveView(":PACZKI3IDZLEC",T2[1]);
GridRefresh("PACZKI3");
GridRefresh("PACZKI3POZ");
GridRefresh("PACZKI3SPEC");

}

public void A02() 
{
pn = MasterPanelName();
if( pn=="PRR04" )  
    {
      // The field order is swapped here, so T[0] is id_kr_zlec, bound below as _id_zlec.
      T =  (object[])ReadFieldPanel ("PRR04","id_kr_zlec","id");
    }
  else if( pn=="PACZKI2POZ" )  
    {
      T = (object[])ReadFieldPanel("PACZKI2POZ","id_kr_zlec","id");
    }
 
	ID = (object[])ReadView("PRR04IDY");
	SqlSetCommand(
" SELECT kraty.paczki_exe_repack('valid_repack'::text,:_id_zlec::bigint,null::bigint,:_idy::text,'0'::text, null::text,null::bigint);"
);
	SqlAddParameterT<long>("_id_zlec",T[0]);
	SqlAddParameterT<string>("_idy",ID[0]);
 	SqlOpenQuery(0);
	KOM =(object[])ReadSelect();
   // A message box appears only when the function returns non-empty text.
   if(KOM[0]!="") ShowM(KOM[0],"Komunikat",0,2);
 GridRefresh("PRR04");
GridRefresh("PACZKI2POZ");
 
 } 
  } 
  }
