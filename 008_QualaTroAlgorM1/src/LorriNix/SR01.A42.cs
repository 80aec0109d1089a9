/*
 * When firm DEM or ZWS changes the contract id or type, and the new contract is nonzero with type
 * "K", this asks whether to end that contract, naming its number, and sets its blokada flag if
 * confirmed.
 */
using System.Runtime.CompilerServices;
using QualaTro;
using Microsoft.CSharp;
using QualaTro.Algor;
using System.Linq.Expressions;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.LorriNix {
	public partial class SR01 : AlgorBase {
		public void A42(){
			if (idfirm == "DEM" || idfirm == "ZWS" ) {
				var m = ReadFieldOld ("id_ks_umowy","typ") ;
				TU = ReadField ("id_ks_umowy","typ") ;
				// A change in either field is enough to go on.
				if ( ( ! ( Equals(m[0], TU[0]) )) || ( ! ( Equals(m[1], TU[1]) )) ) {
					var bh = ReadField2 ("id_ks_umowy","typ") ;
					if( ( bh[0] != 0 ) && ( bh[1] == "K" ) )  {
						// A null contract number is shown as an empty string.
						SqlSetCommand(@" SELECT coalesce(nr_umowy,'') FROM ks_umowy WHERE id=:idu ", 0);
						SqlAddParameter("idu", bh[0]);
						SqlOpenQuery(0);
						var fk = ReadSelect(0);
						k = ShowM(this, ( "Wybrałeś umowę na fakturze końcowej \n " + "Czy zakończyć wybraną umowę o numerze " + ToString(fk[0]) + " ?"), "Sprzedaż", 4, 1);
						// Only reply code 6 sets the flag.
						if( k == 6  ) {
							SqlSetCommand(@" UPDATE ks_umowy SET blokada = true WHERE id = :id_u ", 0);
							SqlAddParameter("id_u", bh[0]);
							SqlOpenDml();
						}
					}
				}
			}
		}
	}
}
