/*
 * Form checks: A02 warns when term_p is earlier than d_dowodu, and A03 copies term_p into
 * d_sprzedazy and d_vat where the matching mg_rejestry row holds "2" in those columns.
 */
namespace QualaTro.Algor.M1.TorneVex
{
	public class PRO00SFAK_term_p : AlgorBase
	{
		public void A02()
		{
			DN = ReadField(new string[] { "d_dowodu", "term_p" });
			if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
			{
				if (DN[1] < DN[0])
				{
					ShowM("Uwaga!!! 'Termin płatności' wcześniejszy od 'Daty wystawienia'.", "Komunikat", 0, 3);
				}
			}
		}

		public void A03()
		{
			TGr = ReadField(new string[] { "d_dowodu", "term_p", "d_sprzedazy", "d_vat", "id_mg_rejestry" });
			SqlSetCommand(" SELECT d_dowodu, d_termin, coalesce(d_sprzedazy,''), coalesce(d_vat,'') FROM mg_rejestry WHERE id = :_id ");
			SqlAddParameterT<long>("_id", TGr[4]);
			SqlOpenQuery();
			TD = ReadSelect();
			if (IsSelect)
			{
				// Null columns come back as empty strings through coalesce, so they never match
				// "2" and the field stays unchanged.
				if (TD[2] == "2")
				{
					SaveField("d_sprzedazy", TGr[1]);
				}
				if (TD[3] == "2")
				{
					SaveField("d_vat", TGr[1]);
				}
			}
		}
	}
}
