/*
 * Collects a template kind, language and name in one input dialog, passes them as text parameters
 * to kraty.dopisz_szablon, then refreshes the PRS14 and PRS14SPEC grids.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.F1.KratyFunkcje {
	public class BPRS14DOp: AlgorBase {

		public void A00(){
			def    = ToString("DD", null) + "|@|" + ToString(" ", null) + "|@|" + ToString(" ", null);
			sel  = @"Select 'DD' as v, 'Dowód dostawy' as k Union Select 'LW' as v, 'Lista wysyłkowa' as k ORDER BY k |@| |@|";
			KmC = MyInputBox("ComboBox|@|TextBox|@|TextBox", "Wybierz rodzaj szablonu|@|Podaj język|@|Podaj nazwę", def, sel );
			c = "|@|";
			if( KmC != "Cancel"){ 
				// The dialog joins its values with "|@|", so swapping that for one « character
				// lets SplitToTabl split them, giving TKmC[0..2] in field order.
				KmC = Replace(KmC, c ,"«" );
				TKmC =  SplitToTabl(KmC,"«");
				SqlSetCommand( "SELECT kraty.dopisz_szablon( :_pismo::text, :_lang::text, :_nazwa::text )", 0 );
				SqlAddParameter( "_pismo", TKmC[0] );
				SqlAddParameter( "_lang", TKmC[1] );
				SqlAddParameter( "_nazwa", TKmC[2] );
				SqlOpenDml();
				GridRefresh("PRS14");
				GridRefresh("PRS14SPEC");
			}
		}
	}
}
