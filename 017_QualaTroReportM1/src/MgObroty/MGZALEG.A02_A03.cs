/*
 * A02 passes TMag to DruT, then resets it; A03 sets TFir's slot 1 before passing it on.
 */
namespace QualaTro.Report.M1.MgObroty { using System; using System.Collections.Generic; using System.Dynamic; using QualaTro.Report; using QualaTro.Algor; public partial class MGZALEG:QualaTro.Algor.ReportBase { 
		dynamic TFir;
		public void A02() {  
					DruT("p03",TMag);
		// The reset follows DruT, so DruT receives the previous TMag.
		TMag=Tabl(null,null,null,null,null,null,null,null,0m,0m,0m,0m,0m);
		
		
		}

		public void A03() {
		TFir[1]="Razem";
				DruT("p04",TFir);
		}
	}
}
