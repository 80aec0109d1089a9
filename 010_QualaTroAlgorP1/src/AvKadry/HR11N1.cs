/*
 * Event handlers for the HR11N1 panel. A00 hides four grid columns when the current user has
 * column restrictions for this object. A01 sets fonts, colours and number masks, hides the
 * calculation-service button for users without that right, then runs A03 and refreshes the grid.
 * A02 refreshes HR05V2BZ only when the parent panel is HR05V2.
 */
using System.Linq;


namespace QualaTro.Algor.P1.AvKadry {
	public partial class HR11N1 : AlgorBase {
		//==================================================================================================// 
		//                                       Stan konta zasiłków
		//--------------------------------------------------------------------------------------------------// 
		public void A00( ) {
			// Returns a single boolean: true when any restriction row for object HR11N1 with a
			// non-null grid_column is linked to a group that contains current_user.
			SqlSetCommand( @" select exists (select 1 from firma_grupy_upr_spec us join firma_grupy_upr_osoby o on o.id_firma_grupy_upr = us.id_firma_grupy_upr where object_name = 'HR11N1' and user_name = current_user and grid_column is not null) " );
			SqlOpenQuery( 0 );
			OS = ReadSelect( 0 );
			if( OS[0] ) {
				// Ograniczony dostęp do kolumn
				HideColumn( "stawobl", true );
				HideColumn( "stawkor", true );
				HideColumn( "kwota_wyn", true );
				HideColumn( "kwota_zas", true );
			}
		}

		//==================================================================================================// 
		//                                       Inicjowanie Panelu
		//--------------------------------------------------------------------------------------------------// 
		public void A01() {
			// Definicje czcionek i kolorów
			font = Tabl( "Verdana", 12, 0 );
			font1 = Tabl( "Courier New", 10, 0 );
			font2 = Tabl( "Verdana", 10, 0 );
			color = "0;0;0";
			color1 = "128;48;16";
			color2 = "48;128;16";
			colorred = "250;0;0";
			// Each mask has three semicolon-separated sections, for positive, negative and zero
			// values; maska groups digits by thousands and maska1 does not.
			maska = "####### ### ##0.;-####### ### ##0.;0.";
			maska1 = "############0.;-############0.;0.";

			//
			// Czy użytkownik ma uprawnienia do usługi obliczeń.
			//
			SqlSetCommand( @" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba=:osoba " );
			// Because of coalesce, a null is_service counts as false, so the button is hidden.
			SqlOpenQuery( 0 );
			OS = ReadSelect( 0 );
			if( !OS[0] ) {
				// Brak uprawnień
				HideButton( "BHR11N1KU", true );
			}
			// A03 runs before GridRefresh, so the grid reloads only after A03 has finished.
			A03();
			GridRefresh( "HR11N1" );
		}

		//==================================================================================================// 
		//                                       Refreshowanie Panelu
		//--------------------------------------------------------------------------------------------------// 
		public void A02() {
			//-----------------------------------------------------------------------------------------------// 
			x = 1;
			mpn = MasterPanelName( );		// Nazwa Panelu Raodzica

			// For any other parent panel, A02 does nothing beyond setting x and mpn.
			if( mpn == "HR05V2" )			// Panel Raodzica to "HR05V2"
				RefreshHarmBZ( "HR05V2BZ" );
		}
    }
}
