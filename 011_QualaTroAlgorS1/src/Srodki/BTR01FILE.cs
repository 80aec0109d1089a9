/*
 * Opens a file whose name is read from field nrinw_2, choosing how to open it from its extension.
 * A database query turns the extension into a code: doc or odt files go to WordOpen, pdf or xml
 * files are checked for existence and then passed to OpenFile, and any other name shows a message.
 * The full path is the first GetPath(1) entry joined directly to the name.
 */
using QualaTro.Algor;

/// #begin_using
/// #end_using

namespace QualaTro.Algor.S1.Srodki
{
	public class BTR01FILE:AlgorBase
	{
		#region Foot cod (Please, do not change this area)
		//<--- #begin_file_get_meta
		//--->
		//<--- #end_file_get_meta
		#endregion Foot cod
		public void A00()
		{
			
			#line 13 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
			TPath = Tabl("");
			#line 14 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
			T = ReadField2("nrinw_2");
			#line 15 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
			TPath[0] = GetPath(1);
			#line 16 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
			// split_part takes the second dot-separated piece, so "plan.pdf" gives pdf and code 2,
			// while "plan.v2.pdf" gives v2 and code 0, and a name without a dot gives an empty
			// piece and 0.
			s1 = @"select split_part(:plik_nazwa,'.',2 ) as rozszezenie,
            		case when split_part(:plik_nazwa,'.',2 ) in ('doc','odt') then 1
                 	when split_part(:plik_nazwa,'.',2 ) in ('pdf','xml') then 2 else 0 end as rodz_otwarcia";
			SqlSetCommand(s1);
			SqlAddParameter("plik_nazwa", T[0]);
			SqlOpenQuery();
			ROZ = ReadSelect();
			#line 24 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
			// ROZ[1] is the rodz_otwarcia code, and 0 covers both a missing name and an
			// unsupported extension.
			if (ROZ[1] != 0)
			{
				#line 26 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
				// No separator is inserted, so the directory from GetPath must already end with
				// one.
				sciezka = TPath[0] + T[0];
				#line 27 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
				if (ROZ[1] == 1)
					
				{
					#line 28 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
					WordOpen(sciezka);
				}
				#line 30 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
				if (ROZ[1] == 2)
					
				{
					#line 31 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
					// Only code 2 checks that the file exists, and Word files go to WordOpen
					// unchecked.
					if (ExistsFile(sciezka))
					{
						#line 32 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
						OpenFile(sciezka);
					}
					else
					{
						#line 34 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
						ShowM("Nie znaleziono pliku " + sciezka + " .","Środki trwałe");
					}
				}
			}
			else
			{
				#line 38 "J:\SERVICES\ALGORIT\AlgST\SOURCE\GP\R_BTR01FILE2.alg"
				ShowM("Brak nazwy pliku lub zła nazwa.","Środki trwałe");
			}
		}
	
		#region Foot cod (Please, do not change this area)
		//<--- #begin_file_foot_cod
		/// #begin_foot_cod
		/// #end_foot_cod
		//---> 
		//<--- #end_file_foot_cod
		#endregion Foot cod
	
	}
}
