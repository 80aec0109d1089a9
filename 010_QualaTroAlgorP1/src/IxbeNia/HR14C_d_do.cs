namespace QualaTro.Algor.P1.IxbeNia {
	public class HR14C_d_do : AlgorBase {
		//
		// d_do: 'data do' nie może być wcześniejsza od 'daty od'
		//
		public void A02() {
			this.DN = (object[])ReadField("d_od", "d_do");
			if (!IsEmpty(this.DN[1]) && !IsEmpty(this.DN[0])) {
				// The comparison only runs when both dates are filled, so a missing date never
				// raises the warning. It relies on DN holding dynamic values, and clearing result
				// is what blocks the save.
				if (this.DN[1] < this.DN[0]) { // 20130212
					ShowM("'Data do' nie może być wcześniejsza od 'daty od'");
					this.result = false;
				}
			}

		}//A02

		#region hr14C_d_do indexes

		// Jeżeli rok lub mc nie są wypełnione,
		// to wyznacz je na podstawie 'daty od'
		public void A03() {
			this.T = (object[])ReadField("d_od", "rok", "mc");
			// Without a start date neither identifier can be derived, so both stay empty.
			if (!IsEmpty(this.T[0])) {
				if (IsEmpty(this.T[1])) {
					// Each identifier is computed only when it is empty, so values the user
					// entered are kept. The empty field's own value is still passed as the second
					// argument.
					SqlSetCommand(" SELECT iksys.kurch_rok(:_d_od::date,:_rok::int2) ");
					SqlAddParameter("_d_od", this.T[0]);
					SqlAddParameterT<long>("_rok", this.T[1]);
					SqlOpenQuery();
					this.TId = (object[])ReadSelect();
					SaveField("rok", this.TId[0]);
				}

				if (IsEmpty(this.T[2])) {
					SqlSetCommand(" SELECT iksys.kurch_mc(:_d_od::date,:_mc::int2) ");
					SqlAddParameter("_d_od", this.T[0]);
					SqlAddParameterT<long>("_mc", this.T[2]);
					SqlOpenQuery();
					this.TId1 = (object[])ReadSelect();
					SaveField("mc", this.TId1[0]);
				}

			}

		}//A03
		#endregion
	}//class
}//namespace
