/*
 * Fills the PRR04SPAWACZ grid from the set-returning function kraty.paczka_spawacz_v2 for the
 * group id in the GRUPID view. It then switches off three toolbar toggles on that grid and moves
 * the current cell.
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
    public class PRRPACZKIREPACK : AlgorBase {
        public void A02() {
            // ##Start.A02();
            GRUPID=(object[])ReadView("GRUPID");
            // GRUPID[0] is converted to Int32 with the invariant culture and spliced in as a
            // literal, so a non-numeric value throws here. The column list after alias x supplies
            // the types PostgreSQL needs for a function returning records.
            from=" kraty.paczka_spawacz_v2( "+System.Convert.ToInt32(GRUPID[0],System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture)+"::integer )\n"+"\t  x (id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,\n" +"\t\tid_kr_zlec_spec bigint, poz_nazwa text, id_kr_zlec_dodatki bigint, dod_nazwa text, ilosc integer, parametry character varying, ilosc_ciecie integer, ilosc_spawanie integer,\n" +"\t\tilosc_wypalarka integer, ilosc_wykonana integer, paczkanrdod character varying, is_edit boolean, repack boolean, icolor integer, sort text)\n" +"\t\t";
            // Rows are ordered by the sort column from that list.
            GridSelect("PRR04SPAWACZ","*",from,"","","","","sort");
            SetToolStripValue("PRR04SPAWACZ","PRR04SPAWACZ_ciecie",false);
            SetToolStripValue("PRR04SPAWACZ","PRR04SPAWACZ_spawanie",false);
            SetToolStripValue("PRR04SPAWACZ","PRR04SPAWACZ_wypalarka",false);
            PanelSetCurrentCell("PRR04SPAWACZ","id_proc");
            // ##End.A02();
        }
    }
}
