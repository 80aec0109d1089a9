/*
 * Loads eight work-card values and the employee's name for the selected contract and month, then
 * draws them onto the HB04 picture box. Year and month come from the HB04 toolbar. When no
 * contract is selected, zeros and an empty name are drawn instead.
 */
namespace QualaTro.Algor.P1.AvKadry
{
	public partial class HB04 : AlgorBase
	{
		public void A03()
		{
			base.T = base.ReadField("id_ka_umowy", "id");
			base.r = base.GetToolStripValue("HB04", "HB04_rok");
			base.m = base.GetToolStripValue("HB04", "HB04_mc");
			
			// Shifts the toolbar date back one month, e.g. r=2024, m=1 builds 2024-1-01 and yields
			// 2023 and 12; the result goes into RM.
			base.SqlSetCommand("SELECT extract(year from ((:r::text||'-'||:m::text||'-'||'01')::date -interval'1 month'))::int2,extract(month from ((:r::text||'-'||:m::text||'-'||'01')::date -interval'1 month'))::int2", 0);
			SqlAddParameterT<short>("r", this.r);
			SqlAddParameterT<short>("m", this.m);
			base.SqlOpenQuery(0, null);
			base.RM = base.ReadSelect(0);
			// These defaults keep the drawing below working when the contract id is empty.
			base.DANE = base.Tabl(new object[] { 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m });
			base.NAZ = base.Tabl(new object[] { "" });
			
			if(!this.IsEmpty(this.T[0]))
			{
				// Splits the array returned by kadry.karty_pracy into eight columns, using
				// PostgreSQL's 1-based indexes.
				base.s1 = "\r\n            \t\tselect\r\n            \t\t \tkarta[1],karta[2],karta[3],karta[4],karta[5],karta[6],karta[7],karta[8]\r\n            \t\tfrom(\r\n            \t\t \tselect kadry.karty_pracy(:_id::bigint,:_rok1::int2,:_mc1::int2) as karta\r\n            \t\t) z\r\n            \t";
				SqlSetCommand(this.s1);
				SqlAddParameterT<long>("_id", this.T[0]);
				SqlAddParameterT<short>("_rok1", this.r);
				SqlAddParameterT<short>("_mc1", this.m);
				base.SqlOpenQuery(0, null);
				base.DANE = base.ReadSelect(0);
				// The filter on u.id keeps only the person linked to this contract.
				base.SqlSetCommand("SELECT nazwisko||' '||imie from ka_perso p left join ka_umowy u on u.id_ka_perso=p.id where u.id=:_id", 0);
				SqlAddParameterT<long>("_id", this.T[0]);
				base.SqlOpenQuery(0, null);
				base.NAZ = base.ReadSelect(0);
			}
			
			this.DrawString(this.NAZ[0], "font1", this.color1, 20, 10);
			this.DrawString(this.Format(this.DANE[0], this.f), "font3", this.color, 250, 30, 1);
			this.DrawString(this.Format(this.DANE[1], this.f), "font3", this.color, 250, 50, 1);
			this.DrawString(this.Format(this.DANE[2], this.f), "font3", this.color, 250, 70, 1);
			this.DrawString(this.Format(this.DANE[3], this.f), "font3", this.color, 250, 90, 1);
			this.DrawString(this.Format(this.DANE[4], this.f), "font3", this.color, 250, 110, 1);
			this.b = this.DANE[5];
			// A positive DANE[5] is drawn in the normal colour; otherwise DANE[6] is drawn at the
			// same spot in the colored pen.
			if(this.b > 0)
			{
				this.DrawString(this.Format(this.DANE[5], this.f), "font3", this.color, 250, 140, 1);
			}
			else
			{
				this.DrawString(this.Format(this.DANE[6], this.f), "font3", this.colored, 250, 140, 1);
			}
			this.DrawString(this.Format(this.DANE[7], this.f), "font3", this.color, 380, 90, 1);
			// Repaints the picture box so the text drawn above becomes visible.
			base.RefreshPictureBox("HB04");
		}
	}
}
