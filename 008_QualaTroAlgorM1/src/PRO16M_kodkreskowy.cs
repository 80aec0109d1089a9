/*
 * Loads order positions for a scanned code: when the PRO16M value starts with "/", the part after
 * it becomes a numeric id filtering mg_zam_obce_poz rows, shown sorted by lporz; other values show
 * a message, and kodkreskowy is reset either way.
 */
using System;
using System.Windows.Forms;
using System.Dynamic;



namespace QualaTro.Algor.M1
{
    namespace TorneVex
    {
        public class PRO16M_kodkreskowy : AlgorBase
        {
            public void A03() {
                kod = GetToolStripValue( "PRO16M", "PRO16M_kodkreskowy" );
                if ( Substring( kod, 0, 1 ) == "/" ) {
                         Pola = SplitToTabl( kod, "/" );
                         string idTekst = Convert.ToString( Pola[1] );
                         long id;
                         // A non-numeric part leaves id at 0, so the filter becomes id_mg_zam_obce
                         // = 0.
                         long.TryParse( idTekst, out id );
                         wh = "id_mg_zam_obce = " + id;
                         // f_icolor is 12 for status 1, 3 for status 2, 8 for other non-null
                         // statuses and 0 for null.
                         sel = "*, case when status is not null then (case when status = 1 then 12 else (case when  status= 2 then 3 else 8 end ) end ) else 0 end as f_icolor";
                         frm = "mg_zam_obce_poz";
                                                      srt = "lporz";
                        GridSelect( sel, frm, wh, "", "", "", srt );
                }
                else {
                    ShowM( "Użyłeś błędnego kod", "Komunikat" );
                }
                SetValue( "PRO16M", "kodkreskowy", "" );
            }
        }
    }



}
