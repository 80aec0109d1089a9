/*
 * Asks for confirmation when records exist, passes the selected ids (or the first id if none is
 * selected) to the database function sla_przepisz_raporty, then refreshes three grids.
 */
using System.Data.SqlClient;
using System.Data.Common;
using Npgsql;
using System.Windows.Forms;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class KR04IMPLABOPRZ: AlgorBase
    {
		public void A00() {
			il = RecCount();
		  if(il>0)
		   {
		    k=ShowM("Czy zaimportować raporty ?","Komunikat",4,1);
		    if(k==6)
		     {
                st = GridSelRow("KR04IMPLABO");
		      TGr=ReadField("id");
		      // With no grid selection, falls back to the first element read from the id field.
		      if(IsEmpty(st))
		       {
		        st=TGr[0];
		        Show("A jest=",st);
		       }
		      else Show("B jest=",st);
		      SqlSetCommand(" SELECT sla_przepisz_raporty(:_idy) ",0);
		      SqlAddParameterT<string>("_idy",(st));
		      SqlOpenDml();
		      // Refreshing after the database call lets the grids show the rewritten data.
		      GridRefresh("KR04");
		      GridRefresh("KR04IMPLABO");
		      GridRefresh("KR04IMPLABOPOZ");
		      ShowM("Przepisanie zakończone.","Ksiegowość",0,0);
		     }
		    else ShowM("Import anulowany!","Ksiegowość",0,2);
		   }
		}


    }
}
