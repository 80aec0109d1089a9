// --- [ end of autousing ]

namespace QualaTro.Algor.P1.IxbeNia
{
	/// <summary>
	/// Fills the current record's empty address and contact fields from the person's newest row in
	/// ka_adresy with rodzaj '2'. It does this only when the record has an id_ka_perso and its
	/// f_adres flag is true, and it never overwrites a field that already has a value.
	/// </summary>
	public class HR01D2A_f_adres: QualaTro.Algor.AlgorBase
	{
		public void A03()
		{
			// ReadField returns values in argument order, so DN[0] is the id, DN[1] the flag, and
			// DN[2]..DN[12] line up with query columns T[0]..T[10].
			DN = ((object[])ReadField("id_ka_perso", "f_adres", "kod_pocztowy", "poczta", "ulica", "nr_domu", "nr_lokalu", "gmina", "powiat", "telefon", "komorka", "email", "miejs"));
			if (IsEmpty(DN[0]) == false)
			{
				// A null flag becomes false, so the copy is skipped.
				DN[1] = Coalesce(DN[1], false);
				if (DN[1])
				{
					// Sorting by d_od descending with LIMIT 1 takes the row with the latest d_od.
					s1 = @"SELECT kod_pocztowy,
            					  poczta,
            					  ulica,
            					  nr_domu,
            					  nr_lokalu,
            					  gmina,
            					  powiat,
            					  telefon,
            					  komorka,
            					  email,
            					  miejscowosc
               			 FROM ka_adresy
            			 WHERE id_ka_perso=:_id AND rodzaj='2'
            			 ORDER BY d_od DESC LIMIT 1
            					";
					SqlSetCommand(s1);
					SqlAddParameterT<long>("_id", DN[0]);
					SqlOpenQuery();
					T = ((object[])ReadSelect());
					// With no matching row, every field stays unchanged.
					if (IsSelect == true)
					{
						// A postal code of exactly "  -" is replaced as if it were empty.
						if (IsEmpty(DN[2]) || DN[2] == "  -")
						{
							SaveField("kod_pocztowy", T[0]);
						}
						if (IsEmpty(DN[3]))
						{
							SaveField("poczta", T[1]);
						}
						if (IsEmpty(DN[4]))
						{
							SaveField("ulica", T[2]);
						}
						if (IsEmpty(DN[5]))
						{
							SaveField("nr_domu", T[3]);
						}
						if (IsEmpty(DN[6]))
						{
							SaveField("nr_lokalu", T[4]);
						}
						if (IsEmpty(DN[7]))
						{
							SaveField("gmina", T[5]);
						}
						if (IsEmpty(DN[8]))
						{
							SaveField("powiat", T[6]);
						}
						if (IsEmpty(DN[9]))
						{
							SaveField("telefon", T[7]);
						}
						if (IsEmpty(DN[10]))
						{
							SaveField("komorka", T[8]);
						}
						if (IsEmpty(DN[11]))
						{
							SaveField("email", T[9]);
						}
						if (IsEmpty(DN[12]))
						{
							SaveField("miejs", T[10]);
						}
					}
				}
			}
		}

}
}
