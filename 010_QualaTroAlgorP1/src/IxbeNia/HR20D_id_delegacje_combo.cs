/*
 * Fills rate fields when a row's combo id differs from the one captured earlier. A01 stores that
 * id and A03 compares against it, so A01 must run first. A03 then looks up percent, rate and
 * currency, and computes a value for a nonzero quantity.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR20D_id_delegacje_combo : AlgorBase
	{
		public void A01()
		{
			this.TT1 = this.ReadField("id_delegacje_combo");
		}

		public void A03()
		{
			this.TT2 = this.ReadField("id_delegacje_combo", "id_delegacje_kraj");
			this.T = this.ReadField2("ilosc");
			// Nothing is looked up or saved when the combo id equals the value read in A01.
			if (!Equals(this.TT1[0], this.TT2[0]))
			{
				// For kodalgor 3, percent and currency are null and the rate is the combo's own
				// stawka_procent; a null country id joins the country named POLSKA.
				this.s1 = @"select
			    case when c.kodalgor=3 then null::numeric
				else
				    case when coalesce(k.nazwa,'POLSKA')='POLSKA' then stawka_procent else stawka_procent_zagranica end
			    end::int	 as procent,
			    case when c.kodalgor=1 then k.dieta_stawka
			         when c.kodalgor=2 then k.nocleg_stawka
					 when c.kodalgor=3 then c.stawka_procent
			    else null
			    end as stawka,
			    case when c.kodalgor=3 then null::bigint else k.id_ks_waluta end

			from delegacje_combo c
			left join delegacje_kraj k on case when :idk is null then k.nazwa='POLSKA' else k.id=:idk end
			where c.id=:idc
			";
				this.SqlSetCommand(this.s1);
				this.SqlAddParameterT<long>("idc", this.TT2[0]);
				this.SqlAddParameterT<long>("idk", this.TT2[1]);
				this.SqlOpenQuery();
				this.TS = this.ReadSelect();
				this.SaveField("procent", this.TS[0], "stawka", this.TS[1], "id_ks_waluta", this.TS[2]);
				if (this.T[0] != 0)
				{
					// A null percent gives a factor of 1; for example, ilosc 3, stawka 45 and
					// procent 50 give 67.50.
					this.SqlSetCommand("select round(:ilosc*:stawka*coalesce(:procent*0.01,1),2)");
					this.SqlAddParameterT<decimal>("ilosc", this.T[0]);
					this.SqlAddParameterT<decimal>("stawka", this.TS[1]);
					this.SqlAddParameterT<decimal>("procent", this.TS[0]);
					this.SqlOpenQuery();
					this.TW = this.ReadSelect();
					this.SaveField("wartosc", this.TW[0]);
				}
			}
		}
	}
}
