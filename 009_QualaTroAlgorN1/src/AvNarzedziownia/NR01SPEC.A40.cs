/*
 * Redraws the summary panel, clearing it and then writing quantity and net values for the current
 * position and for the document.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.N1.AvNarzedziownia {
	public partial class NR01SPEC {
		public void A40() {
			RefreshPcBox();
			DrawString("Wartość pozycji:  ","font",color0,100,60);
			DrawString("Wartość dokumentu:","font",color0,350,60);
			DrawString("Ilość:","font",color0,10,80);
			DrawString("Netto:","font",color0,10,95);
			// Index 2 goes on the Ilość row (y 80) and index 3 on the Netto row (y 95).
			DrawString(Format(Tpoz[2],maska1),"font",color,200,80,1);
			DrawString(Format(Tpoz[3],maska2),"font",color,184,95,1);
			DrawString(Format(Tnarz[2],maska1),"font",color,500,80,1);
			DrawString(Format(Tnarz[3],maska2),"font",color,484,95,1);
		}
	}
}
