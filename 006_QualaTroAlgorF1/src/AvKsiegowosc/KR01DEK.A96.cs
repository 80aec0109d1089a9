using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc {
	public partial class KR01DEK : AlgorBase {
		//regulowanie kolumn tabeli podrzednej
		public void A96() {
			// Only :sub1 to :sub8 are filled; :subN takes T[N+1], so :sub3 gets T[4].
			for (int i = 1; i < 9; i++) { //sprawdz wszystkie znaczniki :subN
				zam = ":sub" + i;
				if (Contains(TL[2], zam)) {
					TL[2] = Replace(TL[2], zam, T[i+1]); //podstaw wartosc w miejsce :subN
				}
			}
			HideColumn(TL[0], false);
			TextColumn(TL[0], TL[1]);
			// Receives TL[2] after all placeholders are substituted.
			GridSetComboSelect(TL[0], TL[2]);
		}
	}
}
