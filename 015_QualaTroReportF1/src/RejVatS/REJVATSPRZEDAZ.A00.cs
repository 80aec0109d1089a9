/*
 * Prepares the sales VAT register report. It works out the reporting period from the filter
 * operator and period text, then asks the database to build register data for that period and
 * document version. It loads the rate columns for the current user's selected declarations into
 * STAW and checks those declarations for an error. It then sets unset option flags to false, picks
 * the layout and orientation, runs the header and footer algorithms, and zeroes the running
 * totals. Finally it passes t1 to SqlSorti with the order and accumulation tables. The period
 * written to aprrmm here is the value the data call receives.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatS
{
	public partial class REJVATSPRZEDAZ : ReportBase
	{
		public void A00()
		{
			this.margines = 0;

			// With "=" the period is a single yyyymm value, e.g. "202403" gives year 2024 and
			// month 3.
			if (this.aprrmmO == "=" && this.Length(this.aprrmm) == 6)
			{
				this._r = this.ToInt(this.Substring(this.aprrmm, 0, 4));
				this._m = this.ToInt(this.Substring(this.aprrmm, 4, 2));
				this.zakres = "m-c " + this.MiesiacRok(this._m, this._r);
			}
			else if (this.aprrmmO == "<=>" && this.Length(this.aprrmm1) >= 13)
			{
				// For "<=>" aprrmm1 holds two yyyymm values, the start at characters 0-5 and the
				// end at 7-12, so it needs at least 13 characters; character 6 is skipped as a
				// separator.
				this._r = this.ToInt(this.Substring(this.aprrmm1, 0, 4));
				this._m = this.ToInt(this.Substring(this.aprrmm1, 4, 2));
				this.zakres = "za okres od " + this.MiesiacRok(this._m, this._r);
				this._r = this.ToInt(this.Substring(this.aprrmm1, 7, 4));
				this._m = this.ToInt(this.Substring(this.aprrmm1, 11, 2));
				this.zakres = this.zakres + " do " + this.MiesiacRok(this._m, this._r);
				// A range widens the margin to 15, and aprrmm takes the whole range text so the
				// database function receives both ends.
				this.margines = 15;
				this.aprrmm = this.aprrmm1;
			}
			else
			{
				// Any other operator, or a value of the wrong length, falls back to the calendar
				// month and year with the month padded to two digits, e.g. 2024 and 3 become
				// "202403".
				this.zakres = "m-c " + this.MiesiacRok((int)this.mcKal, (int)this.rokKal);
				this.aprrmm = this.ToString(this.rokKal, null) + this.PadLeft<string>(this.ToString(this.mcKal, null), 2, "0");
			}
			// rejvat_data runs before the queries below, which read the declarations selected for
			// the current user.
			this.SqlSetCommand("select rejvat_data(:wersjad::date,:okres::text); ", 0);
			this.SqlAddParameterT<DateTime>("wersjad", this.wersjad);
			this.SqlAddParameterT<string>("okres", this.aprrmm);
			this.SqlOpenDml();

			this.s11 = @"
            		select
            			*
            		from (
            				select
            					distinct on (s.st_vat) p.kolum ,s.st_vat,s.st_vat_n,zs
            				from ks_dekvat d
            				left join ks_dekvat_poz p on d.id=p.id_ks_dekvat
            				left join sl_vat s on p.id_sl_vat=s.id
            				where p.kolum is not null and d.rej_vat='S'	 and d.id=any(((select druk_rejvat from iksys.users  where user_name=current_user))::bigint[])
            			 ) a
            		order by a.kolum
            		";
			// This assignment replaces the query above, keeping one row per rate and zs
			// combination, with a null zs treated as empty, ordered by column.
			this.s11 = @"
            		select * from (
            			select distinct on (s.st_vat||COALESCE(p.zs,'')) p.kolum ,s.st_vat,s.st_vat_n,zs from ks_dekvat d
            			left join ks_dekvat_poz p on d.id=p.id_ks_dekvat
            			left join sl_vat s on p.id_sl_vat=s.id
            			where p.kolum is not null and d.rej_vat='S'
            			and p.id_ks_dekvat=any(((select druk_rejvat from iksys.users  where user_name=current_user))::bigint[])
            		   ) a
            		order by a.kolum
            	";
			this.SqlSetCommand(this.s11);
			this.SqlOpenQuery(0, null);
			this.DTVSqlLoad("STAW", 0);
			// r holds the number of rate columns loaded.
			this.r = this.DTVCount("STAW");
			this.SqlSetCommand("select iksys.validate_vat(id) from ks_dekvat where  rej_vat='S' and  id=any(((select druk_rejvat from iksys.users  where user_name=current_user))::bigint[]) limit 1 ", 0);
			this.SqlOpenQuery(31, null);
			this.VAL = this.ReadSelect(31);
			// Only the first matching declaration is validated; any result other than "0" is
			// reported as the faulty column, but the report still continues.
			if (this.VAL[0] != "0")
			{
				this.ShowM("UWAGA !!! \nWystępuje błąd w deklaracji w kolumnie:" + this.ToString(this.VAL[0]), "Komunikat", 0, 2);
			}

			// Unset options become false so the branches below test plain booleans.
			this.synt = this.IsEmpty(this.synt) ? false : this.synt;
			this.zovat = this.IsEmpty(this.zovat) ? false : this.zovat;
			this.kont = this.IsEmpty(this.kont) ? false : this.kont;
			this.n_v = this.IsEmpty(this.n_v) ? false : this.n_v;
			this.rozr = this.IsEmpty(this.rozr) ? false : this.rozr;
			this.nd = this.IsEmpty(this.nd) ? false : this.nd;
			this.orient = this.IsEmpty(this.orient) ? false : this.orient;
			this.druk_unia = this.IsEmpty(this.druk_unia) ? false : this.druk_unia;
			this.sort_kontr = this.IsEmpty(this.sort_kontr) ? false : this.sort_kontr;
			this.ang_nagl = this.IsEmpty(this.ang_nagl) ? false : this.ang_nagl;
			this.grid = this.IsEmpty(this.grid) ? false : this.grid;

			if (this.orient)
			{
				this.A96();
			}
			else
			{
				this.A95();
			}

			// Any of nd, n_v, rozr or orient selects orientation 1; only when all are false is
			// orientation 2 used.
			if (this.nd)
			{
				this.Orientacja(1);
			}
			else if (this.n_v)
			{
				this.Orientacja(1);
			}
			else if (this.rozr)
			{
				this.Orientacja(1);
			}
			else if (this.orient)
			{
				this.Orientacja(1);
			}
			else
			{
				this.Orientacja(2);
			}

			this.kumul1 = 5;
			this.kumul2 = 0;
			this.kum_1 = 46;
			kum_2 = 16;
			// Algorithm 90 runs before the header (91) and footer (92); selekcja is true only
			// while the header is set up.
			this.RunAlgor(this.raportShort, 90);
			this.ts = this.Tabl(new object[]
			{
				0m,
				0m
			});
			this.tr = this.Tabl(new object[]
			{
				0m,
				0m
			});
			this.konto_old = "";
			this.selekcja = true;
			this.Header(this.raportShort, 91);
			this.selekcja = false;
			this.Footer(this.raportShort, 92);
			this.kw_vat = 0;
			this.kwota = 0;
			this.k_vat = 0;
			this.s_zero = 0;
			this.s_zero_e = 0;
			this.s_zwoln = 0;
			this.s_nd = 0;
			this.c = true;
			this.licz = 0;
			this.f = true;
			this.b = true;
			this.m = false;
			this.z = true;
			this.il_fak = 0;
			this.aa = "";
			this.saldo_faktury = 0;
			this.TOrder = this.Tabl(new object[]
			{
				0
			});
			// TKumul is built from kumul1 and kumul2 set above, so those assignments must stay
			// before this line.
			this.TKumul = this.Tabl(this.kumul1, this.kumul2);
			this.SqlSorti("t1", this.TOrder, this.TKumul);
		}
	}
}
