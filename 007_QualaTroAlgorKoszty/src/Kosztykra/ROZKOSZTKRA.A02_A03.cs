/*
 * A02 runs a fixed series of ZSINIT, ZSP and ZSPRT calls between ProgressStart and ProgressStop.
 * A03 calls the database function modulf1.rozlicz_ri with _r, _m and d_ksi as its three arguments.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.Koszty;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.Koszty.Kosztykra
{
    public partial class ROZKOSZTKRA:ReportBase 
    {
        public void A02()
        {
            ProgressStart();
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO2");
            ZSINIT("opis", "Przeniesienie kosztów");
            ZSP("sw", "555", "...", 1, "725", 2, "555999");
            ZSPRT("sw", "501xxxxxxx", "...", 1, "580xxxxxxx1", 2, "501xxxxxxx999");
            ZSPRT("sw", "503xxxxxxx", "...", 1, "583xxxxxxx1", 2, "503xxxxxxx999");
            ZSP("sw", "580xxxxxxx", "", 1, "711xxxxxxx1", 2, "580xxxxxxx2");
            ZSP("sw", "583xxxxxxx", "", 1, "713xxxxxxx1", 2, "583xxxxxxx2");
            ZSP("mw", "509xxx", "", 1, "719xxx", 2, "509999");
            // ProgressStop closes the bracket opened by ProgressStart, so any new step belongs
            // above it.
            ProgressStop();
        }



       public void A03()
        {
            // The SQL casts the parameters to smallint and date, and SqlOpenQuery below uses the
            // same index 0.
            SqlSetCommand(" SELECT modulf1.rozlicz_ri(:_rok::smallint, :_mc::smallint, :_d_dowodu::date) ", 0);
            SqlAddParameter("_rok", _r);
            SqlAddParameter("_mc", _m);
            SqlAddParameter("_d_dowodu", d_ksi);
            SqlOpenQuery(0, null);
        }
    }
}
