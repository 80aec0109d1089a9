/*
 * A01 stores cena in TT1; A03 rereads it into TT2 and runs PRO00PT_ilosc only when the first
 * values differ.
 */
using System.Windows.Forms;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO00PT_cena : AlgorBase
    {
		public void A01()
		{
			TT1 = ReadField("cena");
		}
		
		public void A03()
		{
			TT2 = ReadField("cena");
			
			T = ReadField2("ilosc", "cena", "id_sl_vat", "rabat");
			if (!Equals(TT1[0], TT2[0]))
			{
				RunAlgor("PRO00PT_ilosc");
			}
		}

        
    }
}
