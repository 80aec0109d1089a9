/*
 * Adds one "P" entry built from inherited fields through DTVAdd, then sets run and starts the
 * PLPRZELEW01 algorithm.
 */
using QualaTro;
using QualaTro.Algor;
namespace QualaTro.Algor.BankRenmeVex.BankExpIngbusines
{
	public class PLACEEXPINGBUSINES: QualaTro.Algor.AlgorBase
	{
		public void A01()
		{
			szczegoly=tyt_p+"|||";

			in2=ToString(lp);
			// lp goes in as text, and t[12] is multiplied by 100 before it is converted to an
			// integer.
			DTVAdd("P",in2,110,
			ToString(data_p),
			ToInt(t[12]*100),
			ToInt(TBank[1]),
			0,
			TBank[0]+TBank[1]+TBank[2],
			t[14]+t[15]+t[16],
			this.nazwa_firmy,
			this.nazwa_odbio,
			0,
			ToInt(t[15]),
			szczegoly,
			"",
			"",
			"51" );

			run=1;
			this.RunAlgor("PLPRZELEW01",1);
		}
	}
}
