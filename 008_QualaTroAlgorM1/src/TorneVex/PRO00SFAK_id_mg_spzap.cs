/*
 * Computes the payment due date term_p for a record when a counterparty person is set. The number
 * of payment days comes from the counterparty if it has one, otherwise from the order row,
 * otherwise from its register. Those days are added to either the document date or the sale date,
 * as the register's data_licz selects.
 */
using System;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO00SFAK_id_mg_spzap:AlgorBase{
        public void A03(){
            TGr = (System.Object[])ReadField2("id_kontr_perso","id_mg_rejestry","d_dowodu","id_mg_spzap","d_sprzedazy");
            
            if(TGr[0] != 0){
                SqlSetCommand(@" SELECT coalesce(i_dni_platnosci,0), coalesce(data_licz,0) FROM mg_rejestry WHERE id = :id_r::bigint ");
                SqlAddParameterT<long>("id_r", TGr[1]);
                SqlOpenQuery();
                TDr = (System.Object[])ReadSelect();
                // With no register row, both the days and data_licz fall back to zero.
                if(!IsSelect) TDr = Tabl( 0,0);
                
                // The order row's own i_dni wins, and the register days fill in only when it is
                // null.
                SqlSetCommand(@" SELECT coalesce(i_dni,:dni) FROM mg_spzap WHERE id = :id_sp ");
                SqlAddParameter("dni", TDr[0]);
                SqlAddParameter("id_sp", TGr[3]);
                SqlOpenQuery();
                TDa = (System.Object[])ReadSelect();
                // Both dates get the same day count, so 14 days yields each base date plus 14.
                s1 = (@"
            			SELECT :dat::date + ((COALESCE(k.i_dnizaplaty, :i_dni,0))::integer) *interval '1 day',
            				  :dat2::date + ((COALESCE(k.i_dnizaplaty, :i_dni,0))::integer) *interval '1 day'
            			FROM kontr_perso kp
            			JOIN kontr k ON kp.id_kontr = k.id AND kp.id = :id_k
            		");
                
                SqlSetCommand(s1);
                SqlAddParameter("i_dni", TDa[0]);
                SqlAddParameter("id_k", TGr[0]);
                SqlAddParameter("dat", TGr[2]);
                SqlAddParameter("dat2", TGr[4]);
                SqlOpenQuery();
                TData = (System.Object[])ReadSelect();
                if(IsSelect){
                    // data_licz 1 counts from the document date and 3 from the sale date; any
                    // other value leaves term_p untouched.
                    if(TDr[1] == 1){
                        SaveField("term_p", TData[0]);
                    }else{
                        if(TDr[1] == 3){
                            SaveField("term_p", TData[1]);
                        }
                    }
                }
            }
        }
    }
}
