/*
 * Fills a zero quantity from the quantity stored on the linked package spec row, when a spec id is
 * set.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
public class PRR03POZ_id_kr_paczki_spec : AlgorBase
{
public void A03()
{
T = ReadField2( "id_kr_paczki_spec", "ilosc" );
if ( T[1] == 0m )
{
if ( T[0] != 0 )
{
SqlSetCommand( @" SELECT coalesce(ilosc,0) FROM kraty.kr_paczki_spec WHERE id=:id_spec " , 0 );
SqlAddParameter( "id_spec", T[0] );
SqlOpenQuery( 0 );
IL = ReadSelect( 0 );
// Null or zero spec quantities leave the field unchanged.
if ( IL[0] > 0 )
{
SaveField( "ilosc" , IL[0] );
}
}
}
}
}
}
