/*
 * A01 records id_mg_jmiar in TT1 so A03 can detect a change and undo it when id_mg_slin is filled.
 */
using System.Windows.Forms;
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO00PT_id_mg_jmiar : AlgorBase
    {
		public void A01()
		{
			TT1 = ReadField("id_mg_jmiar");
		}
		
		public void A03()
		{
			TT2 = ReadField("id_mg_jmiar", "id_mg_slin");
			if (!Equals(TT1[0], TT2[0]))
			{
				if (!IsEmpty(TT2[1]))
				{
					// Writes back the value A01 captured, so A01 must run before A03.
					SaveField("id_mg_jmiar", TT1[0]);
					ShowM("Nie można zmienić jednostki miary  przy danym indeksie", "Komunikat");
				}
			}
		}

        
    }
}
