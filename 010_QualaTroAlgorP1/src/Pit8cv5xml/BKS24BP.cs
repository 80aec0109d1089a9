/*
 * Once the user confirms and a certificate opens, signs each saved, unsigned PIT8C row for the
 * year chosen in the toolbar. It then resets every row's podpis flag for that year, closes the
 * certificate and refreshes the grid.
 */
using QualaTro.Algor;using System.Data;

namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public class BKS24BP : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il > 0)
	    {
		_rok = ToInt(GetToolStripValue("KS24B","KS24B_rok"));
		k = ShowM("Czy chcesz podpisać deklaracje PIT 8C ?", "XML", 4, 1);
		if ((bool)(k != 6)) // YesNo //Yes 6
			return;
		x = DeklCertOpen();
		// A non-zero result means no certificate is available, so the method stops before any row
		// is queried or signed.
		if ((bool)(x != 0))
		{
			ShowM("Nie ma certyfikatu");
			return ;
		}
		SqlSetCommand(" select id from pl_pit8c_v5 where rok=:_rok and kod_deklaracji='PIT8C' and save=true and podpis=false ");
	        SqlAddParameter("_rok", _rok);
		SqlOpenQuery();
		dynamic ANS;
		while( SqlRead(out ANS))
		{
			DeklPodpisz(ANS[0]);
		}
		// The flag follows the stored signature, so any row whose dekl_signed is still empty ends
		// up with podpis false.
		SqlSetCommand("  update pl_pit8c_v5  set podpis=(length(coalesce(dekl_signed,''))>0) where rok=:_rok and kod_deklaracji='PIT8C'  ");
	        SqlAddParameter("_rok", _rok);
		SqlOpenQuery();
		DeklCertClose();
		GridRefresh("KS24B");

		ShowM("Podpisywanie deklaracji zostało zakończone.");
		
	    }
        }
    }
}
