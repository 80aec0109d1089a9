/*
 * Runs A09 once, or once per selected mg_velsavik row in numer order when the SR01VELSAVIK panel
 * has grid rows selected, copying each row into t_velsavik9 first.
 */
using QualaTro.Algor;
using System.Drawing.Drawing2D;

namespace QualaTro.Report.M1.MgFakturaWz {
	public partial class WZFAKTURA0: ReportBase{
		public void A00()
		{

			ii = 0;
			pol_str=false;
			panelNameMulti = "";
			panelName = PanelName();
			if (panelName == ("SR01VELSAVIK"))
			{
				
				s_dok=" select id, zlepr, id_kontr_perso from mg_velsavik where 1=1 order by numer";
				st=GridSelRow();	
				if(!(IsEmpty(st))){
					panelNameMulti = "SR01VELSAVIKMulti";
					// Swaps the always-true 1=1 placeholder for an id filter built from st.
					s_dok=Replace(s_dok,"1=1"," id in (" + st + ")");

					SqlSetCommand(s_dok);
					SqlOpenQuery(25);
					// b_start counts rows already handled, so it is 0 during the first A09 call.
					b_start=0;

					object d;

					while (SqlRead(25,out d))
					{
						t_velsavik9=TablCopy(d);
						DTVRemove("FK");
						A09();
						b_start=b_start + 1;
					}	
					
					
				}else{
					A09();
				}
			
				

			}
			else{
				A09();
			}
		}
	}
}
