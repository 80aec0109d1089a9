/*
 * Refreshes grids: A01 reloads the NN01POP grid, and A02 reloads the NN01 grid for the current
 * master record.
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
    public class NN01POP : AlgorBase
        {
        public

        void A01 ( )
            {
            GridRefresh ( "NN01POP" ) ;
            }
        public

        void A02 ( )
            {
            TGr = (dynamic) ((object[]) this.ReadFieldMaster ( "id" )) ;
            // TGr[0] is the master "id", the only field read, passed as the second argument of the
            // refresh.
            GridRefresh ( "NN01" , TGr[ 0 ] ) ;
            }
        }
    } 
