/*
 * Copies every item line of an estimate the user picks into the master estimate, then refreshes
 * the item combo and the MR02S grid.
 */
using System.Linq;
using QualaTro.Algor;
using System.Data.Odbc;

namespace QualaTro.Algor.M1.MgFunkcje
{
    /// <summary>Ten algorytm przepisuje kosztorys do aktualnego kosztorysu</summary>
    /// <id>BMR02SK</id>
    /// <gmid>818</gmid>
    /// <idparent>B030433793002528169490</idparent><seq>540</seq>
    /// <guid>B030434284022951884687</guid>
    /// <nazwa>Dopisz kosztorys</nazwa>
    /// <idformaction>MR02S</idformaction><idformdetail></idformdetail>
    public class BMR02SK : QualaTro.Algor.AlgorBase
    {
        /// <summary>Ten algorytm przepisuje kosztorys do aktualnego kosztorysu</summary>
        /// <event>Dopisuje kosztorys do aktualnego kosztorysu</event>
        /// <seq>010</seq>
        /// <guid>A030436567002115859297</guid>
        /// <type>OnClick</type>
        public void A00()
        {
            T = ((object[])(this.ReadFieldMaster("id")));
            // The list shows estimates by lporz, symbol and order number; the returned value is
            // the chosen estimate id as text.
            DOK = this.MyInputBox("ComboBox", "Wybierz kosztorys:", "", "select k.id as v, lporz||' ' || coalesce(symbol,'')||' - '||kon_zlece||nr_zlece  as k from mg_kosztorys k left join sl_zlece z on z.id= k.id_sl_zlece order by lporz");
            // Ends without changes when the dialog is cancelled or nothing was chosen.
            if (((DOK == "Cancel") 
                        || this.IsEmpty(DOK)))
            {
                return;
            }
            // Copied rows keep their source lporz, group, quantity and price, are flagged
            // poz_dodana = true, and belong to the master estimate.
            s1 = @"
            		INSERT into mg_kosztorys_poz (id_mg_kosztorys,lporz,blokada,poz_dodana,indek_obcy,konto,
            						id_mg_magazyny,id_mg_slin,id_mg_kosztorys_grupy,nazwa,id_mg_jmiar,
            						id_sl_vat,pkwiu,ilosc,cena0,opis)
            
            		select :_id,lporz,blokada,true,indek_obcy,konto,
            						id_mg_magazyny,id_mg_slin,id_mg_kosztorys_grupy,nazwa,id_mg_jmiar,
            						id_sl_vat,pkwiu,ilosc,cena0,opis
            				from mg_kosztorys_poz where id_mg_kosztorys=:id1::bigint
            				order  by lporz
            		";
            SqlSetCommand(s1);
            // The id arrives as a string and is cast to bigint inside the SQL.
            SqlAddParameterT<string>("id1", DOK);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenDml();
            // Reloads the item combo so the copied lines appear.
            ReloadComboData("MR02SA_id_mg_kosztorys_poz");
            GridRefresh("MR02S");
        }
    }
}
