/*
 * After a Yes/No confirmation naming the calendar month and year, runs iksys.zallelor_ceny_paliw
 * for rokKal and mcKal as DML and refreshes the PKPS11 grid.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
	public class BPKPS11B : QualaTro.Algor.AlgorBase
	{

		public void A00()
		{

			k = ShowM("Czy wygenerować ceny na "+MiesiacRok(mcKal, rokKal)+" ?"
				 , "Sprzedaż", MessageBoxButtons.YesNo, 1);
			

            if (k == 6)
			{

				SqlSetCommand(" SELECT iksys.zallelor_ceny_paliw(:r::int2,:m::int2); ");
				

				SqlAddParameter("r", rokKal);
				

                SqlAddParameter("m", mcKal);
                

                SqlOpenDml();
				

                GridRefresh("PKPS11" );
				

            }
			
		}
		

        
	}
	

}
