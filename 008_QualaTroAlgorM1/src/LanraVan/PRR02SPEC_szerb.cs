/*
 * Links side-plate stock items and sets a special-plate flag from the row's rodzaj and szerb, for
 * type SW or for SZ with a width.
 */
namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR02SPEC_szerb:AlgorBase
	{
		public void A03()
		{
			this.T = this.ReadField("rodzaj","szerb");
			// Without rodzaj the cursor returns to that cell and nothing is saved.
			if(this.IsEmpty(this.T[0]))
			{
				this.PanelSetCurrentCell("rodzaj");
				this.T = this.ReadField("rodzaj","szerb");
				return;
			}
			if(this.T[0]=="SW"||(this.T[0]=="SZ"&&!this.IsEmpty(this.T[1])))
			{
				// The width is truncated into the item code, so 120.7 gives BB70x3x120; the first
				// match in warehouse 02 wins.
				this.s1 = @" SELECT sl.id
            			FROM mg_slin sl
            			JOIN mg_magazyny mg ON mg.id_mg_aslin = sl.id_mg_aslin
            			JOIN mg_grupy gr ON gr.kods='BB'
            			WHERE sl.indek='BB70x3x'||trunc(:szerb::numeric)::text AND magazyn = '02'
            			LIMIT 1
            			";
				this.SqlSetCommand(this.s1);
				this.SqlAddParameterT<decimal>("szerb",this.T[1]);
				this.SqlOpenQuery();
				dynamic by = this.ReadSelect();
				if(this.IsSelect)
				{
					// Both sides get the same item and the obram links are cleared.
					this.SaveField("id_mg_slin_blacha_boczna_lewa",by[0],"id_mg_slin_blacha_boczna_prawa",by[0],"id_mg_slin_obram_lewa",this.NULL,"id_mg_slin_obram_prawa",this.NULL);
				}
				else
				{
					this.SaveField("id_mg_slin_blacha_boczna_lewa",this.NULL,"id_mg_slin_blacha_boczna_prawa",this.NULL);
				}
			}
			this.r = this.IsNewRecord();
			if(this.r)
			{
				this.T1 = this.ReadField("rodzaj","szerb");
				if(this.T1[0]=="SW"||(this.T1[0]=="SZ"&&!this.IsEmpty(this.T1[1])))
				{
					// For new records only, a row returns when the width fails the display
					// pattern, marking the plates special.
					this.SqlSetCommand(" SELECT true FROM kraty.parametry_kalkulacji_spec WHERE nazwa_pola = 'blachy_standard' AND typ = 'CC' AND :szerb::smallint::text !~ display");
					this.SqlAddParameterT<decimal>("szerb",this.T1[1]);
					this.SqlOpenQuery();
					dynamic @do = this.ReadSelect();
					if(this.IsSelect)
					{
						this.SaveField("bb_specjalne",@do[0]);
						return;
					}
					// Otherwise the flag takes the first value of Tabl(false).
					@do = this.Tabl(false);
					this.SaveField("bb_specjalne",@do[0]);
				}
			}
		}
	}
}
