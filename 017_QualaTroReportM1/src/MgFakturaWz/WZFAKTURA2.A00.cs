/*
 * Runs A09 once, or once per selected row when the SR01VELSAVIK panel has a grid selection,
 * loading each row into t_velsavik9 first.
 */
namespace QualaTro.Report.M1.MgFakturaWz {
	using Microsoft.CSharp.RuntimeBinder;
	using QualaTro.Algor;

	public partial class WZFAKTURA2 : QualaTro.Algor.ReportBase {
		public void A00() {
			ii = 0;
			pol_str = false;
			panelNameMulti = "";
			panelName = PanelName();
			if (panelName == "SR01VELSAVIK") {
				s_dok = " select id,zlepr,id_kontr_perso from mg_velsavik where 1=1 order by numer";
				st = GridSelRow();
				if (!IsEmpty(st)) {
					panelNameMulti = "SR01VELSAVIKMulti";
					// The "1=1" placeholder becomes an id filter built from st, so only the
					// selected rows are read.
					s_dok = Replace(s_dok, "1=1", " id in (" + st + ")");
					SqlSetCommand(s_dok);
					SqlOpenQuery(25, null);
					b_start = 0;
					dynamic lo;
					while (SqlRead(25, out lo)) {
						t_velsavik9 = TablCopy(lo);
						DTVRemove("FK");
						A09();
						// b_start is 0 for the first row and grows by one per row A09 handles.
						b_start = b_start + 1;
					}
					return;
				}
				else {
					A09();
				}
			}
			else {
				A09();
				return;
			}
		}
	}
}
