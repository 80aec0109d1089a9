/*
 * Toggles a bookkeeping lock kept in the ksieg_bloka column of firma. An empty value lets the user
 * set the lock after confirming. A set lock is cleared when its owner confirms, or by any other
 * user once it is more than an hour old. The stored string has seven comma-separated fields: the
 * locked year and month, the month, day, hour and minute it was set, and the user name.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKF12 : AlgorBase
    {
        public void A00()
        {     // Blokada księgowań

            // The second column is the database clock as month,day,hour,minute, so the lock time
            // is recorded in server time.
            SqlSetCommand("select ksieg_bloka,extract(month from d)||','||extract(day from d)||','||extract(hour from d)||','||extract(minute from d) from (Select ksieg_bloka,now() as d from firma) x");
            SqlOpenQuery();
            dynamic[] wyn = ReadSelect();
            if (IsEmpty(wyn[0]))
            {
                // The four clock parts sit between the period and the user name, giving the seven
                // fields that SplitCount later checks for.
                dynamic _bloka = ToString(rokKal) + "," + ToString(mcKal) + ","
                    + ToString(wyn[1]) + "," + real_name;
                opis = "Czy chcesz zablokować księgowanie do " + ToString(rokKal) + "." + ToString(mcKal);
                w = ShowM(opis, "Blokada księgowań", 4, 1);
                if ((w == 6))
                {
                    SqlSetCommand(" Update firma set ksieg_bloka=:_bloka ");
                    SqlAddParameter("_bloka", _bloka);
                    SqlOpenDml();
                    return;
                }
            }
            else
            {
                // w starts at 6, so a value without exactly seven fields is cleared without any
                // prompt.
                w = 6; c = ",";
                iCount = SplitCount(wyn[0], c);
                if ((iCount == 7))
                {
                    name = Split(wyn[0], c, 6);							  // Kto zablokował
                    if (name == real_name)
                    {
                        r_kal = Split(wyn[0], c, 0);
                        m_kal = Split(wyn[0], c, 1);
                        opis = "Czy chcesz odblokować księgowanie do " + ToString(r_kal) + "." + ToString(m_kal);
                        w = ShowM(opis, "Blokada księgowań", 4, 1);
                    }
                    else
                    {
                        // The string holds no year for the setting time, so it is rebuilt in the
                        // year of now minus one hour. If it falls after that moment, the lock is
                        // under an hour old and stays.
                        dt = Data();
                        dt = DataAdd(dt, "h", -1);
                        dynamic mc = Split(wyn[0], c, 2);
                        dynamic d = Split(wyn[0], c, 3);
                        dynamic g = Split(wyn[0], c, 4);
                        dynamic mi = Split(wyn[0], c, 5);
                        dynamic dataBlokady = Data(DataTo(dt, "y"), ToInt(mc), ToInt(d), ToInt(g), ToInt(mi), 0);
                        if (dataBlokady > dt)
                        {
                            ShowM("Blokada dekretacji ustanowiona jest przez " + name, "Blokada księgowań", 0, 0);
                            w = (0);
                        }
                        else
                        {
                            ShowM("Blokada dekretacji ustanowiona przez " + name + " została anulowana", "Blokada księgowań", 0, 0);
                        }
                    }
                }
                // This point is reached with w equal to 6 after the owner confirms, another user's
                // lock has expired, or the stored value was malformed.
                if ((w == 6))
                {
                    SqlSetCommand(" Update firma set ksieg_bloka=null ");
                    SqlOpenDml();

                }
            }
        }
    }
}
