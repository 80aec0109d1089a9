/*
 * Imports amounts for one payroll component from a spreadsheet after the user confirms and picks
 * the component. Each row goes to a database function with the current record's id, the component
 * id and the first two columns. Any reply the function returns is shown before the next row.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
	public class BPN02XLS : AlgorBase
	{
		public void A00()
		{
			
			T = ReadFieldMaster("id");
			k = ShowM("Czy przepisać składniki z excela ? \n\nPlik xlsx lub xls musi zawierać co najmniej 2 kolumny  \n 1-kolumna musi zawierać nazwisko i imię lub numer pracownika  \n 2-kolumna musi zawierać kwotę składnika","Płace",4,1);
			if (k!=6) return;
			
			DOK = MyInputBox("ComboBox","Wybierz składnik","","select id as v,nazskl as k from pl_skladniki where bpedit and kod_formatka is not null order by nazskl");
			if (DOK =="Cancel" || IsEmpty(DOK)) return;
			
			x = XlsOpen(0);
			if(x != 1)
			{
				ShowM("Brak wybranego pliku do importu.", "Płace", 0, 2);
				return;
			}
			
			kolumny = XlsColumnCount();
			rekordy = XlsRowCount();
			
			// Rows beyond 1000 are ignored; a 1500-row sheet imports rows 1 to 1000.
			if (rekordy > 1000) rekordy = 1000;
			
			for(int i=1; i <= rekordy; i++)
			{
				// All four values are bound as strings and cast to text inside the query.
				SqlSetCommand("Select place.dodaj_skladnik_excel(:id_listy::text,:id_skladnik::text,:numer_prac::text,:kwota::text)");
	
				SqlAddParameterT<string>("id_listy", T[0]);
	
				SqlAddParameterT<string>("id_skladnik", DOK);
	
				SqlAddParameterT<string>("numer_prac", XlsRead(i, 1));
	
				SqlAddParameterT<string>("kwota", XlsRead(i, 2));
			
				SqlOpenQuery();
				
				KOM = ReadSelect();
				// A non-empty reply is shown, but the loop goes on with the next row.
				if(!IsEmpty(KOM[0]))
					ShowM(KOM[0],"Płace",0,0);
			}

			XlsClose();
		

			// The grids are refreshed only after every row has been sent.
			GridRefresh("PN02S");
			GridRefresh("PN01S");
			

			ShowM("Import zakończony.","Płace",0,0);
			
			
		}
	} 
}
