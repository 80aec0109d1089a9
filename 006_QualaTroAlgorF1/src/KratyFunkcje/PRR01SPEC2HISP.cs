/*
 * Passes the rows selected in the PRR01SPEC2HIS grid to a database comparison function and draws
 * the returned text on that grid's panel, or shows a message when nothing is selected.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR01SPEC2HISP : AlgorBase
    {
    	public void A00()
		    {
		    st = GridSelRow("PRR01SPEC2HIS");
		    if(!IsEmpty(st))
		    	{
		        T = ReadField("id_kro_zlec_spec");
		        font = Tabl("Courier New",8,0);
		        color = "0;0;0";
		        colorR = "255;0;0";
		        // The selection goes in as one text parameter beside the bigint spec id, and
		        // results are read from query slot 0.
		        SqlSetCommand("SELECT kraty.kro_kalkulacja_kopie_porownanie(:_id_kro_zlec_spec::bigint,:_idy::text)",0);
		        SqlAddParameterT<long>("_id_kro_zlec_spec", T[0]);
		        SqlAddParameterT<string>("_idy", st);
		        SqlOpenQuery(0);
		        TREJ=ReadSelect(0);
		        DrawStringPanel("PRR01SPEC2HIS",TREJ[0], "font",color,20,240,0,0);          
		        RefreshCounters("PRR01SPEC2HIS");
		 
		    } else
		    	{
		        ShowM("Nie zaznaczono żadnego rekordu!","Kraty",0,2);
		    }
    }
    }
    }
