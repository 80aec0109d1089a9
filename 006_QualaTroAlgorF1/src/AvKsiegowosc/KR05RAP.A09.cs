/*
 * Validates an edited bank position before saving and, for existing records, offers to copy a
 * changed description into linked decree rows. Checks run in order (amount lock, currency symbol,
 * table number), and any failure shows a message, sets result false and returns.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

     //// *Additional Imports Before Region - Start // *\\

//// *Additional Imports Before Region - End // *\\


namespace QualaTro.Algor.F1.AvKsiegowosc
{
public partial class KR05RAP : AlgorBase
{

public void A09()
{
r = IsNewRecord();
if( !r )
{
dynamic[] bankId = ReadFieldMaster( "id_sl_bank" );
SqlSetCommand( "SELECT coalesce(blokada_kwota,false), kods FROM sl_bank WHERE id = :_id", 0 );
SqlAddParameterT<long>( "_id", bankId[0] );
SqlOpenQuery( 1 );
dynamic[] bankRow = ReadSelect( 1 );
// The SQL coalesces the lock flag to false, so a null flag counts as unlocked.
if( bankRow[0] )
{
dynamic oldAmount = ReadFieldOld( "kwota" );
dynamic[] newAmount = ReadField( "kwota" );
if( !Equals( newAmount[0], oldAmount[0] ) )
{
ShowM( "Pole \'Kwota\' jest zablokowane w parametrach banku " + bankRow[1] + " \n Zmiana wartości w tej chwili jest niemożliwa", "Komunikat", 0, 2 );
result = false;
return;
}
}
}
d_ksi = Data();
WAL = (object[])ReadField( "id_ks_waluta", "konto", "rok", "nr_tabeli", "kurs" );
WALO = ReadFieldOld( "konto" );
// The currency check runs only when the account differs from its old value.
if( !Equals( WAL[1], WALO[0] ) )
{
if( IsEmpty( WAL[0] ) )
{
// POSITION(...)=1 matches plan accounts whose number is a prefix of the entered account.
SqlSetCommand( " SELECT walutowe FROM ks_plan_kont WHERE rok=:_rok AND ksiegi=:ksiegi AND (POSITION(konto in :konto)=1) limit 1;", 0 );
SqlAddParameter( "_rok", WAL[2] );
SqlAddParameterT<string>( "konto", WAL[1] );
SqlOpenQuery( 0 );
TT = (object[])ReadSelect( 0 );
if( IsSelect )
{
if( TT[0] )
{
ShowM( "Konto walutowe - uzupełnij symbol waluty", "Komunikat", 0, 2 );
result = false;
return;
}
}
}
}
// A null rate becomes 0, so a missing rate skips the table-number check.
WAL[4] = Coalesce( WAL[4], 0 );
if( WAL[4] != 0 )
{
WAL[3] = Coalesce( WAL[3], 0 );
if( WAL[3] == 0 )
{
ShowM( "Bank walutowy - dla danego kursu uzupełnij numer tabeli", "Komunikat", 0, 2 );
PanelSetCurrentCell( "nr_tabeli" );
result = false;
return;
}
}
if( !r )
{
TOLD = ReadFieldOld( "id", "opis" );
TNEW = (object[])ReadField( "id", "opis" );
SqlSetCommand( " SELECT exists (select 1 from ks_dekret where id_ks_bank_poz = :_id) ", 0 );
SqlAddParameterT<long>( "_id", TNEW[0] );
SqlOpenQuery( 0 );
TO = (object[])ReadSelect( 0 );
if( TO[0] )
{
a = Equals( TOLD[1], TNEW[1] );
if( !a )
{
k = ShowM( "Zmieniono opis dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4 );
// Only a reply of 6 runs the update; any other reply leaves decrees unchanged.
if( k == 6 )
{
SqlSetCommand( " UPDATE ks_dekret SET opis=:_d WHERE id_ks_bank_poz = :_id ", 0 );
SqlAddParameterT<long>( "_id", TNEW[0] );
SqlAddParameterT<string>( "_d", TNEW[1] );
SqlOpenDml();
}
}
}
}
}
}
}
