using QualaTro.Algor;
using Npgsql;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.Kadry {
 /// <summary>HS20N - Przegl±darka danych - wciśnięcie przycisku 'Regeneracja' do przepisania do raportu</summary>
 public class BHS20N: AlgorBase {
 public void A00 ()
  {
   SqlSetCommand(" SELECT kadry.ka_przegl_gener_add(:_widok::text) ",0);
   // The view key comes from the HS20 toolbar combo; the HS20 grid is then refreshed to show the
   // rebuilt fields.
   SqlAddParameter("_widok",GetToolStripValue("HS20","HS20_cb_widok"));
   SqlOpenDml();
   GridRefresh("HS20");

   
  }
 }
}
