/*
 * A01 captures id_mg_przeliczniki and A03 compares it with the current value, so A01 must run
 * first. On a change, A03 resets ilosc from ilosc_przel and the mg_przeliczniki factor, then
 * recomputes wart0 and wart2.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.TorneVex
{
	public class PRO01_id_mg_przeliczniki : AlgorBase
	{
		public void A01()
		{
			TT1 = ReadField(new string[] { "id_mg_przeliczniki" });
		}
		
		public void A03()
		{
			TT2 = ReadField(new string[] { "id_mg_przeliczniki" });
			
			TT=ReadField2(new string[] { "ilosc", "cena", "wart0", "pr_marzy", "wart2" });
			
			if(!Equals(TT1[0], TT2[0]))
			{
				T = ReadField2(new string[] { "id_mg_przeliczniki", "ilosc_przel","ilosc" });

				il_prz = T[1];
				if(T[0] != 0)
				{
					SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
					SqlAddParameterT<long>("id_p", T[0]);
					SqlOpenQuery(0, null);
					TJmP = ReadSelect(0);
					if(!IsSelect)
					{
						TJmP = Tabl(new object[] { 0, 0 });
					}else{
						// A zero factor leaves ilosc equal to ilosc_przel; otherwise ilosc_przel 3
						// with factor 2.5 gives 7.5.
						if(TJmP[1] != 0)
							il_prz = Round(T[1] * TJmP[1], 4);
					}
				}else{
					SaveField("ilosc_przel", NULL);
					il_prz = T[2];
				}
				SaveField("ilosc",il_prz);
				
				if(!IsEmpty(TT2[0]))
				{
					
						w0=Round(il_prz * TT[1],2);
						w2=w0;

						// pr_marzy is a percentage, so w0 100 with pr_marzy 20 gives wart2 120.
						if(TT[3]!=decimal.Zero)
							w2=Round(w0 + w0*TT[3]/100m,2);
						
						SaveField("wart0", w0, "wart2", w2);
				}
			}
			
		}
	}
}
