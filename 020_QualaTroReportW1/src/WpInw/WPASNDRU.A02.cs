/*
 * Closes one inventory sheet: it prints the total row and the page and sheet range lines, clears
 * the running sums and counters, then prints the signature block. For firm XXX it first warns when
 * the highest ordinal differs from the item count.
 */
using System.Data.OleDb;
using System.Windows.Forms;


using QualaTro.Algor;


namespace QualaTro.Report.W1.WpInw {
	public partial class WPASNDRU : QualaTro.Algor.ReportBase {
		public void A02 ()	{
			// The warning only informs, and the sheet is closed either way.
			if( idfirm=="XXX" && lporz_max!=lpp ) {
				ShowM("Ilość pozycji jest inna niż liczba porządkowa - Użyj funkcji Renumeracja na arkuszu nr" + ToString(TGr[3]), "Komunikat", 0, 2);
			}
			// lpp counts the items of one sheet: the next sheet counts from zero, warned or not.
			lpp=0;
			DruP( "p04", "", "RAZEM", "", "", suma, sumaw, "" ) ;
			var razemStrona = "Razem strona nr " + ToString(_nrstrony) + " od poz. " + ToString(lps0) + " do poz. " + ToString(lps1);
			var razemArkusz = "Razem arkusz nr " + ToString(TGr[23]) + " od poz. " + ToString(lpa0) + " do poz. " + ToString(lpa1);
			DruP( "s01", "", razemStrona, "", "", "", "" ) ;
			DruP( "s01", "", razemArkusz, "", "", "", "" ) ;
			// The sums are cleared only after the total row has printed them.
			suma = p3 = p1 = 0 ;
			p2 = 36 ;
			sumaw = 0 ;
			ns = true ;
			// Only firm PEC gets the shorter signature heading.
			if ( idfirm != "PEC" )
			DruP( "s01", "", "Podpis komisji inwentaryzacyjnej/ zespołu spisowego", "", "Podpis osoby materialnie odpowiedzialnej", "" );
			else
			DruP( "s01", "", "Podpis Zespołu Spisowego", "", "Podpis osoby materialnie odpowiedzialnej", "" );
			DruP( "s01", "", "Przewodniczący", ". . . . . . . . . . . . . . . . . . . .", " . . . . . . . . . . . . . . . . . . . . .", "" );
			DruP( "s01", "", "Członkowie    ", ". . . . . . . . . . . . . . . . . . . .", "" );
			DruP( "s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "" );
			DruP( "s01", "", " ", ". . . . . . . . . . . . . . . . . . . .", "" );
			// The start positions and page number are reset last, after the range lines have used
			// them.
			lpa0 = lps0 = 0;
			_nrstrony = 0;
		}
	}
}
