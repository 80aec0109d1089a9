/*
 * Hides or shows the "rodzaj" column depending on the segmentation flag of the order register that
 * the master record points to, and stops add, edit or delete once the master record has a sales
 * invoice id. Each guard reads the master's "id" and "id_mg_sprzedaz" fields, shows a message and
 * sets result to false; otherwise it leaves result untouched.
 */
#pragma warning disable 1591
#pragma warning disable 168
#pragma warning disable 105
#pragma warning disable 108

using System.Data.SqlClient;
using System.Xml.XPath;
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.N1.AvNarzedziownia
    {
    public class NN01CZESCI : AlgorBase
        {
        public

        void A01 ( )
            {
            TRej = (dynamic) ((object[]) this.ReadFieldMaster ( "id_na_zlec_rejestry" )) ;
            // coalesce turns a null segmentacja into false, so TSe[0] below always holds a boolean
            // and a register without the flag hides the column.
            SqlSetCommand ( " SELECT coalesce(segmentacja,false) FROM na_zlec_rejestry WHERE id=:id_rej ", 0 ) ;
            SqlAddParameter ( "id_rej", TRej[ 0 ] ) ;
            SqlOpenQuery ( 0, null ) ;
            TSe = (dynamic) ((object[]) this.ReadSelect ( 0 )) ;
            if ( TSe[ 0 ] )
                { 
                HideColumn ( "rodzaj", false ) ;
                }
            else
                {
                HideColumn ( "rodzaj", true ) ;
                }
            }
        public

        void A04 ( )
            {
            TNap = (dynamic) ((object[]) this.ReadFieldMaster2 ( "id", "id_mg_sprzedaz" )) ;
            // TNap[1] is the id_mg_sprzedaz value, the second field requested; any id above zero
            // blocks the add, while zero lets it proceed.
            if ( TNap[ 1 ] > 0 )
                { 
                this.ShowM ( $"Po wystawieniu faktury sprzedaży nie można dodawać!", $"Narzędziownia" , 0, 3 ) ;
                result = false ;
                }
            }
        public

        void A06 ( )
            {
            TNap = (dynamic) ((object[]) this.ReadFieldMaster2 ( "id", "id_mg_sprzedaz" )) ;
            // Same check as the add guard, applied to editing.
            if ( TNap[ 1 ] > 0 )
                { 
                this.ShowM ( $"Po wystawieniu faktury sprzedaży nie można poprawiać!", $"Narzędziownia" , 0, 3 ) ;
                result = false ;
                }
            }
        public

        void A11 ( )
            {
            TNap = (dynamic) ((object[]) this.ReadFieldMaster2 ( "id", "id_mg_sprzedaz" )) ;
            // Same check again, applied to deleting.
            if ( TNap[ 1 ] > 0 )
                { 
                this.ShowM ( $"Po wystawieniu faktury sprzedaży nie można kasować!", $"Narzędziownia" , 0, 3 ) ;
                result = false ;
                }
            }
        }
    } 
