/*
 * Rebuilds the ks_dekret rows of one ks_kasa_poz position when r is false, driven by comparing old
 * and new field values read through ReadFieldOld and ReadField. When any compared field differs,
 * or whenever idfirm is WPK, it does one of three things. For WPK it hands the whole job to the
 * ks_kasa_poz_komplet function. For a position that has an account, it deletes the position's rows
 * and inserts a fresh pair with opposite opera values. For a position without an account, it only
 * deletes the rows. The delete-and-insert work is bracketed by modulf1.zsz_ks_kasa_poz calls, and
 * the method ends by running COMBOSUB and refreshing the KR04RAP grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR04RAP : AlgorBase
    {
        /// <summary>
        /// Each SQL step follows the same order: SqlSetCommand, then its parameters, then
        /// SqlOpenQuery for reads or SqlOpenDml for writes.
        /// </summary>
        public void A10()
        {
            // All database reads and writes sit under this check. When r is true, only COMBOSUB
            // and the grid logic at the end run, and DN is not assigned here.
            if (!r)
            {
                // DO and DN name the same first twelve fields in the same order, so index i is the
                // same field in both. DN adds status, id_ks_kasa and id at indices 12 to 14, used
                // later as DN[13] and DN[14].
                DO = ReadFieldOld("kwota", "d_dowodu", "id_sl_sd", "pozyc", "ndowo", "kwotaw", "data_kurs", "nr_tabeli", "kurs", "konto", "zlepr", "id_kontr_perso");
                DN = ReadField("kwota", "d_dowodu", "id_sl_sd", "pozyc", "ndowo", "kwotaw", "data_kurs", "nr_tabeli", "kurs", "konto", "zlepr", "id_kontr_perso", "status", "id_ks_kasa", "id");

                // j ends true if any of the twelve pairs differ. Static Equals treats two nulls as
                // equal and compares boxed values by value, so 5m against 5m counts as unchanged.
                j = false;
                for (var i = 0; i <= 11; i++)
                {
                    j = ((bool)(Equals(DO[i], DN[i]))) ? j : true;
                        
                };
                // For WPK the comparison result is ignored and the position is always processed.
                if (j || idfirm == "WPK")
                {

                    if (idfirm == "WPK")
                    {
                        // A[3] is the id column, the fourth name in this list.
                        A = ReadField("konto", "id_sl_sd", "id_ks_kasa", "id", "kwota");
                        // For WPK the posting is left entirely to this database function; none of
                        // the delete or insert steps below run. The grid is refreshed here and
                        // again at the end of the method with DN[14].
                        this.SqlSetCommand(" SELECT public.ks_kasa_poz_komplet( :_id::int8 ) ");
                        this.SqlAddParameterT<long>("_id", A[3]);
                        this.SqlOpenDml();
                        GridRefresh("KR04RAP");

                    }

                    else
                    {
                        // DN[9] is konto. With an account the rows are rebuilt; without one they
                        // are only removed if certain fields changed.
                        if (!IsEmpty(DN[9]))
                        {

                            // KONTO[0] is the account reached through ks_kasa and sl_kasa for the
                            // position's id_ks_kasa (DN[13]); it becomes the account of the first
                            // inserted row.
                            this.SqlSetCommand(" SELECT konto FROM ks_kasa k LEFT JOIN sl_kasa s ON k.id_sl_kasa=s.id WHERE k.id = :id_kasa");
                            this.SqlAddParameterT<long>("id_kasa", DN[13]);
                            this.SqlOpenQuery();
                            KONTO = ReadSelect();

                            // SD[0] is the sd code for the position's id_sl_sd (DN[2]) and decides
                            // the opera value of each row below.
                            this.SqlSetCommand(" SELECT sd FROM sl_sd WHERE id = :sd");
                            this.SqlAddParameter("sd", DN[2]);
                            this.SqlOpenQuery();
                            SD = ReadSelect();

                            // Called with -1 before the old rows are deleted, and later with 1
                            // after the new ones are inserted, so the pair brackets the rebuild.
                            this.SqlSetCommand(" SELECT modulf1.zsz_ks_kasa_poz(:_id::int8,-1::int2,:_d ::date)");
                            this.SqlAddParameterT<long>("_id", DN[14]);
                            this.SqlAddParameterT<DateTime>("_d", d_ksi);
                            this.SqlOpenDml();

                            // Old rows are removed first so the two inserts below replace the
                            // position's ks_dekret rows rather than adding to them.
                            this.SqlSetCommand(" DELETE from ks_dekret WHERE id_ks_kasa_poz = :_id");
                            this.SqlAddParameterT<long>("_id", DN[14]);
                            this.SqlOpenDml();

                            // C's indices follow this list: C[0] id_ks_kasa, C[1] id, C[2] konto,
                            // C[3] kwota, through C[17] id_ks_umowy.
                            C = ReadField("id_ks_kasa", "id", "konto", "kwota", "d_dowodu", "zlepr", "id_kontr_perso",
                                         "opis", "nr_dowodu", "id_ks_waluta", "data_kurs", "nr_tabeli", "kurs", "kwotaw",
                                         "id_sl_zlece", "id_sl_akwiz", "id_sl_robo", "id_ks_umowy");

                            // Example: an sd code whose first two characters, as returned by
                            // Substring, are KP gives op 1 for the first row and 2 for the second;
                            // any other code gives 2, then 1.
                            if (Substring(SD[0], 0, 2) == "KP")
			    {
                               op = 1;
                            }
                            else

                            {
                                op = 2;};

                            // Both inserts write status as the literal 3 and take every other
                            // column from C, except opera and konto.
                            s1 =

                               @"
                         	       insert into ks_dekret (id_ks_kasa,
            		                                   id_ks_kasa_poz,opera,konto,kwota,d_dowodu,zlepr,id_kontr_perso,opis,nr_dowodu,
            		                                   id_ks_waluta,data_kurs,nr_tabeli,kurs,kwotaw,status,id_sl_zlece,id_sl_akwiz,id_sl_robo,id_ks_umowy)
            		                            values(:id_ks_kasa,	:id,:opera,:_konto,:kwota,:d_dowodu,:zlepr,:id_kontr_perso,
            	                                        :opis,:nr_dowodu,
            		                                   :id_ks_waluta,:data_kurs,:nr_tabeli,:kurs,:kwotaw,3,:id_sl_zlece,:id_sl_akwiz,:id_sl_robo,:id_ks_umowy);
            	               ";
                            this.SqlSetCommand(s1);


                            this.SqlAddParameter("id_ks_kasa", C[0]);
                            this.SqlAddParameter("id", C[1]);
                            // The first row carries the current op and the account KONTO[0].
                            this.SqlAddParameterT<Int16>("opera", op);
                            this.SqlAddParameterT<String>("_konto", KONTO[0]);
                            this.SqlAddParameterT<decimal>("kwota", C[3]);
                            this.SqlAddParameterT<DateTime>("d_dowodu", C[4]);
                            this.SqlAddParameterT<String>("zlepr", C[5]);
                            this.SqlAddParameterT<long>("id_kontr_perso", C[6]);
                            this.SqlAddParameterT<String>("opis", C[7]);
                            this.SqlAddParameterT<String>("nr_dowodu", C[8]);
                            this.SqlAddParameterT<long>("id_ks_waluta", C[9]);
                            this.SqlAddParameterT<DateTime>("data_kurs", C[10]);
                            this.SqlAddParameterT<Int16>("nr_tabeli", C[11]);
                            this.SqlAddParameterT<decimal>("kurs", C[12]);
                            this.SqlAddParameterT<decimal>("kwotaw", C[13]);
                            this.SqlAddParameterT<long>("id_sl_zlece", C[14]);
                            this.SqlAddParameterT<long>("id_sl_akwiz", C[15]);
                            this.SqlAddParameterT<long>("id_sl_robo", C[16]);
                            this.SqlAddParameterT<long>("id_ks_umowy", C[17]);

                            this.SqlOpenDml();

                            // op is switched to the other value so the second row is the
                            // counterpart of the first.
                            if (op == 1)
                            {
                                op = 2;
                            }
                            else
                            {
                                op = 1;
                            };

                            s1 =

                               @"
                         	       insert into ks_dekret (id_ks_kasa,
            		                                   id_ks_kasa_poz,opera,konto,kwota,d_dowodu,zlepr,id_kontr_perso,opis,nr_dowodu,
            		                                   id_ks_waluta,data_kurs,nr_tabeli,kurs,kwotaw,status,id_sl_zlece,id_sl_akwiz,id_sl_robo,id_ks_umowy)
            		                            values(:id_ks_kasa,	:id,:opera,:_konto,:kwota,:d_dowodu,:zlepr,:id_kontr_perso,
            	                                        :opis,:nr_dowodu,
            		                                   :id_ks_waluta,:data_kurs,:nr_tabeli,:kurs,:kwotaw,3,:id_sl_zlece,:id_sl_akwiz,:id_sl_robo,:id_ks_umowy);
            	               ";
                            this.SqlSetCommand(s1);

                            this.SqlAddParameter("id_ks_kasa", C[0]);
                            this.SqlAddParameter("id", C[1]);
                            this.SqlAddParameterT<Int16>("opera", op);
                            // The second row differs from the first only in opera and in using the
                            // position's own konto C[2]; the amounts and all other columns are the
                            // same.
                            this.SqlAddParameterT<String>("_konto", C[2]);
                            this.SqlAddParameterT<decimal>("kwota", C[3]);
                            this.SqlAddParameterT<DateTime>("d_dowodu", C[4]);
                            this.SqlAddParameterT<String>("zlepr", C[5]);
                            this.SqlAddParameterT<long>("id_kontr_perso", C[6]);
                            this.SqlAddParameterT<String>("opis", C[7]);
                            this.SqlAddParameterT<String>("nr_dowodu", C[8]);
                            this.SqlAddParameterT<long>("id_ks_waluta", C[9]);
                            this.SqlAddParameterT<DateTime>("data_kurs", C[10]);
                            this.SqlAddParameterT<Int16>("nr_tabeli", C[11]);
                            this.SqlAddParameterT<decimal>("kurs", C[12]);
                            this.SqlAddParameterT<decimal>("kwotaw", C[13]);
                            this.SqlAddParameterT<long>("id_sl_zlece", C[14]);
                            this.SqlAddParameterT<long>("id_sl_akwiz", C[15]);
                            this.SqlAddParameterT<long>("id_sl_robo", C[16]);
                            this.SqlAddParameterT<long>("id_ks_umowy", C[17]);

                            this.SqlOpenDml();

                            // The closing call with 1 pairs with the -1 call made before the
                            // delete.
                            this.SqlSetCommand(" SELECT modulf1.zsz_ks_kasa_poz(:_id::int8, 1::int2,:_d ::date)");
                            this.SqlAddParameter("_id", DN[14]);
                            this.SqlAddParameterT<DateTime>("_d", d_ksi);
                            this.SqlOpenDml();
                        }
                        else
                        {
                            // Without an account, the rows are dropped only if one of these nine
                            // fields changed; konto itself is not among them.
                            dynamic stare = ReadFieldOld("d_dowodu", "id_sl_sd", "pozyc", "ndowo", "kwota", "kwotaw", "data_kurs", "kurs", "id_kontr_perso");
                            object[] nowe = ReadField("d_dowodu", "id_sl_sd", "pozyc", "ndowo", "kwota", "kwotaw", "data_kurs", "kurs", "id_kontr_perso");

                            j = false;
                            // i runs from 0 to 8, covering all nine fields in the same order in
                            // stare and nowe.
                            for (int i = 0; i <= 8; i++)
                            {
                                j = ((bool)(Equals(stare[i], nowe[i]))) ? j : true;

                            };

                            if (j)
                            {
                                // Unlike the branch above, nothing is inserted afterwards, and
                                // zsz_ks_kasa_poz is not called again with 1.
                                this.SqlSetCommand(" SELECT modulf1.zsz_ks_kasa_poz(:_id::int8, -1::int2,:_d ::date)");
                                this.SqlAddParameterT<long>("_id", DN[14]);
                                this.SqlAddParameterT<DateTime>("_d", d_ksi);
                                this.SqlOpenDml();

                                this.SqlSetCommand(" DELETE FROM ks_dekret WHERE id_ks_kasa_poz = :_id");
                                this.SqlAddParameterT<long>("_id", DN[14]);
                                this.SqlOpenDml();
                            };
                        }
                    };
                }
            }

            // Runs whatever the value of r, after any database changes above.
            this.RunAlgor("COMBOSUB", 3);

            // When r is true, the grid is refreshed only if KW[1] is true, and nothing is
            // refreshed otherwise. When r is false, the else branch refreshes with DN[14], the id
            // read at the top of the method.
            if (r)
            {
                if (KW[1])
                {
                    this.GridRefresh("KR04RAP");
                    return;
                }
            } else
                this.GridRefresh("KR04RAP", DN[14]);

			
		}
	}
}
