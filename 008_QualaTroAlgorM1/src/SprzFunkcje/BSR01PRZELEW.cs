/*
 * Asks for confirmation, then creates a transfer register entry for the current sales record. If a
 * transfer number already exists for that record, it asks a second time. A20 reads the id that A00
 * stored in DN, so A00 must run first.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using Microsoft.Win32;
namespace QualaTro.Algor.M1.SprzFunkcje 
{
	public class BSR01PRZELEW : AlgorBase
	{
		

		public void A00()
		{
			il = RecCount();
			// With no records there is no id to read, so the user is not asked anything.
			if (il==0) { return; }
			k = ShowM("Czy utworzyć przelew do rejestru przelewów ?", "Komunikat", 4, 1, 500, 180);
			// Only a ShowM result of 6 continues.
			if (k!=6) { return; }
			DN = ReadField("id"); 
			SqlSetCommand("SELECT coalesce(nr_przelewu,0) FROM ks_przelew WHERE id_mg_sprzedaz=:_id",0);
			SqlAddParameter("_id", DN[0]);
			SqlOpenQuery(0); 
            Prz2 = ReadSelect(0);
			// If a row comes back with a non-empty number, the user is asked again; if no row
			// comes back, the transfer is created directly.
			if (IsSelect)
			{
				if (!(IsEmpty(Prz2[0])))
				{
					komunikat = "Przelew istnieje już w rejestrze przelewów.\n Nr przelewu " + Prz2[0] + ".\nCzy mimo tego utworzyć nowy przelew ?";
					k2 = ShowM(komunikat,"Komunikat",4,1,500,180);
					if (k2!=6) { return; }
					A20();
				}
			}
			else { A20(); }
		}

		public void A20()
		{
			// Uses DN[0], so it depends on A00 having read the id first.
			SqlSetCommand(" SELECT iksys.przelew_add(:_id::int8,'S'::varchar) ",0);
			SqlAddParameter("_id", DN[0]);
			SqlOpenQuery(0); 
        	T = ReadSelect(0);
        	GridRefresh("SR01",DN[0]);
		}
	}
}
