/*
 * Sets up the SR01 register form. It reads the selected register's currency flag from mg_rejestry
 * and checks whether the current database user is a service user. From these and the idfirm value
 * it shows or hides tabs and currency columns and renames the konto and konto2 captions. A03 is
 * called last.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01 : AlgorBase
    {
        private dynamic TAOld;

        public void A00()
        {
            // The register id comes from the SR01 tool strip; TW[0] holds b_waluty, and a database
            // null becomes false so the currency branch below always gets a boolean.
            TW = GetDTP("mg_rejestry", GetToolStripValue("SR01", "SR01_id_mg_rejestry"), "b_waluty");
            if (IsNull(TW[0])) TW[0] = false;

            id_r = GetToolStripValue("SR01", "SR01_id_mg_rejestry");   // id_r tylko w Algorach 

            // coalesce turns a missing is_service value into false; the single value read into
            // OS[0] decides whether SR01DEKV is hidden.
            SqlSetCommand(" SELECT coalesce(is_service,false) from iksys.users WHERE user_name=current_user ", 0);
            SqlOpenQuery(0, null);
            OS = (object[])ReadSelect(0);
            // Je¿eli jest wersja serwisowa pokazujê ca³e detale faktury, jeœli ta nie to ukrywam niektóre kolumny
            if (!OS[0])
                HideTabs("SR01DEKV", true);

            // Je¿eli waluta jest nieokreœlona to ukrywam kurs i jego pochodne
            if (TW[0])
            {
                // With a currency flag set, the currency, rate date, table number, rate and bank
                // columns are passed false; otherwise the same five are passed true.
                HideColumn("SR01VELSAVIK", "id_ks_waluta", false);
                HideColumn("SR01VELSAVIK", "data_kurs", false);
                HideColumn("SR01VELSAVIK", "nr_tabeli", false);
                HideColumn("SR01VELSAVIK", "kurs", false);
                HideColumn("id_sl_bank_w", false);
            }
            else
            {
                HideColumn("SR01VELSAVIK", "id_ks_waluta", true);
                HideColumn("SR01VELSAVIK", "data_kurs", true);
                HideColumn("SR01VELSAVIK", "nr_tabeli", true);
                HideColumn("SR01VELSAVIK", "kurs", true);
                HideColumn("id_sl_bank_w", true);
            }

            // Je¿eli jest to OPG opisuje jaka jest 10-ka w rejestrze
            if (idfirm == "OPG")
            {
               TextColumn("konto", "Zadanie");
               TextColumn("konto2", "Pracownia");
            }
            else if (idfirm == "VIN")
            {
               TextColumn("konto", "Zamówienie");
               TextColumn("konto2", "Konto II");
            }
            else if (idfirm == "ODG")
               {
                  TextColumn("konto", "Obiekt");
                  TextColumn("konto2", "Inspektorat");
               }

               // Dla FKSD wiekszoœæ zak³adek jest bez sensu
            HideTabs("SR01PROJ", true);
            // SR01PROJ is first hidden for every firm, then passed false only for DEM and
            // WELBELOR.
            if (idfirm == "DEM" || idfirm == "WELBELOR")
               HideTabs("SR01PROJ", false);

            // SR01SENT is hidden for every firm except WPK and DEM.
            if (idfirm != "WPK" && idfirm != "DEM")
               HideTabs("SR01SENT", true);
         
            // A03 runs only after all the tab and column settings above.
            A03();
        }
    }
}
