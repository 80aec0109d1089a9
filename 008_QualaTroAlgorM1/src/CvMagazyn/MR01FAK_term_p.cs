/*
 * Handlers for the term_p field: A02 warns when it falls before d_dowodu, and A03 copies it into
 * d_sprzedazy and d_vat when the record's mg_rejestry row holds "2" in those columns.
 */
using System;

namespace QualaTro.Algor.M1.CvMagazyn
{
	public class MR01FAK_term_p : AlgorBase
	{
		/// <summary>
		/// 
		/// Zdarzenie                    
		/// A02   PW  PRZED  POLE                   
		/// 
		/// </summary>
		public void A02()
		{

			DN = ReadField("d_dowodu","term_p");

            // The warning is shown only when both dates are filled; DN[1] is term_p and DN[0] is
            // d_dowodu, following ReadField's argument order.
            if ( !IsEmpty(DN[1]) && !IsEmpty(DN[0])) {

                if ( DN[1] < DN[0]) {

                    ShowM("Uwaga!!! 'Termin płatności' wcześniejszy od 'Daty wystawienia'.", "Komunikat", 0, 3); 
                }
            }

		}
		/// <summary>
		/// 
		/// Zdarzenie                    
		/// A03   PW  PO     POLE                   
		/// 
		/// </summary>
		public void A03()
		{

			TGr = ReadField("d_dowodu","term_p","d_sprzedazy","d_vat","id_mg_rejestry");

			SqlSetCommand(" SELECT d_dowodu, d_termin, coalesce(d_sprzedazy,''), coalesce(d_vat,'') FROM mg_rejestry WHERE id = :_id ");
			// TGr[4] is id_mg_rejestry, the fifth name passed to ReadField.
			SqlAddParameterT<Int64>("_id", TGr[4]);

			SqlOpenQuery();

			TD = ReadSelect();

            // If no register row matches, nothing is copied; coalesce turns a null column into an
            // empty string, which never equals "2". TGr[1] is term_p.
            if ( IsSelect) {

                if ( TD[2] == "2") {

                    SaveField("d_sprzedazy", TGr[1]);
                }
                if (TD[3] == "2") {

                    SaveField("d_vat", TGr[1]);
                }
            }
		}
		/// <summary>
		/// 
		/// Inicjacja biblioteki procedur                     
		/// 
		/// </summary>
		public MR01FAK_term_p()
		{
		}
	}
}
