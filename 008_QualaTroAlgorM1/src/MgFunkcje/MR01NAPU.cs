/*
 * Detaches the selected warehouse document from its repair order: after confirmation, it passes
 * both record ids to a database function and refreshes the MR01 grid when the function returns 0.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{
	public class MR01NAPU : AlgorBase
	{	
		public void A00()
		{
			// PROD_I -------------
			il = RecCount();
			if (il>0) {
				k = ShowM("Czy odłączyć dokument magazynowy od wskazanego zlecenia?","Magazyn",4,1);
				if (k==6) {
					TVelsavik = ReadField2("id","id_na_zlec_naprawy");
					SqlSetCommand(" SELECT mg.mg_rw_zlec_naprawa_usun(:idd::BIGINT, :idz::BIGINT ) ",0);
					SqlAddParameter("idd",TVelsavik[0]);
					SqlAddParameter("idz",TVelsavik[1]);
					SqlOpenQuery(0,null);
					TW = ReadSelect(0);
					// Any nonzero first column counts as failure.
					if (TW[0]==0) {
						ShowM("Dokument został odłączony","Magazyn",0);
						GridRefresh("MR01",TVelsavik[0]);
					} else ShowM("Wystąpiły błędy!","Magazyn",0,2);
				} // k==6
			} // il>0
			// PROD_F -------------
		}
	}
}
