/*
 * Prints the closing rows of a report page: the page and sheet position ranges, then a signature
 * block whose heading depends on idfirm. A93 has an empty body.
 */
using QualaTro.Algor;
#pragma warning disable 108,109,162,219,414,649,1591,1692,1998
namespace QualaTro.Report.S1.SoltaRen
{
	#pragma warning disable 1591
	public partial class BTI02RAP : ReportBase
	{
#pragma warning disable 0169, 0414, 0649
		public void A92(){
// The page range runs from lps0 to lps1 and the sheet range from lpa0 to lpa1, and the sheet
// number is read from Dane[7].
DruP( "p04","","Razem strona nr "+ToString(_nrstrony)+" od poz. "+ToString(lps0)+" do poz. "+ToString(lps1),"","","","","","");
DruP( "p04","","Razem arkusz nr "+Dane[7]+" od poz. "+ToString(lpa0)+" do poz. "+ToString(lpa1),"","","","","","");

// Any idfirm other than "PEC" gets the longer committee-or-team heading.
if( idfirm!="PEC" )
	 DruP( "p04", "", "Podpis komisji inwentaryzacyjnej/ zespołu spisowego", "", "", "", "Podpis osoby materialnie odpowiedzialnej", "", "" );
else
	 DruP( "p04", "", "Podpis Zespołu Spisowego", "", "", "", "Podpis osoby materialnie odpowiedzialnej", "", "" );

// Dotted lines leave room for handwritten signatures, with a second column only on this row.
DruP( "p04", "", "Przewodniczący  ...............................................", "", "", "", "...............................................", "", "" );
DruP( "p04", "", "Członkowie          ...............................................", "", "", "", "", "" );
DruP( "p04", "", "______________...............................................", "", "", "", "", "" );
		}
		public void A93(){

		}
  	}
}
