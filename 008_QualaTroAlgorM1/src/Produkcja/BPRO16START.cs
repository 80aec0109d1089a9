/*
 * Sends the scanned employee and cutting-list codes to produkcja.czas_ciecie in mode 'B', then
 * shows its returned message or refreshes the PRO16, PRO16P and PRO10 grids and clears CBPRO16.
 */
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO16START : AlgorBase
    {
		public void A00()
		{
			TGr = ReadField( new string[]{"pracownik","ciecie"});
			if (!IsEmpty(TGr[0]) && !IsEmpty(TGr[1]))
			{
				SqlSetCommand( @"SELECT produkcja.czas_ciecie(:_id_pracownik::bigint, :_id_zam::bigint, null::text, null::integer, null::text, 'B'::text)" );
				SqlAddParameterT<long>( "_id_pracownik", TGr[0] );
				SqlAddParameterT<long>( "_id_zam", TGr[1] );
				SqlOpenQuery();
				KOM = ReadSelect(0);
				// A non-empty result skips the refreshes and leaves CBPRO16 as it is.
				if (KOM[0]!="")
				{
					ShowM( "", "Komunikat");
					ShowM( KOM[0], "Komunikat");
					return;
				}
				GridRefresh( "PRO16" );
				GridRefresh( "PRO16P" );
				GridRefreshMyForm( "PRO10" );
				SetToolStripValue( "PRO16", "CBPRO16", "");
			}
			else
			{
				// Lists only the missing codes; no query runs.
				opis = (IsEmpty(TGr[0])?"Brak zczytanego kodu dla pracownika! \n":"")+" "+
					   (IsEmpty(TGr[1])?"Brak zczytanego kodu dla listy cięcia! \n":"")+
					   "\n Zapis do bazy nie nastąpi!!!";
				ShowM( opis, "Panel");
			}
        }
    }
}
