/*
 * Lets the user edit the invoice number, transaction number and both payment due dates of a record
 * in grid FR01, saves them through a database function, then refreshes FR01. A00 checks that the
 * grid selection matches the current record and prompts for all four values in mode '1'. A01
 * prompts only for the transaction number and its due date in mode '2', keyed on the shared field
 * st. In both, a reply of "id=<n>" moves the grid to that record, and any other non-empty reply is
 * shown as a message.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse           // actio_010
{
    public class BFR01DSV2 : AlgorBase       // actio_020
    {
        public void A00()
        {
            long idRec = 0;
            il = RecCount();
            // Reads the current record's id, and only runs when there is at least one record.
            if (il > 0) { T = ReadField("id");          // actio_030
                st = GridSelRow();
                // With no grid selection, falls back to the current record's id, so the check
                // below passes.
                if (IsEmpty(st))
                    st = ToString(T[0]);
                // If the selected row is not the current record, algorithm 1 runs instead and the
                // edit is dropped.
                if (ToString(st) != ToString(T[0])) {
                    RunAlgor(1);
                    return;
                }
                if (! IsEmpty(st)) {
                    T = ReadField("id","nr_dowodu","nr_dowodu00","term_p","term_p00");
                    // Prefills the four inputs in field-list order, joined with the "|@|"
                    // separator that the input box expects.
                    def = T[1] + "|@|" + T[2] + "|@|" + T[3] + "|@|" + T[4];
                    sel = "";
                    KmC = MyInputBox("TextBox|@|TextBox|@|NullDateTimePicker|@|NullDateTimePicker", "Nr faktury|@|Nr transakcji|@|Termin płatności|@|Termin płatności transakcji", def, sel);
                    c = "|@|";
                    if (KmC != "Cancel") {
                        // Swaps the separator for a single character before splitting, so TKmC
                        // holds the values in input order.
                        KmC = Replace(KmC,c,"«");
                        TKmC = SplitToTabl(KmC, "«");
                    } else
                        return;
                    // Mode '1' sends all four values, while A01 uses mode '2' with the invoice
                    // number and due date passed as null.
                    SqlSetCommand(" SELECT iksys.roz_numer_transakcji_wstaw_wpk(:_id:: text,'1'::text, :_a:: text,:_b:: text,:_c :: text,:_d:: text) ");
                    SqlAddParameter("_id", T[0]);
                    SqlAddParameterT<string> ( "_a", TKmC[0] );
                    SqlAddParameterT<string> ( "_b", TKmC[1] );
                    SqlAddParameterT<string> ( "_c", TKmC[2] );
                    SqlAddParameterT<string> ( "_d", TKmC[3] );
                    SqlOpenQuery();                         // actio_440
                    IDREFRESH = ReadSelect();               // actio_450
                    GridRefresh( "FR01" );                  // actio_460
                    if (!(IDREFRESH == null || IsEmpty(IDREFRESH[0])))               // actio_470
                        if (Contains(IDREFRESH[0], "id=")) {
                           // Parses the text after the three-character "id=" prefix. If it is not
                           // a number, idRec stays 0, which is still passed to the seek.
                           long.TryParse(Substring(IDREFRESH[0],3).ToString(),out idRec);
                           GridRecordSeek( "FR01", idRec );
                        } else
                            ShowM( IDREFRESH[0], "Komunikat", 0, 1 );
                    RefreshCounters( "FR01" );              // actio_480
                }
            }
        }

        public void A01()
        {
            long idRec = 0;
            // Uses field st as the record id, so st must already hold one. If st is empty, nothing
            // happens.
            if (! IsEmpty(st)) {
                T = ReadField("id","nr_dowodu","nr_dowodu00","term_p","term_p00");
                def = T[2] + "|@|" + T[4];
                sel = "";
                KmC = MyInputBox("TextBox|@|NullDateTimePicker", "Nr transakcji|@|Termin płatności transakcji", def, sel);
                c = "|@|";
                if (KmC != "Cancel") {
                    KmC = Replace(KmC,c,"«");
                    TKmC = SplitToTabl(KmC, "«");
                } else
                    return;
                SqlSetCommand(" SELECT iksys.roz_numer_transakcji_wstaw_wpk(:_id:: text,'2'::text, null:: text,:_b:: text,null:: text,:_d:: text) ");
                SqlAddParameter("_id", st);
                SqlAddParameterT<string> ( "_b", TKmC[0] );
                SqlAddParameterT<string> ( "_d", TKmC[1] );
                SqlOpenQuery();                         // actio_440
                IDREFRESH = ReadSelect();               // actio_450
                GridRefresh( "FR01" );                  // actio_460
                if (!(IDREFRESH == null || IsEmpty(IDREFRESH[0])))               // actio_470
                    if (Contains(IDREFRESH[0], "id=")) {
                       long.TryParse(Substring(IDREFRESH[0],3).ToString(),out idRec);
                       GridRecordSeek( "FR01", idRec );
                    } else
                        ShowM( IDREFRESH[0], "Komunikat", 0, 1 );
                RefreshCounters( "FR01" );              // actio_480
            }
        }
    }
}
