/*
 * Builds and opens the verification query: a PostgreSQL set-returning function call whose column
 * definition list x(...) names and types each returned column. The call is bound to the year,
 * month and error-filter values from the selection.
 */
namespace QualaTro.Report.F1.KsKontoWalid
{
	using QualaTro.Algor;
	using System;
	using System.Windows.Forms;

	public partial class SALDABANKIKASA
	{
		public void A90()
		{
			this.s2 = @"
            	select * from modulf1.kontrola_sald_bankowych(:roka::smallint,:mca::smallint,:ksiegi::smallint,:rokk::smallint,:mck::smallint,:blad)
                      x(kods character varying,nr_rap integer,d_od date,d_do date,saldo numeric,saldo_w numeric,
            			 saldo_wyliczone numeric,saldo_wyliczone_waluta numeric,blad text, kwota numeric,kwota_waluta numeric
                        )
                  ";
			// A non-empty WarSelekt is spliced into the SQL text in place of the WHERE keyword,
			// followed by AND.
			if ((this.WarSelekt != ""))
			{
				this.s2 = this.s2.Replace("WHERE", (("WHERE " + this.WarSelekt) + " AND "));
			}
			this.SqlSetCommand(this.s2);
			this.SqlAddParameter("roka", this.roka);
			this.SqlAddParameter("mca", this.mca);
			this.SqlAddParameter("rokk", this.rokKala);
			this.SqlAddParameter("mck", this.mcKala);
			this.SqlAddParameter("blad", this.blad);
			this.SqlOpenQuery(0, null);
		}
	}
}
