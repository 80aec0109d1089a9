/*
 * Checks whether ks_rap_poz still holds rows for the current ident with null nrkop, and if so sets
 * result false and shows a message.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KK04 : AlgorBase
	{
		public void A11()
		{
			T = ReadField("ident");

			SqlSetCommand(" SELECT exists (select 1 from ks_rap_poz where ident=:ident and nrkop is null) ");
			SqlAddParameterT("ident", T[0]);
			SqlOpenQuery();

			OS = ReadSelect();
			// OS[0] is the single boolean returned by the EXISTS query.
			if (OS[0])
			{
				result = false;
				ShowM("Wykasuj najpierw pozycje", "Komunikat");
			}
		} // ecin A11



    }
}
