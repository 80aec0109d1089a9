/*
 * Runs a database comparison for the current id_kro_zlec_spec and nr_kal fields and draws its text
 * on the PRR01SPEC2HIS panel.
 */
using System.Data.Common;
using QualaTro.Algor;
using System.Drawing.Text;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public class PRR01SPEC2HIS:QualaTro.Algor.AlgorBase
	{
		public void A01()
		{
			A66();
		}

		public void A03()
		{
			A66();
			// Counters refresh only after A66 has redrawn the panel.
			this.RefreshCounters("PRR01SPEC2HIS");
		}

		public void A66()/* PRR01SPEC2HIS - porównywarka */
		{
			this.PainterParamsClear("PRR01SPEC2HIS");

			this.T=this.ReadField(new string[] {"id_kro_zlec_spec","nr_kal"});
			this.font=this.Tabl(new object[] {"Courier New",8,0});
			this.color="0;0;0";
			this.colorR="255;0;0";

			// With an empty first field no query runs, so the panel stays cleared.
			if(!IsEmpty(this.T[0]))
			{
				this.SqlSetCommand(" SELECT kraty.kro_kalkulacja_kopie_porownanie(:_id_kro_zlec_spec::bigint,:_nr_kal::smallint) ");
				// Parameter types match the SQL casts: long for bigint, short for smallint.
				this.SqlAddParameterT<long>("_id_kro_zlec_spec",this.T[0]);
				this.SqlAddParameterT<short>("_nr_kal",this.T[1]);
				this.SqlOpenQuery();

				this.TREJ=this.ReadSelect();

				this.DrawStringPanel("PRR01SPEC2HIS",this.TREJ[0],"font",this.color,20,20,0,0);
			}
		}
	}
}
