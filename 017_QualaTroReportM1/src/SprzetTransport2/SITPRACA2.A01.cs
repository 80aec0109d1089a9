/*
 * Takes one row t, prints it unless syntet is set, adds t[10] into two running totals, and keeps
 * only the key field chosen by order, blanking the other three.
 */
namespace QualaTro.Report.M1.SprzetTransport2 {
	using System.Drawing.Printing;

	using QualaTro.Algor;

	public partial class SITPRACA2 : ReportBase {
		//	----------------------------------------------
		public void A01( ) {
			if(syntet == false) {
				DruP("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12]);
			}
			// This runs even when printing is skipped, so both totals cover every row.
			s_net1 += t[10];
			s_net2 += t[10];
			// Order "4" keeps t[3], "3" keeps t[12], "2" keeps t[4], and any other value keeps
			// t[0].
			if(ToString(order) == "4" ) { 
				n_nip = t[3];
				n_sit = "";
				n_grupa = "";
				n_konto = "";
				return;
			} else {
				if (ToString(order) == "3") { 
					n_nip = "";
					n_sit = "";
					n_grupa = "";
					n_konto = t[12];
				} else {
					if (ToString(order) == "2" ) {
						n_nip = "";
						n_sit = t[4];
						n_grupa = "";
						n_konto = "";
					} else {
						n_nip = "";
						n_sit = "";
						n_grupa = t[0];
						n_konto = "";
					}
				}
			}
		}//	A01
	}//	SITPRACA2 
}//	namespace QualaTro.Report.M1.SprzetTransport2
