using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	/// <summary>
	/// Funkcje do KR04 i podfomularzy.
	/// Nowy rap, kasowanie rap
	/// </summary>
	public class KR04: AlgorBase
	{
		/// <summary>
		/// Dodaj nowy raport - funkcja ograniczająca sprawdzanie rapów na następny m-c
		/// </summary>
		public void A04()
		{
			y = ShowM("Czy dodać nowy raport kasowy ?",  "Komunikat", (int)MessageBoxButtons.YesNo, 1);
			
			if( y == 6 ) // #87.1-bind object
			{
				if(( mc == 1 ) )
				{
				
					// In January the books are carried over first, so the later-months check below
					// runs against the carried-over data.
					SqlSetCommand(" SELECT iksys.ks_przepisz_all( :_r::smallint, :_k::smallint )");
					SqlAddParameter( "_r",rok );
					SqlAddParameter( "_k",ksiegi );
					SqlOpenDml();
				
				}
				ID = GetToolStripValue( "KR04", "KR04_id_sl_kasa" );
				// czy były rap na nast m-c
				SqlSetCommand(" SELECT id FROM ks_kasa WHERE id_sl_kasa=:_id AND (rok,ksiegi,mc)>(:_rok,:ksiegi,:_mc) limit 1" );
				SqlAddParameterT<long>( "_id",  ID );
				SqlAddParameter( "_rok", rok );
				SqlAddParameter( "_mc",  mc );
				SqlOpenQuery(0);
				IS = (object[])ReadSelect(0);
				// The warning is shown only; the new report is still added.
				if( IsSelect )
				{
				  ShowM("Występują raporty kasowe w następnym miesiącu",  "Komunikat", (int)MessageBoxButtons.OK, 0 ); // #87.1-bind object 
				}
			}
			else
				result = false;
				
		}	// A04

		/// <summary>
		/// Usuwam Rap - ostatni kasowany
		/// </summary>
		public void A11()
		{
			T = (object[])ReadField( new string[] { "id_sl_kasa", "nr_rap" } );
			// The :_nrrap > 0 condition means a report without a positive number is never blocked.
			SqlSetCommand(" SELECT id FROM ks_kasa WHERE id_sl_kasa=:_id AND (rok,ksiegi)=(:_rok,:ksiegi) and nr_rap>:_nrrap and :_nrrap >0 limit 1" );
			SqlAddParameter( "_id",  T[0] );
			SqlAddParameter( "_rok", rok );
			SqlAddParameter( "_nrrap", T[1] );	// rap wyższy
			SqlOpenQuery(0);
			IS = (object[])ReadSelect(0);
			if( IsSelect )
			{
				ShowM("Kasowanie  zabronione "+"\n"+@"Występują już kolejne raporty kasowe",  "Komunikat", (int)MessageBoxButtons.OK, 2 ); // #87.1-bind object
				// Setting result to false refuses the delete.
				result = false;
			}
		}	// A11

	}	// KR04
}	// QualaTro.Algor.F1.AvKsiegowosc
