/*
 * Reserves material for the current record's production list after user confirmation, calling a
 * database function with its id, showing any returned text as a failed reservation and refreshing
 * related grids.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using QualaTro.Algor.F1;
using APR = QualaTro.Algor.F1.KratyFunkcje;


namespace QualaTro.Algor.F1
{
namespace KratyFunkcje
{
    public class PRR03FR : AlgorBase
     {
        public void A00()
        {

             T  = (object[])ReadField( "id" ) ;
             // Skips everything when the record has no id.
             if( !IsEmpty( T[0] ) )
             {
                 k = ShowM("Czy chcesz zarezerwować materiał na daną listę produkcyjną ?", "Kraty", 4 , 0) ;
                 if (k == 6)
                 {
                     ProgressStart() ;
                     SqlSetCommand(" SELECT kraty.lp_rezerwuj(1::integer,:idd::bigint) ") ;
                     SqlAddParameter("idd", T[0]) ;
                     SqlOpenQuery(0) ;
                     ST = (object[])ReadSelect(0) ;
                     // With no row returned, -1 becomes the result, so the failure message shows
                     // it.
                     if( !IsSelect ) ST = Tabl(new object[]{-1}) ;
                     if( ST[0] != "" )  {  ShowM( "Rezerwacja nie została wykonana \n" + ST[0] , "Kraty", 0, 2) ;}
                     // Grids refresh whatever the outcome.
                     GridRefresh( "PRR03" , T[0]) ;
                     GridRefreshMyForm( "PRR03VELSAVIK" ) ;
                     GridRefreshMyForm( "PRR03DOWPOZ" ) ;
                     ProgressStop() ;
                 }
             }
        }
     }
}
}
