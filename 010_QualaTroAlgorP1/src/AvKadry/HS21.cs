/*
 * Passes the value of Data() to the SQL function ka_vprzegladarka, then refreshes the HS21 grid.
 */
using System;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HS21 : AlgorBase
    {
        public void A01()
        {
            a = Data();
            _data = a;
            SqlSetCommand(" SELECT ka_vprzegladarka(:_data::date) ", 0);
            // Binds _data as a DateTime to the :_data placeholder, which the query casts to date.
            SqlAddParameterT<DateTime>("_data", _data);
            SqlOpenDml();
            GridRefresh("HS21");
        }
    }
}
