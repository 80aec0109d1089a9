/*
 * Sets up the cash-register view from the master record's register. A register with no currency
 * keeps the plain amount column and hides the currency buttons, columns and FIFO tab. A currency
 * register shows the rate and foreign-amount columns, and shows the FIFO tab and its button only
 * when the register's FIFO flag is set. Both paths end by running COMBOSUB.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR04RAP : AlgorBase
    {
    private dynamic stopp;

    public void A01()
    {
        // KS[0] is the register id from the master row, passed to the next query.
        KS = ReadFieldMaster(new string[] { "id_sl_kasa" });
        SqlSetCommand(" SELECT id_ks_waluta, w_fifo FROM sl_kasa WHERE id = :_id");
        SqlAddParameterT<long>("_id", KS[0]);
        SqlOpenQuery();
        KW = ReadSelect();
        // An empty currency id in KW[0] marks a register without a foreign currency.
        if (IsEmpty(KW[0]))
        {
            this.HideButton("BKR04RAPDRPW", true);
            this.HideButton("BKR04RAPW", true);
            this.HideColumn("id_ks_waluta", true);
            this.HideColumn("data_kurs", true);
            this.HideColumn("nr_tabeli", true);
            this.HideColumn("kurs", true);
            this.HideColumn("kwotaw", true);
            this.HideColumn("f_kwota", true);
            this.HideColumn("kwota", false);
            this.HideTabs("KR04RAPFIFO", true);
        }
        else
        {
            // kasa walutowa
            this.HideButton("BKR04RAPDRPW", false);
            // id_ks_waluta stays hidden in both branches.
            this.HideColumn("id_ks_waluta", true);
            this.HideColumn("data_kurs", false);
            this.HideColumn("nr_tabeli", false);
            this.HideColumn("kurs", false);
            this.HideColumn("kwotaw", false);
            this.HideColumn("f_kwota", false);
            this.HideColumn("kwota", true);
            // KW[1] is the selected w_fifo flag.
            if (KW[1])
            {                
                this.HideTabs("KR04RAPFIFO", false);
                this.HideButton("BKR04RAPW", false);
            }
            else
            {
                this.HideButton("BKR04RAPW", true);
                this.HideTabs("KR04RAPFIFO", true);
            }
            SqlSetCommand(" SELECT symbw, opis FROM ks_waluta WHERE id = :_id");
            SqlAddParameterT<long>("_id", KW[0]);
            SqlOpenQuery();
            NAZ_WAL = ReadSelect();
            // A currency whose symbw is USD gives the header "Kwota USD".
            TextColumn("kwotaw", "Kwota "+ NAZ_WAL[0]);
        }
        RunAlgor ( "COMBOSUB", 13);
    }
    }
}
