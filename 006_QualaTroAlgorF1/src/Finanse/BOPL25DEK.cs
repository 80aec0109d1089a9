/*
 * Posts the interest notes selected in the OPL25 grid up to a chosen month. It maps the calendar
 * year and month to the module's period, refuses archived periods, asks for confirmation and then
 * runs the database posting function. The fields set early (r_kal, m_kal, rodz_faktur, zlew) feed
 * each later query.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Finanse
{
	public class BOPL25DEK : AlgorBase
	{
		public void A00()
		{
			string str = GridSelRow();
			this.T = (object[]) this.ReadField("id");
			// When no grid row is selected, the first value of the id field is used instead.
			if (this.IsEmpty(str))
				str = this.ToString(this.T[0]);
			// The combo text is read as four year digits at offset 0, one separator character,
			// then two month digits at offset 5.
			this.r_kal = this.ToInt(this.Substring(this.ReadCombo("CBROKMCF1"), 0, 4));
			this.m_kal = this.ToInt(this.Substring(this.ReadCombo("CBROKMCF1"), 5, 2));
			this.rodz_faktur = this.ReadCombo("CBRODZODS");
			this.zlew = this.GetToolStripValue("OPL25", "OPL25_zlew");
			this.SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:r_kal::smallint, :m_kal::smallint, 'F1'::character varying) ");
			this.SqlAddParameter("r_kal", this.r_kal);
			this.SqlAddParameter("m_kal", this.m_kal);
			this.SqlOpenQuery();
			this.r = this.ToInt(this.ReadSelect()[0]);
			this.SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:r_kal::smallint, :m_kal::smallint, 'F1'::character varying) ");
			this.SqlAddParameter("r_kal", this.r_kal);
			this.SqlAddParameter("m_kal", this.m_kal);
			this.SqlOpenQuery();
			this.m = this.ToInt(this.ReadSelect()[0]);
			this.TN = this.RMArchiw("F1", this.r, this.m);
			// For an archived period only a message is shown and nothing is sent to the database.
			if (this.TN)
			{
				this.ShowM("W miesiącu archiwalnym nie można księgować", "Komunikat", 0, 2);
			}
			else
			{
				if (this.rodz_faktur == "S")
				{
					this.k = this.ShowM("Czy chcesz wykonać księgowanie zaznaczonych not odsetkowych od sald do miesiąca "
							 + this.MiesiacRok(this.m_kal, this.r_kal) + " ?", "Komunikat", 4, 1);
				}
				else
				{
					this.k = this.ShowM("Czy chcesz wykonać księgowanie zaznaczonych not odsetkowych od zapłat do miesiąca "
							 + this.MiesiacRok(this.m_kal, this.r_kal) + " ? ", "Komunikat", 4, 1);
				}
				// Only answer code 6 from the confirmation goes on to post.
				if (this.k == 6)
				{
					bool flag = false;
					this.SqlSetCommand(" SELECT wpx_dekretuj_ods(:r_kal::smallint,:m_kal::smallint,:_k::smallint, :rodz_faktur, :st::text,:_zlew::text,:b_delete::boolean) ");
					this.SqlAddParameter("r_kal", this.r_kal);
					this.SqlAddParameter("m_kal", this.m_kal);
					this.SqlAddParameter("_k", this.ksiegi);
					this.SqlAddParameter("rodz_faktur", this.rodz_faktur);
					this.SqlAddParameterT<string>("st", str);
					this.SqlAddParameterT<string>("_zlew", this.zlew);
					this.SqlAddParameterT<bool>("b_delete", flag);
					this.SqlOpenQuery();
					this.T3 = this.ReadSelect();
					// The grid is refreshed before the message returned by the posting function is
					// shown.
					this.GridRefresh("OPL25");
					this.ShowM(this.T3[0], "Opłaty", 0, 0);
				}
			}
		}
	}
}
