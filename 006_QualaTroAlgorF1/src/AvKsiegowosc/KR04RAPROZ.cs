/*
 * Runs a database function that recomputes a counterparty's transaction state when the master
 * record has an id, then refreshes the KR04RAPROZ grid in every case.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KR04RAPROZ : AlgorBase
    {
        public void A01()
        {
            T = (Object[])ReadFieldMaster("id_kontr_perso");
            if (!IsEmpty(T[0]))
        {
            SqlSetCommand(" SELECT iksys.stan_transakcji_kontr(:_id::int8) ");
            SqlAddParameterT<long>("_id", T[0]);    
            SqlOpenDml();
        }      
        GridRefresh("KR04RAPROZ");
        }
    }
}
