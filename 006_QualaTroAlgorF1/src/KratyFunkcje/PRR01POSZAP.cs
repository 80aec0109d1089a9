/*
 * Writes values from numbered form fields back into the parameter rows of the specification
 * selected in PRR01SPEC. Rows come OG first, each maps to a field T01, T02 and so on by position,
 * and each is saved with its own UPDATE.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    using System;
    using System.Windows.Forms;
    using QualaTro.Algor;

    public class PRR01POSZAP : AlgorBase
    {
        public void A00()
        {
            // T[0] is the spec id, used to filter the query and to refresh the grid.
            this.T = (object[])this.ReadFieldPanel(new string[] { "PRR01SPEC", "id" });
            this.s1 = @"
            		SELECT id,
              			   typ,
            			   grupa,
            			   lporz,
            			   nazwa_pola,
              			   display,
            		  	   wartosc
             	 	FROM kraty.kro_zlec_parametry
            		WHERE id_kro_zlec_spec = :_idd
            		ORDER BY case when typ = 'OG' then 1
            				    else 2
            			 	end, grupa, lporz
            		";
            this.SqlSetCommand(this.s1);
            this.SqlAddParameterT<long>("_idd", this.T[0]);
            this.SqlOpenQuery(2);
            this.lp = 0;
            this.typ_old = "OG";
            while (this.SqlRead(2, out dynamic zy))
            {
                // A change of typ from the previous row restarts numbering at 16. For example,
                // three OG rows give T01 to T03, and the next type's first row gives T16.
                this.lp = this.lp + 1 + (this.typ_old != zy[1] ? 15 - this.lp : 0);

                // Pads the number to two digits, so 5 becomes T05.
                if (this.lp < 10)
                {
                    this.ob = "T0" + this.ToString(this.lp);
                }
                else
                {
                    this.ob = "T" + this.ToString(this.lp);
                }

                this.war = this.GetValue(this.ob);
                this.c1 = ",";
                this.c2 = ".";
                // The decimal comma becomes a dot before conversion.
                this.war = this.Replace(this.war, this.c1, this.c2);
                this.SqlSetCommand(@" UPDATE kraty.kro_zlec_parametry SET wartosc= :wart::numeric WHERE id = :idd ");
                this.SqlAddParameterT<decimal>("wart", this.ToDecimal(this.war));
                this.SqlAddParameterT<long>("idd", zy[0]);
                this.SqlOpenDml();
                this.typ_old = zy[1];
            }

            this.RefreshPictureBox("PRR01POS");
            this.GridRefresh("PRR01SPEC", this.T[0]);
        }
    }
}
