/*
 * Rejects adding a contact person when the master record's id_kontr_perso is empty, by showing a
 * message and setting result to false.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;
namespace QualaTro.Algor.M1
{
	//Algorytm 'OR01KONTAKT - Wygenerownay automatycznie' (View.Name=OR01KONTAKT; version=1.0; last validation=UyQcmHaEVnKWFelflmIbpU00WfcA)
	namespace AvZamowienia
	{
		public class OR01KONTAKT:AlgorBase
		{
			public void A04()
			{
				Gr=(object[])ReadFieldMaster(new string[1]{"id_kontr_perso"});
				if(IsEmpty(Gr[0]))
				{
					ShowM("Nie można dodać 'Osoby do kontaktu' z powodu braku 'Dostawcy' na zamówieniu","Komunikat",0,2);
					// A false result reports that the check failed.
					result = false;
				}
			}
		}
	}
}
