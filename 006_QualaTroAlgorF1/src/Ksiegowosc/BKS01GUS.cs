/*
 * Looks up the current record's NIP in the GUS register and passes the stored values and the
 * register values side by side to a database function. A00 reads the record's name parts and
 * address fields, rejects a NIP that is not 10 characters long, searches by NIP, then fetches a
 * detailed report whose kind depends on the search result. Each remote lookup is tried twice
 * before a not-found message ends the run. The result of kontr_gus is read into TW before the
 * KS01KONTRP panel opens.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Ksiegowosc
{
	public partial class BKS01GUS : AlgorBase
	{
		public void A00()
		{
			base.TA = this.Tabl("");
			base.TNAZWA = base.ReadField("nazwa1", "nazwa2", "nazwa3");
			// The three name parts are joined with single spaces, so empty parts leave extra
			// spaces; this joined name is later compared against the register name.
			base.nazwa = this.TNAZWA[0] + " " + this.TNAZWA[1] + " " + this.TNAZWA[2];
			base.T = base.ReadField("id", "nip", "nazwa1", "ulica", "ulica", "ulica", "miejsce", "kod", "poczta", "id_wojew");
			// An empty id skips the whole lookup and goes to the not-found message at the end.
			if (!this.IsEmpty(this.T[0]))
			{
				if (this.Length(this.T[1]) != 10)
				{
					base.ShowM("Numer NIP musi mieć 10 znaków!\nUzupełnij NIP i spróbuj ponownie.", "Eden", 0, 2);
					return;
				}
				// A search that returns no rows is repeated once with the same NIP before giving
				// up.
				base.T1 = this.BirSearchNip(this.T[1]);
				if (!(this.TablCount(this.T1) > 0))
				{
					base.T1 = this.BirSearchNip(this.T[1]);
				}
				if (!(this.TablCount(this.T1) > 0))
				{
					this.ShowM("Dane dla NIP=" + this.T[1] + " nie zostały znalezione w bazie GUS!", "Eden", 0, 2);
					return;
				}
				// Reset so that if the entity kind is neither "P" nor "F", TA holds only empty
				// entries and the TA[1] check below skips the update.
				base.TA = this.Tabl("", "");
				if (!this.IsEmpty(this.T1[0]))
				{
					if (this.T1[9] == "P")
					{
						base.T2 = this.BirRaport(this.T1[0], "PublDaneRaportPrawna");
						if (!(this.TablCount(this.T2) > 0))
						{
							base.T2 = this.BirRaport(this.T1[0], "PublDaneRaportPrawna");
						}
						if (!(this.TablCount(this.T2) > 0))
						{
							this.ShowM("Dane dla NIP=" + this.T[1] + " nie zostały znalezione w bazie GUS!", "Eden", 0, 2);
							return;
						}
						// The report columns are picked by position into slots matching T's order;
						// TA[1] takes the register key from T1[0].
						base.TA = this.Tabl("", this.T1[0], this.T2[2], this.T2[48], this.T2[21], this.T2[22], this.T2[46], this.T2[17], this.T2[47], this.T2[43], this.T2[11]);
					}
					else if (this.T1[9] == "F")
					{
						base.T3 = this.BirRaport(this.T1[0], "PublDaneRaportDzialalnoscFizycznejCeidg");
						if (!(this.TablCount(this.T3) > 0))
						{
							base.T3 = this.BirRaport(this.T1[0], "PublDaneRaportDzialalnoscFizycznejCeidg");
						}
						if (!(this.TablCount(this.T3) > 0))
						{
							this.ShowM("Dane dla NIP=" + this.T[1] + " nie zostały znalezione w bazie GUS!", "Eden", 0, 2);
							return;
						}
						// T3[33] fills both slot 6 and slot 8.
						base.TA = this.Tabl("", this.T1[0], this.ToString(this.T3[1]), this.T3[34], this.T3[19], this.T3[20], this.T3[33], this.T3[15], this.T3[33], this.T3[29], "");
					}
					if (this.TablCount(this.TA) > 0)
					{
						if (!this.IsEmpty(this.TA[1]))
						{
							// Position k of the a-array holds the record's value and position k of
							// the b-array the register value for the same field, so both lists
							// must keep the same order.
							base.SqlSetCommand("select kontr_gus(:id,array[:a1::text,:a2::text,:a3::text,:a4::text,:a5::text,:a6::text,:a7::text,:a8::text,:a9::text,:a10::text]::text[],array[:b1::text,:b2::text,:b3::text,:b4::text,:b5::text,:b6::text,:b7::text,:b8::text,:b9::text,:b10::text]::text[]) ", 0);
							this.SqlAddParameterT<long>("id", this.T[0]);
							this.SqlAddParameterT<string>("a1", this.T[1]);
							this.SqlAddParameterT<string>("b1", this.T[1]);
							this.SqlAddParameterT<string>("a2", this.nazwa);
							this.SqlAddParameterT<string>("b2", this.TA[2]);
							this.SqlAddParameterT<string>("a3", this.T[3]);
							this.SqlAddParameterT<string>("b3", this.TA[3]);
							this.SqlAddParameterT<string>("a4", this.T[4]);
							this.SqlAddParameterT<string>("b4", this.TA[4]);
							this.SqlAddParameterT<string>("a5", this.T[5]);
							this.SqlAddParameterT<string>("b5", this.TA[5]);
							this.SqlAddParameterT<string>("a6", this.T[6]);
							this.SqlAddParameterT<string>("b6", this.TA[6]);
							this.SqlAddParameterT<string>("a7", this.T[7]);
							this.SqlAddParameterT<string>("b7", this.TA[7]);
							this.SqlAddParameterT<string>("a8", this.T[8]);
							this.SqlAddParameterT<string>("b8", this.TA[8]);
							this.SqlAddParameterT<string>("a9", this.T[9]);
							this.SqlAddParameterT<string>("b9", this.TA[9]);
							base.SqlAddParameterT<string>("a10", "");
							this.SqlAddParameterT<string>("b10", this.TA[10]);
							base.SqlOpenQuery(0, null);
							base.TW = base.ReadSelect(0);
							// The panel opens after the query result has been stored in TW.
							base.ShowPanel("KS01KONTRP", "");
						}
					}
				}
				else
				{
					this.ShowM("Dane dla NIP=" + this.T[1] + " nie zostały znalezione w bazie GUS!", "Eden", 0, 2);
				}
			}
			else
			{
				this.ShowM("Dane dla NIP=" + this.T[1] + " nie zostały znalezione w bazie GUS!", "Eden", 0, 2);
			}
		}
	}
}
