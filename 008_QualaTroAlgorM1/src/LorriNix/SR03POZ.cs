/*
 * Row handlers for SR03POZ on an AlgorBase subclass: each one reads master or row fields, shows a
 * message and sets result to false to refuse the action, or refreshes counters and the grid. Add,
 * edit and delete are blocked once the master's id_ks_kasa_poz is positive, and the pre-save check
 * validates sign, required links and the date range.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LorriNix

{
    public class SR03POZ: AlgorBase
    {
        public void A04()
        {
            TGr5 = ReadFieldMaster2("id_ks_kasa_poz");
            // A positive id_ks_kasa_poz on the master refuses the add; the same test guards edit
            // and delete below.
            if (TGr5[0] > 0) {
                ShowM("Po wykonaniu zapłaty do kasy nie można dodawać!","Sprzedaż",0,3);
                result = false;
            }
        }

        public void A06()
        {
            TGr6 = ReadFieldMaster2("id_ks_kasa_poz");
            if (TGr6[0] > 0) {
                ShowM("Po wykonaniu zapłaty do kasy nie można poprawiać!","Sprzedaż",0,3);
                result = false;
            }
        }

        public void A09()
        {
            Rej = ReadFieldMaster("id_mg_rejestry");
            var TCena = ReadField("cena1");
            SqlSetCommand("select rejestr from mg_rejestry where id=:_id");
            SqlAddParameter("_id",Rej[0]);
            SqlOpenQuery();
            var TRes = ReadSelect();
            SqlSetCommand(" SELECT idfirm FROM iksys.nf_cnf order by id desc limit 1 ");
            SqlOpenQuery();
            TIdFirm = ReadSelect();
            // The sign rule applies only when the highest-id nf_cnf row gives firm ZUP and the
            // register code is SPZ; then a positive cena1 is refused.
            if (TIdFirm[0] == "ZUP") {
                if (TRes[0] == "SPZ") {
                    if (TCena[0] > 0) {
                        ShowM("Przy zwrocie abonamentu kwotę wprowadzamy z minusem - popraw !!","Komunikat",0,2);
                        result = false;
                    }
                }
            }
            var TData = ReadField("opera","id_mg_slin","id_mg_kpr","cena1","d_od","d_do");
            // opera 1 needs id_mg_slin and opera 2 needs id_mg_kpr; if it is empty, saving is
            // refused and OpenKropki is called.
            if (TData[0] == "1" && IsEmpty(TData[1])) {
                result = false;
                OpenKropki();
            };
            if (TData[0] == "2" && IsEmpty(TData[2])) {
                result = false;
                OpenKropki();
            };
            // cena2 is copied from cena1 even when other checks have already refused the save.
            SaveField("cena2",TData[3]);
            if (TData[4] > TData[5]) {
                ShowM("'Data do' nie może być wcześniejsza od 'daty od'","Poprawa",0,3);
                result = false;
            };

        }

        public void A10()
        {
            RefreshCounters("SR03");
            GridRefresh("SR03POZ");
        }
        
        public void A11()
        {
            TGr7 = ReadFieldMaster2("id_ks_kasa_poz");
            if (TGr7[0] > 0) {
                ShowM("Po wykonaniu zapłaty do kasy nie można kasować!","Sprzedaż",0,3);
                result = false;
            }
        }

        public void A12()
        {            
            RefreshCounters("SR03");
            // Unlike A10, this refreshes counters for both SR03 and SR03POZ but not the grid.
            RefreshCounters("SR03POZ");
        }

    }
}
