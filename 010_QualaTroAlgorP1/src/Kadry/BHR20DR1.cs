/*
 * Settles the delegation selected in panel HR20C: it stops if the row is already posted, asks for
 * confirmation, runs the database settlement function and then refreshes both grids.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{  
	public class BHR20DR1 : AlgorBase
	{			 
		public void A00()
		{
			T = ReadFieldPanel ("HR20C", "id");

			// Returns true when the row's id_ks_velsavik points at an existing ks_velsavik record;
			// that row counts as posted.
			SqlSetCommand (" SELECT (select exists (select 1 from ks_velsavik where id=id_ks_velsavik)) FROM delegacje WHERE id=:idd ");
			SqlAddParameter ("idd", T[0]);
			SqlOpenQuery ();
			TW = ReadSelect();
	
			if (TW[0])
			{
				ShowM ("Delegacja jest już zaksięgowana","Komunikat",0,2);
				return;
			}	
			
			y = ShowM("Czy rozliczyć delegację ?", "Kadry", 4, 1);

			if(y==6)
			{			 
				SqlSetCommand (" select kadry.delegacje_roz_pln(:idd::bigint) ");
				SqlAddParameter("idd", T[0]);
				SqlOpenQuery ();
				KOM = ReadSelect();
	
				// The settlement function's text result is shown only when it is not empty.
				if (KOM[0] != "")
					ShowM (KOM[0],"Komunikat",0,2);
								
				GridRefresh ("HR20C", T[0]);
				GridRefreshMyForm ("HR20DR");
			}			

		}
	}
}
