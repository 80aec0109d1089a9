/*
 * Looks up nr_rejestracyjny in sl_trasa by the document's id_sl_trasa and copies it into the
 * document when that field is empty.
 */
using System.Windows.Forms;

using QualaTro.Algor.M1;

#pragma warning disable 108

namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR07_id_sl_trasa : AlgorBase
	{
		public void A03()
		{
			TGr = (object[])ReadField("id_sl_trasa", "nr_rejestracyjny");
			SqlSetCommand(" SELECT nr_rejestracyjny FROM sl_trasa WHERE id=:_id_sl_trasa");
			SqlAddParameterT<long>("_id_sl_trasa", TGr[0]);
			SqlOpenQuery();
			TRej = (object[])ReadSelect();

			// A value already entered is never overwritten.
			if (IsSelect && IsEmpty(TGr[1]))
				SaveField("nr_rejestracyjny", TRej[0]);
		}
	}
}
