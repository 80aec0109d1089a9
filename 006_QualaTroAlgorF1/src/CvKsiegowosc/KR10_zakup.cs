/*
 * Reads zakup, uboczne, wynagrodzenia and poz_wydatki, then saves them joined by + into wydatki.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvKsiegowosc {
  public class KR10_zakup : AlgorBase {
	public KR10_zakup() {
	}	
	public void A03() {	//procedureI 
		T = ReadField2("zakup","uboczne","wynagrodzenia","poz_wydatki");
		SaveField("wydatki",T[0] + T[1] + T[2] + T[3]);
	}
}
}
