/*
 * Filters the temp_rezerwacja grid by a barcode from a toolbar field, then clears that field.
 */
using System;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.CvMagazyn
{
	public class MR01SPECREZ_kodkreskowy : AlgorBase
	{

		public void A03()
		{
			this.T = (object[])ReadField(@"id");


			this.kodkreskowy = Coalesce(GetToolStripValue("MR01SPECREZ", "MR01SPECREZ_kodkreskowy"), "");

			// A lone +, *, ( or ) returns before filtering, leaving the toolbar text in place.
			if (this.kodkreskowy == "+"
			    || this.kodkreskowy == "*"
			    || this.kodkreskowy == "("
			    || this.kodkreskowy == ")"
			
			    )

			    	return;
			
			// Rows match when any barcode of their id_mg_slin equals the input ignoring case;
			// empty input selects every row.
			if (Length(this.kodkreskowy) > 0 )
			this.wh = " exists (select 1 from mg_kody_kreskowe kk where kk.id_mg_slin=temp_rezerwacja.id_mg_slin and upper(kk.kod_kreskowy) = upper('" + (this.kodkreskowy + "").Replace("'", "''") + "') )  ";
			
			else this.wh = " true " ;
			
			
			GridSelect("*", " temp_rezerwacja "  , this.wh , "" , "" , "" ,"" );

			SetToolStripValue("MR01SPECREZ_kodkreskowy", "");
		}
	}
}
