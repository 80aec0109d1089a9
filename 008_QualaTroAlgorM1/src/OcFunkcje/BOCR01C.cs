/*
 * Each action reads the current row's id, skips empty ids, passes the id as bigint to a database
 * undo function and refreshes a grid; the shipment undo first asks for confirmation.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje {
	///<summary>
	///Ocynkownia - Cofnij złożenie oferty
	///</summary>
	public class BOCR01C: AlgorBase {
		//form OCR01

		public void A00() { //cfofert
			T = (object[])ReadField("id");

			if(IsEmpty(T[0])) return;
			SqlSetCommand(" SELECT ocynk.oferta_cofnij(:_id_oc_oferta :: bigint)");
			SqlAddParameterT<long>("_id_oc_oferta",T[0]);
			SqlOpenDml();
			GridRefresh("OCR01");
		} //-- cfofert
	}
	public class BOCA08K: AlgorBase { //form OCA08
		public void A00() { //cfwysyl
			T = (object[])ReadField("id");
			if (IsEmpty(T[0])) return;
			y = ShowM("Czy cofnąć pobraną wysyłkę?", "Ocynkownia", 4, 1);
			// Only a prompt result of 6 runs the undo; any other answer leaves the shipment
			// untouched.
			if (y == 6) {
				SqlSetCommand(" SELECT ocynk.wysylka_cofnij(:_id_oc_wysylka :: bigint)");
				SqlAddParameterT<long>("_id_oc_wysylka", T[0]);
				SqlOpenQuery();
				GridRefresh("PRA05");
			}
		} //-- cfwysyl
	}
}
