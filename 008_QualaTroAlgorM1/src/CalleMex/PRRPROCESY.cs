/*
 * Lists a group's process rows in the PRRPROCESY grid, sorted by etap. A19 passes the selected row
 * to kraty.przepisz_procesy and then refreshes the PRR10 form so it shows the result.
 */
using Microsoft.CSharp;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.Odbc;
using QualaTro.Algor;
using Npgsql;
using NpgsqlTypes;
using QualaTro.Algor.M1;
// ##Start.DeclareUsing();
// ##End.DeclareUsing();
namespace QualaTro.Algor.M1.CalleMex {
    public class PRRPROCESY : AlgorBase {
        public void A00() {
            // ##Start.A00();
            GRUPID=(object[])ReadView(":PRR10_GRUPID");
            // The group id comes from the :PRR10_GRUPID view and is spliced in as an integer
            // literal, as in the other grid loads.
            from=" kraty.procesy( "+System.Convert.ToInt32(GRUPID[0],System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture)+"::integer ) x ( id bigint, id_kr_zlec bigint, id_kr_paczki bigint, nrlistyproduk integer, id_kr_procesy bigint, etap integer, id_kr_dane_produkcyjne bigint, parametry character varying(100), ilosc integer) ";
            where=" true ";
            order=" etap ";
            GridSelect("PRRPROCESY"," * ",from,where,"","","",order);
            // ##End.A00();
        }
        public void A19() {
            // ##Start.A19();
            st=GridSelRow("PRRPROCESY");
            // An empty selection skips both the database call and the refresh.
            if(!IsEmpty(st)){
                // The selection is bound as parameter _st and cast to text on the server.
                SqlSetCommand(" SELECT kraty.przepisz_procesy(:_st::text ) ");
                SqlAddParameter("_st",st);
                SqlOpenDml();
                GridRefreshMyForm("PRR10");
            }
            // ##End.A19();
        }
    }
}
