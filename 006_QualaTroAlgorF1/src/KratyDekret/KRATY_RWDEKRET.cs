/*
 * Writes one accounting document for a given id_sl_sd, year and month into ks_velsavik and its
 * line items into ks_dekret. A00 must run first because it fills the two insert templates that A02
 * uses, and A01 removes earlier headers for the same id_sl_sd, rok and mc. A02 reserves one header
 * id from a sequence, inserts the header, then the lines numbered by lporz, and finally passes the
 * header id to a database function. The lines always include accounts 311 and 490, plus a pair of
 * lines for each of kwotaPK1 and kwotaPK2 that is nonzero.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyDekret
{
    public class KRATY_RWDEKRET : AlgorBase
    {

        /// <summary>
        /// Only stores the SQL text. In the header template :rok and :mc each appear twice, so
        /// rok_kal and mc_kal always equal rok and mc. Status 1, lporz 0 and icolor 11 are fixed,
        /// and the branch is the first id the subquery returns from ks_oddzial.
        /// </summary>
        public void A00()
        {
            s_velsavik = "   INSERT INTO ks_velsavik  ( id,         ksiegi, rok, mc, rok_kal,mc_kal, id_sl_sd, d_dowodu, nr_dowodu, opis, koszty, status, lporz, id_ks_oddzial, icolor )\r\n             \t \t  \t        VALUES (:id_ks_velsavik, :ksiegi,:rok,:mc,:rok, :mc,:id_sl_sd,:d_dowodu,:nr_dowodu,:opis,:koszty, 1,      0,\t(SELECT id from ks_oddzial LIMIT 1),11     )\r\n                     ";
            s_dekret = " INSERT INTO ks_dekret ( id_ks_velsavik, lporz, opera, rok, ksiegi, konto, kwota, d_dowodu, nr_dowodu, opis )\r\n            \t\t  \t\t      VALUES(:id_ks_velsavik,:lporz,:opera,:rok,:ksiegi,:konto,:kwota,:d_dowodu,:nr_dowodu,:opis )\r\n                  ";
        }

        public void A01()
        {
            // The row-value comparison deletes a header only when id_sl_sd, rok and mc all match,
            // and every header that matches is deleted.
            SqlSetCommand(" DELETE FROM ks_velsavik WHERE (id_sl_sd,rok,mc) = (:id_sl_sd,:rok,:mc)");
            SqlAddParameterT<int>("rok", rok);
            SqlAddParameterT<int>("mc", mc);
            SqlAddParameterT<int>("id_sl_sd", id_sl_sd);

            SqlOpenDml();
        }
        public void A02() // Wprowadzenie do ksiegowości
        {
            // Reset so that each document's lines are numbered from 1, whatever an earlier call
            // left in lporz.
            lporz = 0;

            //(3)  WPROWADZENIE 
            SqlSetCommand(" SELECT nextval('ks_velsavik_id_seq') ");
            SqlOpenQuery(2);
            TVelsavikId = ReadSelect(2);

            SqlSetCommand(s_velsavik);

            // The header's rok comes from rok, while each line below binds rok from t[3].
            SqlAddParameterT<long>("id_ks_velsavik", TVelsavikId[0]);
            SqlAddParameterT<long>("ksiegi", 0);
            SqlAddParameterT<long>("rok", rok);
            SqlAddParameterT<long>("mc", mc);
            SqlAddParameterT<long>("id_sl_sd", id_sl_sd);
            SqlAddParameter("koszty", koszty);
            SqlAddParameterT<string>("nr_dowodu", nr_dowodu);
            SqlAddParameterT<DateTime>("d_dowodu", d_dowodu);
            SqlAddParameterT<string>("opis", "RW");

            SqlOpenDml();
            // (4) Rodzaj ALG PZ na koncie 311 netto
            SqlSetCommand(s_dekret);

            SqlAddParameterT<long>("id_ks_velsavik", TVelsavikId[0]);
            SqlAddParameterT<long>("ksiegi", 0);
            SqlAddParameterT<long>("rok", t[3]);
            SqlAddParameterT<string>("nr_dowodu", nr_dowodu);
            SqlAddParameterT<DateTime>("d_dowodu", d_dowodu);
            SqlAddParameterT<string>("opis", "RW");

            lporz = lporz + 1;
            SqlAddParameterT<long>("lporz", lporz);
            SqlAddParameterT<long>("opera", 2);
            SqlAddParameterT<string>("konto", "311");
            SqlAddParameterT<decimal>("kwota", kwota);

            SqlOpenDml();

            //(6) Rodzaj ALG PZ na koncie 101 netto

            if (kwotaPK1 != 0m)
            {
                SqlSetCommand(s_dekret);

                SqlAddParameterT<long>("id_ks_velsavik", TVelsavikId[0]);
                SqlAddParameterT<long>("ksiegi", 0);
                SqlAddParameterT<long>("rok", t[3]);
                SqlAddParameterT<string>("nr_dowodu", nr_dowodu);
                SqlAddParameterT<DateTime>("d_dowodu", d_dowodu);
                SqlAddParameterT<string>("opis", "RW");

                lporz = lporz + 1;
                SqlAddParameterT<long>("lporz", lporz);
                SqlAddParameterT<long>("opera", 1);
                // The account is the konto prefix followed by "101". In the PK2 block the suffix
                // is "102".
                SqlAddParameterT<string>("konto", konto + "101");
                SqlAddParameterT<decimal>("kwota", kwotaPK1);

                SqlOpenDml();
            }
            //(7) Rodzaj PK1 na koncie 40101

            if (kwotaPK1 != 0m)
            {
                SqlSetCommand(s_dekret);

                SqlAddParameterT<long>("id_ks_velsavik", TVelsavikId[0]);
                SqlAddParameterT<long>("ksiegi", 0);
                SqlAddParameterT<long>("rok", t[3]);
                SqlAddParameterT<string>("nr_dowodu", nr_dowodu);
                SqlAddParameterT<DateTime>("d_dowodu", d_dowodu);
                SqlAddParameterT<string>("opis", "RW");

                lporz = lporz + 1;
                SqlAddParameterT<long>("lporz", lporz);
                SqlAddParameterT<long>("opera", 1);
                SqlAddParameterT<string>("konto", "40101");
                SqlAddParameterT<decimal>("kwota", kwotaPK1);

                SqlOpenDml();
            }
            //(9) Rodzaj PK2 na koncie 102
            if (kwotaPK2 != 0m)
            {
                SqlSetCommand(s_dekret);

                SqlAddParameterT<long>("id_ks_velsavik", TVelsavikId[0]);
                SqlAddParameterT<long>("ksiegi", 0);
                SqlAddParameterT<long>("rok", t[3]);
                SqlAddParameterT<string>("nr_dowodu", nr_dowodu);
                SqlAddParameterT<DateTime>("d_dowodu", d_dowodu);
                SqlAddParameterT<string>("opis", "RW");

                lporz = lporz + 1;
                SqlAddParameterT<long>("lporz", lporz);
                SqlAddParameterT<long>("opera", 1);
                SqlAddParameterT<string>("konto", konto + "102");
                SqlAddParameterT<decimal>("kwota", kwotaPK2);

                SqlOpenDml();
            }
            //(10) Rodzaj PK2 na koncie 40102
            if (kwotaPK2 != 0m)
            {
                SqlSetCommand(s_dekret);

                SqlAddParameterT<long>("id_ks_velsavik", TVelsavikId[0]);
                SqlAddParameterT<long>("ksiegi", 0);
                SqlAddParameterT<long>("rok", t[3]);
                SqlAddParameterT<string>("nr_dowodu", nr_dowodu);
                SqlAddParameterT<DateTime>("d_dowodu", d_dowodu);
                SqlAddParameterT<string>("opis", "RW");

                lporz = lporz + 1;
                SqlAddParameterT<long>("lporz", lporz);
                SqlAddParameterT<long>("opera", 1);
                SqlAddParameterT<string>("konto", "40102");
                SqlAddParameterT<decimal>("kwota", kwotaPK2);
                SqlOpenDml();
            }

            // Rozliczenie kosztów na koncie 490
            SqlSetCommand(s_dekret);

            SqlAddParameterT<long>("id_ks_velsavik", TVelsavikId[0]);
            SqlAddParameterT<long>("ksiegi", 0);
            SqlAddParameterT<long>("rok", t[3]);
            SqlAddParameterT<string>("nr_dowodu", nr_dowodu);
            SqlAddParameterT<DateTime>("d_dowodu", d_dowodu);
            SqlAddParameterT<string>("opis", "RW");

            lporz = lporz + 1;
            SqlAddParameterT<int>("lporz", lporz);
            SqlAddParameterT<int>("opera", 2);
            SqlAddParameterT<string>("konto", "490");
            SqlAddParameterT<decimal>("kwota", kwota);

            SqlOpenDml();


            // Runs only after the header and all lines are inserted. The casts pin the argument
            // types to int8, int2 and date, with 1 and a null date passed as fixed values.
            SqlSetCommand("SELECT modulf1.zsz_ks_velsavik(:idd::int8,1::int2,null::date)");
            SqlAddParameterT<long>("idd", TVelsavikId[0]);
            SqlOpenDml();
        }
    }
}
