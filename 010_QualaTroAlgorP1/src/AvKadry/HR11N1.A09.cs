/*
 * Checks an absence entry for an employment contract before it is saved, and sets result to false
 * when the entry must be rejected. The current and previous field values are read first. A
 * sequence of SQL checks follows: a server-side validation function, the period's archive and
 * payroll-lock state, date order, whether the absence spans months, and the limit for type "Z".
 * Some checks only show a message; others also clear result, and most of those return at once.
 */
namespace QualaTro.Algor.P1.AvKadry
{
	public partial class HR11N1 : AlgorBase
	{
		public void A09()
		{
			base.TDane = base.ReadField(new string[]
			{
				"d_od",
				"d_do",
				"id_ka_umowy",
				"kuide",
				"id",
				"id_pl_listy",
				"rok",
				"mc",
				"rodzaj_nieob",
				"dni_edit",
				"godz_edit",
				"min_edit",
				"nr_zwol"
			});
			base.TOld = base.ReadFieldOld(new string[]
			{
				"rok",
				"mc",
				"id_pl_listy"
			});
			base.TD = base.ReadFieldOld(new string[]
			{
				"d_od"
			});
			// Ten text values are packed into one text array, in a fixed order that the server
			// function depends on.
			base.SqlSetCommand(" SELECT kadry.kontrola_kurch(:_id::bigint,:id_ka_umowy::int8,array[:kuide::text,:rodzaj_nieob::text,:d_od::text,:d_do::text,:nr_zwol::text,:d::text,:g::text,:mi::text,:r::text,:m::text]::text[])", 0);
			SqlAddParameterT<long>("id_ka_umowy", this.TDane[2]);
			SqlAddParameterT<long>("_id", this.TDane[4]);
			SqlAddParameterT<string>("rodzaj_nieob", this.TDane[8]);
			SqlAddParameterT<string>("d_od", this.TDane[0]);
			SqlAddParameterT<string>("d_do", this.TDane[1]);
			SqlAddParameterT<string>("kuide", this.TDane[3]);
			SqlAddParameterT<string>("nr_zwol", this.TDane[12]);
			SqlAddParameterT<string>("d", this.TDane[9]);
			SqlAddParameterT<string>("g", this.TDane[10]);
			SqlAddParameterT<string>("mi", this.TDane[11]);
			SqlAddParameterT<string>("r", this.TDane[6]);
			SqlAddParameterT<string>("m", this.TDane[7]);
			base.SqlOpenQuery(0, null);
			base.D = base.ReadSelect(0);
			// A reply containing "INFO" is only shown and checking continues; any other non-empty
			// reply rejects the entry.
			if (Contains(this.D[0], "INFO"))
			{
				ShowM(this.D[0], "Komunikat", 0, 2);
			}
			else
			{
				if (this.D[0] != "")
				{
					ShowM(this.D[0], "Komunikat", 0, 2);
					base.result = false;
					return;
				}
			}
			// Moving the entry to another year or month is refused while both the new and the
			// stored payroll-list id are filled in.
			if (!Equals(this.TDane[6], this.TOld[0]) || !Equals(this.TDane[7], this.TOld[1]))
			{
				if (!IsEmpty(this.TDane[5]) && !IsEmpty(this.TOld[2]))
				{
					base.ShowM("Wykasuj pole 'Wypłata na liście'", "Komunikat", 0, 2);
					base.result = false;
					return;
				}
			}
			// The result is true when the entered year and month come before the P1 module's
			// current period; this only warns and does not clear result.
			base.SqlSetCommand(" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ", 0);
			SqlAddParameter("r", this.TDane[6]);
			SqlAddParameter("m", this.TDane[7]);
			base.SqlOpenQuery(0, null);
			base.A = base.ReadSelect(0);
			if (this.A[0])
			{
				base.ShowM("Rok,mc archiwalny - Popraw", "Komunikat", 0, 2);
			}
			if (base.idfirm != "USZ")
			{
				// Here the contract id (TDane[2]) is bound as _id; any matching row triggers a
				// warning only.
				base.SqlSetCommand(" SELECT 1 FROM pl_listy l LEFT JOIN pl_listy_spec s ON s.id_pl_listy=l.id WHERE s.id_ka_umowy=:_id AND l.rok=:r AND l.mc=:m AND l.is_angaz=true AND status=true limit 1", 0);
				SqlAddParameter("r", this.TDane[6]);
				SqlAddParameter("m", this.TDane[7]);
				SqlAddParameter("_id", this.TDane[2]);
				base.SqlOpenQuery(0, null);
				base.BLOKADALISTY = base.ReadSelect(0);
				if (base.IsSelect)
				{
					base.ShowM("UWAGA !!! \nWypłata została  już naliczona. \n\n Zgłoś wprowadzenie nowej nieobecności osobie naliczającej wypłaty", "Komunikat", 0, 2);
				}
			}
			// The list's own status is used when it is true; otherwise the contract's row on that
			// list decides, and a missing row counts as false.
			base.SqlSetCommand(" SELECT case when l.status then l.status else coalesce(s.status_spec,false) end FROM pl_listy l left join pl_listy_spec s on s.id_pl_listy=l.id and s.id_ka_umowy=:_idu WHERE l.id=:_id", 0);
			SqlAddParameterT<long>("_id", this.TDane[5]);
			SqlAddParameterT<long>("_idu", this.TDane[2]);
			base.SqlOpenQuery(0, null);
			base.TWynik = base.ReadSelect(0);
			if (base.IsSelect)
			{
				if (this.TWynik[0])
				{
					base.ShowM("Lista lub wypłata jest zablokowana", "Komunikat", 0, 2);
					// There is no return here, so the remaining checks still run and can show
					// their own messages.
					base.result = false;
				}
			}
			base.DN = base.ReadField(new string[]
			{
				"d_od",
				"d_do"
			});
			if (this.DN[1] < this.DN[0])
			{
				base.ShowM("'Data do' nie może być wcześniejsza od 'daty od'", "Komunikat", 0, 3);
				base.result = false;
				return;
			}
			// The first eight characters of each date's text are compared to decide whether the
			// absence spans more than one month.
			base.prrmm1 = Substring(ToString(this.DN[0]), 0, 8);
			base.prrmm2 = Substring(ToString(this.DN[1]), 0, 8);
			base.a = Equals(base.prrmm1, base.prrmm2);
			base.x = 0;
			if (!base.a)
			{
				base.SqlSetCommand(" SELECT kadry.il_mc_kalen(:_d_do::date,:_d_od::date)", 0);
				SqlAddParameter("_d_od", this.DN[0]);
				SqlAddParameter("_d_do", this.DN[1]);
				base.SqlOpenQuery(0, null);
				base.TW = base.ReadSelect(0);
				// The prompt reports how many month records would be needed; any answer other than
				// 6 rejects the entry.
				base.x = ShowM("Nieobecność jest z różnych miesięcy. \n\n Czy chcesz podzielić nieobecność na zapisy " + ToString(this.TW[0]) + " miesięczne ?", "Komunikat", 4, 0);
				if (base.x != 6)
				{
					base.ShowM("Podziel nieobecność na przedziały miesięczne", "Komunikat", 0, 2);
					base.result = false;
					return;
				}
			}
			// Only absence type "Z" goes through the limit check below.
			if (this.TDane[8] == "Z")
			{
				base.SqlSetCommand(" SELECT kadry.kurch_limit(:_id::int8, :id::int8, :od::date, :do::date, :ku::varchar, :dniedit::int2, :godzedit::int2, :minedit::int2)", 0);
				SqlAddParameter("_id", this.TDane[4]);
				SqlAddParameter("id", this.TDane[2]);
				SqlAddParameter("od", this.TDane[0]);
				SqlAddParameter("do", this.TDane[1]);
				SqlAddParameter("ku", this.TDane[3]);
				SqlAddParameterT<short>("dniedit", this.TDane[9]);
				SqlAddParameterT<short>("godzedit", this.TDane[10]);
				SqlAddParameterT<short>("minedit", this.TDane[11]);
				base.SqlOpenQuery(0, null);
				base.T = base.ReadSelect(0);
				// Reply "1" rejects the entry, while reply "2" only warns and leaves result
				// unchanged.
				if (this.T[0] == "1")
				{
					ShowM("Limit nieobecności " + this.TDane[3] + " został wyczerpany - sprawdź w nieobecnościach limitowanych", "Komunikat", 0, 2);
					base.result = false;
					return;
				}
				if (this.T[0] == "2")
				{
					ShowM("Limit nieobecności chorobowych " + this.TDane[3] + " został wyczerpany ", "Komunikat", 0, 2);
				}
			}
		}
	}
}
