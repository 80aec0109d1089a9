/*
 * Rejects editing (A06) and deleting (A11) once the id_mg_sprzedaz field holds a value, telling
 * the user to delete the invoice first and setting result to false.
 */
using System.Windows.Forms;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.DalmeLor
{
	public class PKPREJ4 : AlgorBase
	{
		public void A06()
		{
			DN = ReadField( "id_mg_sprzedaz" );
			// Only DN[0] is tested; an empty value leaves result untouched.
			if( !IsEmpty( DN[0] ))
			{
				ShowM( "Do raportu została wystawiona faktura, nie można poprawiać! Najpierw usuń fakturę.", "SiT", 0, 2 );
				result = false;
			}
		}

		public void A11()
		{
			DN = ReadField( "id_mg_sprzedaz" );
			if( !IsEmpty( DN[0] ))
			{
				ShowM( "Do raportu została wystawiona faktura, nie można usuwać! Najpierw usuń fakturę.", "SiT", 0, 2 );
				result = false;
			}
		}

	} // class PKPREJ4
} // namespace QualaTro.Algor.M1.DalmeLor
