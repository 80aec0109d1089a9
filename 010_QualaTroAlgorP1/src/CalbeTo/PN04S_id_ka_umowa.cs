
namespace QualaTro.Algor.P1.CalbeTo
{
	/// <summary>
	/// Fills contract-derived fields when a contract is picked: payment type always, gross pay and
	/// rate only when still zero, and the insurance field only when the contract's insurance code
	/// names a parameter.
	/// </summary>
	public class PN04S_id_ka_umowa : AlgorBase
	{
		public void A03()
		{
			//wynagrodzenie
			T = ReadField("id_ka_umowa", "w_brutto", "stawka");
			//wczytaj wynagrodzenie
			s2 = @"
            		SELECT brutto_mc, coalesce(stawka_g,0), rodzaj_um, coalesce(parametr,''), ubezp_z
            		FROM ka_umowa u
            		LEFT JOIN ka_slownik s ON s.kods='UBEZPIECZ'
            		LEFT JOIN ka_slownik_poz p ON p.id_ka_slownik=s.id AND u.kodsklubezp=p.kods
            		WHERE u.id = :id_u
            		";
			SqlSetCommand(s2);
			SqlAddParameterT<long>("id_u", T[0]);
			SqlOpenQuery();
			TId = ReadSelect();
			// przeczytaj wynagrodzenie
			if (IsSelect)
			{
				//rodzaj wypl
				SaveField("rodzaj_wypl", TId[2]);
				//przeczytaj i wpisz, jezeli nie bylo i jest sensowne
				if (T[1] == 0)
				{
					SaveField("w_brutto", TId[0]);
				}
				//przeczytaj i wpisz, jezeli nie bylo i jest sensowne
				if (T[2] == 0)
				{
					SaveField("stawka", TId[1]);
				}

				// An empty parameter means no insurance entry matched; coalesce turns a missing
				// join into '', so nothing is written then.
				if (TId[3] != "")
				{
					// The parameter text is used as the field name, and that field receives
					// ubezp_z.
					SaveField(TId[3], TId[4]);

				}

			}
		}
	}
}
