/*
 * Runs the database function intrastat with the rok and mc values read from panel MF09, then
 * refreshes grids MF09S and MF09 and shows a completion message.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.MgFunkcje {
    public class BMF09SG : AlgorBase {
        public void A00() {
                            T = ReadFieldPanel("MF09", "rok", "mc" );
                                SqlSetCommand (" SELECT intrastat(:rk::smallint, :mk::smallint)" );
                                    // T[0] and T[1] follow the field order passed to
                                    // ReadFieldPanel, so reordering those arguments swaps rk and
                                    // mk.
                                    SqlAddParameterT<short> ( "rk", T[0] ) ;
                                    SqlAddParameterT<short> ( "mk", T[1] ) ;
                SqlOpenQuery();
                           KOM = ReadSelect();
            GridRefresh("MF09S");
            GridRefresh("MF09");
            ShowM("Generowanie deklaracji zakończone");
        }
    }
}
