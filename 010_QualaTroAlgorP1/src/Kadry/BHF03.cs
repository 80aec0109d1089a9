/*
 * Asks the user to confirm, then calls a database function that regenerates sick-pay and leave
 * bases for all employees.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
	public class BHF03 : AlgorBase
	{
		public void A00()
		{
			x = ShowM("Czy zaktualizować podstawy chorobowego i urlopu wszystkich pracowników na podstawie wprowadzonych danych ?", "Kadry", 4, 1);		
			
			// Only a dialog result of 6 runs the update and shows the completion message.
			if (x == 6) 
			{	
				SqlSetCommand(@" SELECT place.harmbza_generate_podstawy(0::bigint) ", 0);
				SqlOpenDml();
				ShowM("Aktualizacja zakończona", "Kadry", 0, 0);						
			}
		}	
		
	}
}
