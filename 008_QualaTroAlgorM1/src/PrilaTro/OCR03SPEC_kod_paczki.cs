/*
 * Handles a scanned package code: the value from the OCR03SPEC tool strip is checked for being an
 * integer, then looked up in ocynk.do_cynkowania, and either linked to the suspension whose id
 * comes from the master field or rejected with a message. Each exit path clears kod_paczki so the
 * next scan starts empty, and only a successful link refreshes both grids and their counters.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.OleDb;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.PrilaTro
{
    public class OCR03SPEC_kod_paczki : AlgorBase

    {
        public void A03()
        {
            // T1[0] is later passed as the suspension id to ocynk.towar_trawersa.
            T1 = ReadFieldMaster("id");

            paczka = GetToolStripValue("OCR03SPEC", "OCR03SPEC_kod_paczki");
            // A result of -1 marks a non-integer code, which is rejected here before later queries
            // bind the code as a long.
            SqlSetCommand(" SELECT valid_integer(:_id::text, '-1'::text) ");
            SqlAddParameterT<string>("_id", paczka);
            SqlOpenQuery();
            VAL = ReadSelect();
            if (VAL[0] == -1 || IsEmpty(paczka))
            {
                SetValue("OCR03SPEC", "kod_paczki", "");
                return;
            }

            SqlSetCommand(" SELECT id FROM ocynk.do_cynkowania where id_kr_paczki = :_id_kr_paczki");
            SqlAddParameterT<long>("_id_kr_paczki", paczka);
            SqlOpenQuery();

            // P[0] holds the do_cynkowania id; no row means the package is not available for
            // suspension.
            P = ReadSelect();
            if (!IsSelect)
            {
                // Builds one entry per existing suspension of this package: traverse name, then
                // start and end timestamps, each tagged S when its timezone offset is 7200 seconds
                // and W otherwise; comma_concat joins the entries and the commas become blank
                // lines.
                s1 = @"
                            SELECT replace(comma_concat( t.nazwa||
                                    case when p.data_start is not null then 
                                        '\nPodwieszenie od '||to_char(p.data_start,'yyyy-MM-dd')||' '||
                                            to_char(p.data_start,'HH24:MI:SS')||
                                        ' ('||(select case when extract ('timezone' from p.data_start) = 7200 then 'S' else 'W' end) 
                                    else '' end
                                   || case when p.data_koniec is not null then ') do '||
                                     to_char(p.data_koniec,'yyyy-MM-dd')||' '||
                                     to_char(p.data_koniec,'HH24:MI:SS')||' ('||
                                    (select case when extract ('timezone' from p.data_koniec) = 7200 then 'S' else 'W' end)||') '
                                    else '' end ),',','\n\n')                               
                            FROM ocynk.oc_podwieszanie_spec ps
                            JOIN ocynk.oc_podwieszanie p on p.id = ps.id_oc_podwieszanie 
                            JOIN ocynk.sl_trawersa t on t.id = p.id_sl_trawersa
                            JOIN ocynk.oc_przyjecie_spec pz on pz.id = ps.id_oc_przyjecie_spec 
                            WHERE id_kr_paczki = :_id_kr_paczki
                          ";
                SqlSetCommand(s1);

                SqlAddParameterT<long>("_id_kr_paczki", paczka);
                SqlOpenQuery();
                Z = ReadSelect();
                // Z[0] is appended only when a suspension row was found.
                if (!IsSelect) ShowM("Paczka o odczytanym kodzie nie jest dostępna do podwieszenia");
                else ShowM("Paczka o odczytanym kodzie nie jest dostępna do podwieszenia" + " \n\nPodwieszona jest na\n\n" + Z[0]);
                SetValue("OCR03SPEC", "kod_paczki", "");

                return;
            }

            // Passes the do_cynkowania id as text and null for the remaining arguments.
            SqlSetCommand("SELECT ocynk.towar_trawersa( 'insert' :: text, :_id_oc_podwieszanie :: bigint, :_id_oc_przyjecie_spec :: text, null :: text, null :: text, null :: text)");
            SqlAddParameterT<long>("_id_oc_podwieszanie", T1[0]);
            SqlAddParameterT<long>("_id_oc_przyjecie_spec", P[0]);
            SqlOpenDml();

            SetValue("OCR03SPEC", "kod_paczki", "");
            GridRefresh("OCR03SPEC");
            GridRefresh("OCR03SPEC2");
            RefreshCounters("OCR03SPEC");
            RefreshCounters("OCR03SPEC2");
        }
    }
}
