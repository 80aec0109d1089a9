/*
 * Looks up a scanned barcode for the current warehouse document and fills the edited row from the
 * match. A04 passes the barcode, position, document and opera fields to the database function
 * narz.na_kpr_narz and stops if it returns nothing. The opera value then decides what the returned
 * id points to: a material in na_slin, a position in na_velsavik_pozycje, or, for "3", a stocked
 * position of the master record's contractor.
 */
using System.Data.SqlTypes;

using System.Xml.XPath;

using System.Windows;


using QualaTro.Algor;

namespace QualaTro.Algor.N1.CvNarzedziownia
{
	public partial class NR01SPEC_kod_kreskowy : AlgorBase
	{
		public void A04()
		{
			// The order of names sets the indexes used below: 0 is the barcode, 1 the position id,
			// 2 the document id and 3 opera.
			TGr = (object[])ReadField2(new string[] {"kod_kreskowy", "id_na_velsavik_pozycje", "id_na_velsavik", "opera"});

			#region Sprawdz czy kod towaru jest na kontrahenta

			SqlSetCommand(@" SELECT narz.na_kpr_narz(:kk::VARCHAR,:id_kpr::BIGINT,:id_velsavik::BIGINT,:opera::VARCHAR) ");
			SqlAddParameter("kk", TGr[0]);
			SqlAddParameter("id_kpr", TGr[1]);
			SqlAddParameter("id_velsavik", TGr[2]);
			SqlAddParameter("opera", TGr[3]);
			SqlOpenQuery();
			TInd = (object[])ReadSelect();

			// An empty first column means no match, so the row is left unchanged.
			if (IsEmpty(TInd[0]))
				return;

			#endregion

			#region jesli pilot lub etykieta w dowodzie magazynowym to ustaw surowiec

			if (TGr[3] == "1")
			{
				SaveField("id_na_slin", TInd[0]);

				SqlSetCommand(@" SELECT id, nazwa, id_na_jmiar FROM na_slin WHERE id = :_id");
				SqlAddParameter("_id", TInd[0]);
				SqlOpenQuery();
				TSl = (object[])ReadSelect();

				SaveField("id_na_slin", TSl[0], "nazwa", TSl[1], "id_na_jmiar", TSl[2]);
				// Focus moves to the quantity cell for the user to fill in, and this branch does
				// not save the panel.
				PanelSetCurrentCell("ilosc");
				return;
			}

			#endregion

			#region jesli dowod sprzedazy

			if (TGr[3] == "2" || TGr[3] == "6")
			{
				#region Na pozycji dowodu magazynowego

				SaveField("id_na_velsavik_pozycje", TInd[0]);

				SqlSetCommand(@" SELECT nazwa, id_na_jmiar, cena, id_na_slin FROM na_velsavik_pozycje WHERE id = :_id");
				SqlAddParameter("_id", TInd[0]);
				SqlOpenQuery();
				TPoz = (object[])ReadSelect();

				SaveField("nazwa", TPoz[0], "id_na_jmiar", TPoz[1], "cena", TPoz[2], "id_na_slin", TPoz[3], "ilosc", 1.0);
				PanelSave();
				return;

				#endregion
			}

			#endregion

			#region Na  towarz

			if (TGr[3] == "3")
			{
				TM = (object[])ReadFieldMaster(new string[] { "id_kontr_perso" });

				// A position without its own barcode uses its material's barcode from na_slin, and
				// only positions with opera '2' and stock above zero match.
				SqlSetCommand(@" SELECT id, nazwa, id_na_jmiar, cena, id_na_slin FROM v_na_kpr WHERE coalesce(kod_kreskowy,(select kod_kreskowy from na_slin where id = id_na_slin)) = :kod and opera = '2' and stan_o >0 and id_kontr_perso = :_id_perso");
				SqlAddParameter("kod", TGr[0]);
				SqlAddParameterT<long>("_id_perso", TM[0]);
				SqlOpenQuery();
				TS = (object[])ReadSelect();

				// If no row matches, nothing is saved and the method ends.
				if (IsSelect)
				{
					SaveField("id_na_velsavik_pozycje_z", TS[0], "nazwa", TS[1], "id_na_jmiar", TS[2], "cena", TS[3], "id_na_slin", TS[4], "ilosc", 1.0);
					PanelSave();
					return;
				}
			}
			else
			{
				#region Na pozycji dowodu magazynowego

				// Any other opera value fills the row as the "2"/"6" branch does, with quantity
				// 1.0.
				SaveField("id_na_velsavik_pozycje", TInd[0]);

				SqlSetCommand(@" SELECT nazwa, id_na_jmiar, cena, id_na_slin FROM na_velsavik_pozycje WHERE id = :_id");
				SqlAddParameter("_id", TInd[0]);
				SqlOpenQuery();
				TPoz = (object[])ReadSelect();

				SaveField("nazwa", TPoz[0], "id_na_jmiar", TPoz[1], "cena", TPoz[2], "id_na_slin", TPoz[3], "ilosc", 1.0);
				PanelSave();

				#endregion
			}

			#endregion

		}
	}
}
