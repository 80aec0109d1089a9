/*
 * Wraps functions in the koszt schema of the database, one C# method per server function. Each
 * method builds a parameterized SQL text with DbFactory.GetCommand, binds its arguments with
 * DbFactory.GetDataParameter, and disposes the command when its using block ends. All but ZSOWAL
 * hand the command to SqlClient.SqlOpenFun along with the caller's runInBackground flag. The seven
 * methods that return decimal pass the result back, and the void ones drop it. ZSOWAL runs its own
 * ExecuteReader, parses one column and reports problems in message boxes. The class holds no
 * fields, so any state shared between calls, such as what the initialising functions set up, lives
 * on the server.
 */
namespace Eden.Src.AlgorEngine
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Eden.Src.Sql;
    using Eden.Src.Gui.Dialogs;
    using Eden.Src.Gui.Controls;

    /// <summary>
    /// Static holder for the wrappers, split into the mkomp and polkom regions. The '::' casts in
    /// every SQL text fix each argument's server-side type. Several server functions are called
    /// with different argument counts under one name: initowrite with one or three, initwrite with
    /// one or two, and ntabwsp2 with five or six. Integer arguments named o1/o2 are narrowed to
    /// short so they match the smallint casts.
    /// </summary>
    public static class KosztHelper
    {
        #region Metody mkomp
        /// <summary>
        /// Chooses a call by how many items are passed. No items sends only the user id, read from
        /// the owner's form. One item is parsed as the user id. Two items are a field name and
        /// value, with the user id from the form. Three items are field name, value and user id.
        /// Any other count sends nothing. Each branch tests an exact length, so at most one branch
        /// runs. Example: ZSINITO(ctrl, false, "pole", 5, "33") takes the three-item branch and
        /// sends "pole", 5 and 33.
        /// </summary>
        public static void ZSINITO(object owner, bool runInBackground, params object[] item)
        {
            // With no items, the user id must come from the form that contains owner. If FindForm
            // finds no form, the method returns without touching the database.
            if (item.Length == 0)
            {
                // owner must be a Control, or this cast throws InvalidCastException. The form
                // found must also be a MyForm. A null from FindForm passes through the cast and is
                // handled by the check below.
                MyForm mForm = (MyForm)((Control)owner).FindForm();
                if (mForm != null)
                {
                    // The (long) cast unboxes the view value. It succeeds only if ReadView
                    // returned a boxed long; a boxed int or a string would throw
                    // InvalidCastException here.
                    long idUser = (long)mForm.ReadView(":id_users_mc");
                    // The using block disposes the command even if SqlOpenFun throws. The same
                    // pattern protects every method below.
                    using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.initowrite(:id_user::bigint)"))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id_user", idUser));
                        SqlClient.SqlOpenFun(runInBackground, cmd);
                    }
                }
            }

            if (item.Length == 1)
            {
                long idUser;
                // The item is turned into text before parsing, so a boxed number and a numeric
                // string act alike. Example: 57 or "57" gives 57, while "x12" fails and falls back
                // to 20. A null item[0] throws at ToString before any command is built.
                if (!long.TryParse(item[0].ToString(), out idUser)) idUser = 20;
                using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.initowrite(:id_user::bigint)"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_user", idUser));
                    SqlClient.SqlOpenFun(runInBackground, cmd);
                }
            }

            // Field-name and value form with the user id taken from the form. The command is
            // created and parameters are added before the form is looked up. If there is no form,
            // the command is disposed without being sent.
            if (item.Length == 2)
            {
                string pole = item[0].ToString();
                object wart = item[1];
                using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.initowrite(:pole::character varying, :wart, :id_user::bigint )"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("pole", pole));
                    // The value's parameter type is taken from its runtime type, so an int 5 binds
                    // as Int32 and a string binds as text. A null item[1] throws at GetType.
                    cmd.Parameters.Add(DbFactory.GetDataParameter("wart", wart.GetType(), wart));
                    MyForm mForm = (MyForm)((Control)owner).FindForm();
                    if (mForm != null)
                    {
                        long idUser = (long)mForm.ReadView(":id_users_mc");
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id_user", idUser));
                        SqlClient.SqlOpenFun(runInBackground, cmd);
                    }
                }
            }

            // Same field and value handling as the two-item case, but the user id is the third
            // item. This branch never needs owner's form, so owner is not cast or inspected here.
            if (item.Length == 3)
            {
                string pole = item[0].ToString();
                object wart = item[1];
                using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.initowrite(:pole::character varying, :wart, :id_user::bigint )"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("pole", pole));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("wart", wart.GetType(), wart));
                    long idUser;
                    // Same parse-or-20 rule as the one-item case. Example: item[2] = "abc" sends
                    // 20 as id_user.
                    if (!long.TryParse(item[2].ToString(), out idUser)) idUser = 20;
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_user", idUser));
                    SqlClient.SqlOpenFun(runInBackground, cmd);
                }
            }
        }

        /// <summary>
        /// Sends lkon and the form's user id to koszt.oo and returns what SqlOpenFun yields. If
        /// owner has no form, 0 is returned and nothing runs, so a 0 result does not tell the
        /// caller whether the server was asked.
        /// </summary>
        public static decimal OO(object owner, bool runInBackground, string lkon)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.oo(:lkon::character varying, :id_user::bigint)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("lkon", lkon));
                // Unlike the branches of ZSINITO, the form lookup happens after lkon is bound. A
                // non-Control owner throws here, and the disposing using block still runs.
                MyForm mForm = (MyForm)((Control)owner).FindForm();
                if (mForm != null)
                {
                    long idUser = (long)mForm.ReadView(":id_users_mc");
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_user", idUser));
                    return SqlClient.SqlOpenFun(runInBackground, cmd);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Takes the user id as a plain long instead of reading it from a form or parsing it, so no
        /// fallback value applies. sd goes to the server unchanged.
        /// </summary>
        public static void ZSDELSD(bool runInBackground, long idUser, string sd)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.delsd(:_iduser::bigint, :_sd::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("_iduser", idUser));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_sd", sd));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        #endregion Metody mkomp

        #region Metody polkom

        /// <summary>
        /// Counterpart of ZSINITO for koszt.initwrite, with no owner and so no form lookup. It
        /// accepts one or two items; any other count, including none, sends nothing. The two-item
        /// form sends no user id at all, unlike the two- and three-item forms of ZSINITO.
        /// </summary>
        public static void ZSINIT(bool runInBackground, params object[] item)
        {
            if (item.Length == 1)
            {
                long idUser;
                // Same text-then-parse rule with the same fallback of 20. Example: a long 1001
                // gives 1001, and "" or "n/a" gives 20.
                if (!long.TryParse(item[0].ToString(), out idUser)) idUser = 20;
                using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.initwrite(:id_user::bigint)"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_user", idUser));
                    // The result of this call is discarded.
                    SqlClient.SqlOpenFun(runInBackground, cmd);
                }
            }

            // Field-name and value form. Only two arguments reach the server function, matching
            // the two placeholders in the SQL text.
            if (item.Length == 2)
            {
                string pole = item[0].ToString();
                object wart = item[1];
                using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.initwrite(:pole::character varying, :wart )"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("pole", pole));
                    // As in ZSINITO, the parameter type follows the value's runtime type, and a
                    // null value throws at GetType.
                    cmd.Parameters.Add(DbFactory.GetDataParameter("wart", wart.GetType(), wart));
                    SqlClient.SqlOpenFun(runInBackground, cmd);
                }
            }
        }


        /// <summary>
        /// Passes opzd, wzkon and cpa to koszt.o as varchar and returns the SqlOpenFun result as a
        /// decimal.
        /// </summary>
        public static decimal ZSO(bool runInBackground, string opzd, string wzkon, string cpa)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.o(:opzd::character varying, :wzkon::character varying, :cpa::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opzd", opzd));
                cmd.Parameters.Add(DbFactory.GetDataParameter("wzkon", wzkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                return SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Calls koszt.o_wal and picks one element of the array it returns: the second when bWaluta
        /// is true, the first otherwise. It takes no runInBackground flag and runs ExecuteReader
        /// directly on the calling thread. It returns 0 when no row comes back, when the value does
        /// not parse as a decimal, or when the query throws, so 0 cannot tell a real zero from a
        /// failure.
        /// </summary>
        public static decimal ZSOWAL(string opzd, string wzkon, string cpa, bool bWaluta)
        {
            // res keeps this value on every failure path; decimal.TryParse also writes 0 to it
            // when parsing fails.
            decimal res =  0.0M;
            if (bWaluta)
            {
                // SQL arrays here are subscripted from 1, so [2] selects the second element of the
                // o_wal result. That element is used when bWaluta is true.
                using (IDbCommand cmd = DbFactory.GetCommand(@"SELECT (koszt.o_wal(:opzd::character varying, :wzkon::character varying, :cpa::character varying ))[2] "))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("opzd", opzd));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("wzkon", wzkon));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                    // The try covers only executing and reading. Building the command and binding
                    // parameters happen outside it, so errors there reach the caller.
                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // Only the first column of the first row is read. It goes through
                                // ToString and is parsed with the current culture's number format.
                                // A NULL or non-numeric value fails to parse and leaves 0.
                                if (!decimal.TryParse(reader[0].ToString(), out res)) res = 0.0M;
                            }
                            else
                            {
                                // An empty result shows an information message and the method
                                // still returns 0 rather than throwing.
                                Messages.ShowMessage("Błąd w funkcji ZSOWAL.", "Komunikat");
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        // An exception is shown through Messages.ShowError along with the
                        // exception object and is not rethrown, so the caller gets 0.
                        Messages.ShowError("Błąd w funkcji ZSOWAL " + e.Message, e, true);
                    }
                }
            }
            else
            {
                // When bWaluta is false, subscript [1] selects the first element of the o_wal
                // result. The rest of this branch matches the one above.
                using (IDbCommand cmd = DbFactory.GetCommand(@"SELECT (koszt.o_wal(:opzd::character varying, :wzkon::character varying, :cpa::character varying ))[1] "))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("opzd", opzd));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("wzkon", wzkon));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                    try
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // Same parse rule as the bWaluta branch; a value that will not
                                // parse leaves 0.
                                if (!decimal.TryParse(reader[0].ToString(), out res)) res = 0.0M;
                            }
                            else
                            {
                                Messages.ShowMessage("Błąd w funkcji ZSOWAL.", "Komunikat");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Messages.ShowError("Błąd w funkcji ZSOWAL " + e.Message, e, true);
                    }
                }
            }
            // Reached on success and after a shown error or message alike, so callers get a number
            // in every case that does not throw before the try.
            return res;
        }



        /// <summary>
        /// Sends two triples (opz1, nkon1, cpa1) and (opz2, nkon2, cpa2), then the o1/ko1 and
        /// o2/ko2 pairs, to koszt.k. The SQL result is discarded.
        /// </summary>
        public static void ZSK(bool runInBackground, string opz1, string nkon1, string cpa1, string opz2, string nkon2, string cpa2, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.k(:opz1::character varying, :nkon1::character varying, :cpa1::character varying, :opz2::character varying, :nkon2::character varying, :cpa2::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz1", opz1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon1", nkon1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa1", cpa1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz2", opz2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon2", nkon2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa2", cpa2));
                // The cast to short matches the smallint placeholder. In an unchecked context a
                // value outside -32768..32767 wraps: 70000 becomes 70000 - 65536 = 4464. Every
                // o1/o2 below is narrowed the same way.
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }



        /// <summary>
        /// One triple, the two code pairs, and the fl_zer and fl_zao booleans go to koszt.n. The
        /// booleans are bound as plain bool values to match the boolean casts.
        /// </summary>
        public static void ZSN(bool runInBackground, string opz, string nkon, string cpa, int o1, string ko1, int o2, string ko2, bool flZer, bool flZao)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.n(:opz::character varying, :nkon::character varying, :cpa::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying, :fl_zer::boolean, :fl_zao::boolean )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zer", flZer));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zao", flZao));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Same argument list and binding as ZSN; only the target function differs, koszt.n_wal.
        /// </summary>
        public static void ZSNWAL(bool runInBackground, string opz, string nkon, string cpa, int o1, string ko1, int o2, string ko2, bool flZer, bool flZao)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.n_wal(:opz::character varying, :nkon::character varying, :cpa::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying, :fl_zer::boolean, :fl_zao::boolean )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zer", flZer));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zao", flZao));
                SqlClient.SqlOpenFun(runInBackground, cmd);
}
        }

        /// <summary>
        /// ZSN's argument list without the two flags, sent to koszt.p.
        /// </summary>
        public static void ZSP(bool runInBackground, string opz, string nkon, string cpa, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.p(:opz::character varying, :nkon::character varying, :cpa::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Same arguments as ZSP, sent to koszt.p_wal.
        /// </summary>
        public static void ZSPWAL(bool runInBackground, string opz, string nkon, string cpa, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.p_wal(:opz::character varying, :nkon::character varying, :cpa::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Same seven arguments as ZSP, sent to koszt.prt.
        /// </summary>
        public static void ZSPRT(bool runInBackground, string opz, string nkon, string cpa, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.prt(:opz::character varying, :nkon::character varying, :cpa::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Same seven arguments as ZSP, sent to koszt.prt_wal.
        /// </summary>
        public static void ZSPRTWAL(bool runInBackground, string opz, string nkon, string cpa, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.prt_wal(:opz::character varying, :nkon::character varying, :cpa::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Sends two decimals as numeric to koszt.wsp and returns the SqlOpenFun result.
        /// </summary>
        public static decimal ZSWSP(bool runInBackground, decimal sll, decimal slm)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.wsp(:sll::numeric, :slm::numeric )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("sll", sll));
                cmd.Parameters.Add(DbFactory.GetDataParameter("slm", slm));
                return SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Unlike ZSOWAL, bWaluta is sent to the server function as a boolean argument rather than
        /// used on the client to choose an array element. The call goes through SqlOpenFun with the
        /// caller's runInBackground flag.
        /// </summary>
        public static decimal ZSWSPWAL(bool runInBackground, decimal sll, decimal slm, decimal sllw, decimal slmw, bool bWaluta)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.wsp_wal(:sll::numeric, :slm::numeric, :sllw::numeric, :slmw::numeric, :b_waluta::boolean)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("sll", sll));
                cmd.Parameters.Add(DbFactory.GetDataParameter("slm", slm));
                cmd.Parameters.Add(DbFactory.GetDataParameter("sllw", sllw));
                cmd.Parameters.Add(DbFactory.GetDataParameter("slmw", slmw));
                cmd.Parameters.Add(DbFactory.GetDataParameter("b_waluta", bWaluta));
                return SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Takes the two code pairs and one numeric amount and sends no triple of strings, unlike
        /// most wrappers in this region.
        /// </summary>
        public static void ZSS(bool runInBackground, int o1, string ko1, int o2, string ko2, decimal sxn)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.s(:o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying, :sxn::numeric)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("sxn", sxn));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// ZSS with a second numeric amount, sxnw, appended, sent to koszt.s_wal.
        /// </summary>
        public static void ZSSWAL(bool runInBackground, int o1, string ko1, int o2, string ko2, decimal sxn, decimal sxnw)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.s_wal(:o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying, :sxn::numeric, :sxnw::numeric )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("sxn", sxn));
                cmd.Parameters.Add(DbFactory.GetDataParameter("sxnw", sxnw));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// Sends three strings to koszt.ntabwsp and discards the result.
        /// </summary>
        public static void ZSNTABWSP(bool runInBackground, string wzk1, string pk1, string pk2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.ntabwsp(:wzk1::character varying, :pk1::character varying, :pk2::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("wzk1", wzk1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk1", pk1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk2", pk2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }
        /// <summary>
        /// Five-argument form of koszt.ntabwsp2. The overload below calls the same server function
        /// with an extra _oper string, so the two overloads differ only in that last argument.
        /// </summary>
        public static void ZSNTABWSP2(bool runInBackground, string grupa, string wzk1, string pk1, int o1, int o2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.ntabwsp2(:_grupa::character varying, :wzk1::character varying, :pk1::character varying, :o1::smallint , :o2::smallint )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("_grupa", grupa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("wzk1", wzk1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk1", pk1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Six-argument overload. It binds the same five values in the same order, then _oper.
        /// </summary>
        public static void ZSNTABWSP2(bool runInBackground, string grupa, string wzk1, string pk1, int o1, int o2, string oper)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.ntabwsp2(:_grupa::character varying, :wzk1::character varying, :pk1::character varying, :o1::smallint , :o2::smallint, :_oper::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("_grupa", grupa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("wzk1", wzk1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk1", pk1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_oper", oper));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// The o2/pk2 pair comes before o1/pk1 in both the C# signature and the SQL text. Callers
        /// passing values in 1-then-2 order would swap them.
        /// </summary>
        public static void ZLECWSP(bool runInBackground, string zesp, string op, string kon, string zlec, string pk, int o2, string pk2, int o1, string pk1)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.zlecwsp(:_zesp::character varying, :_op::character varying, :_kon::character varying, :_zlec::character varying, :_pk::character varying, :_o2::smallint, :_pk2::character varying, :_o1::smallint, :_pk1::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("_zesp", zesp));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_op", op));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_kon", kon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_zlec", zlec));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_pk", pk));
                // Bound in the same order as the placeholders. Reordering these lines or the SQL
                // text separately would misalign them if the provider binds by position.
                cmd.Parameters.Add(DbFactory.GetDataParameter("_o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_pk2", pk2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_pk1", pk1));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Same nine arguments and ordering as ZLECWSP, including o2/pk2 before o1/pk1, sent to
        /// koszt.zlecwsp2.
        /// </summary>
        public static void ZLECWSP2(bool runInBackground, string zesp, string op, string kon, string zlec, string pk, int o2, string pk2, int o1, string pk1)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.zlecwsp2(:_zesp::character varying, :_op::character varying, :_kon::character varying, :_zlec::character varying, :_pk::character varying, :_o2::smallint, :_pk2::character varying, :_o1::smallint, :_pk1::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("_zesp", zesp));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_op", op));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_kon", kon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_zlec", zlec));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_pk", pk));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_pk2", pk2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_pk1", pk1));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// Sends seven strings, two typ/zlec pairs plus pk2 and opis, to koszt.zlecwsp_gen.
        /// </summary>
        public static void ZLECWSP_GEN(bool runInBackground, string zesp, string typ, string zlec, string typ2, string zlec2, string pk2, string opis)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.zlecwsp_gen(:_zesp::character varying, :_typ::character varying, :_zlec::character varying, :_typ2::character varying, :_zlec2::character varying, :_pk2::character varying, :_opis::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("_zesp", zesp));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_typ", typ));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_zlec", zlec));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_typ2", typ2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_zlec2", zlec2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_pk2", pk2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("_opis", opis));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }




        /// <summary>
        /// Thirteen arguments: the first triple and the two code pairs as in ZSP, followed by two
        /// more triples (opz2, nkon2, cpa2) and (opz3, nkon3, cpa3).
        /// </summary>
        public static void ZSN_RAT(bool runInBackground,
                                  string opz,
                                  string nkon,
                                  string cpa,
                                  int o1,
                                  string ko1,
                                  int o2,
                                  string ko2,
                                  string opz2,
                                  string nkon2,
                                  string cpa2,
                                  string opz3,
                                  string nkon3,
                                  string cpa3)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.n_rat(:opz::character varying, :nkon::character varying, :cpa::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying, :opz2::character varying, :nkon2::character varying, :cpa2::character varying, :opz3::character varying, :nkon3::character varying, :cpa3::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz2", opz2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon2", nkon2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa2", cpa2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz3", opz3));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon3", nkon3));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa3", cpa3));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        /// <summary>
        /// ZSO's three strings plus the pk_par1 and pk_par2 booleans, sent to koszt.o_bb. The
        /// SqlOpenFun result is returned.
        /// </summary>
        public static decimal ZSOBB(bool runInBackground, string opzd, string wzkon, string cpa, bool pkPar1, bool pkPar2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.o_bb(:opzd::character varying, :wzkon::character varying, :cpa::character varying, :pk_par1::boolean, :pk_par2::boolean )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opzd", opzd));
                cmd.Parameters.Add(DbFactory.GetDataParameter("wzkon", wzkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par1", pkPar1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par2", pkPar2));
                return SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// ZSP's arguments with a numeric proc inserted right after cpa, sent to koszt.p_proc.
        /// </summary>
        public static void ZSPPROC(bool runInBackground, string opz, string nkon, string cpa, decimal proc, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.p_proc(:opz::character varying, :nkon::character varying, :cpa::character varying, :proc::numeric, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("proc", proc));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// ZSP's arguments with pk_par1 and pk_par2 inserted after cpa, sent to koszt.p_bb.
        /// </summary>
        public static void ZSPBB(bool runInBackground, string opz, string nkon, string cpa, bool pkPar1, bool pkPar2, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.p_bb(:opz::character varying, :nkon::character varying, :cpa::character varying, :pk_par1::boolean, :pk_par2::boolean, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par1", pkPar1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par2", pkPar2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// Combines ZSN and ZSPBB: the triple, the two booleans after cpa, the code pairs, and the
        /// trailing fl_zer/fl_zao flags.
        /// </summary>
        public static void ZSNBB(bool runInBackground, string opz, string nkon, string cpa, bool pkPar1, bool pkPar2, int o1, string ko1, int o2, string ko2, bool flZer, bool flZao)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.n_bb(:opz::character varying, :nkon::character varying, :cpa::character varying, :pk_par1::boolean, :pk_par2::boolean, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying, :fl_zer::boolean, :fl_zao::boolean )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par1", pkPar1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par2", pkPar2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zer", flZer));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zao", flZao));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// ZSN's arguments with proc inserted after cpa, keeping the trailing fl_zer/fl_zao flags.
        /// </summary>
        public static void ZSNPROC(bool runInBackground, string opz, string nkon, string cpa, decimal proc, int o1, string ko1, int o2, string ko2, bool flZer, bool flZao)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.n_proc(:opz::character varying, :nkon::character varying, :cpa::character varying, :proc::numeric, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying, :fl_zer::boolean, :fl_zao::boolean )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("proc", proc));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zer", flZer));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zao", flZao));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// Twelve arguments in this order: triple, pk_par1/pk_par2, proc, the two code pairs, then
        /// fl_zer/fl_zao.
        /// </summary>
        public static void ZSNBBPROC(bool runInBackground, string opz, string nkon, string cpa, bool pkPar1, bool pkPar2, decimal proc, int o1, string ko1, int o2, string ko2, bool flZer, bool flZao)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.n_bb_proc(:opz::character varying, :nkon::character varying, :cpa::character varying, :pk_par1::boolean, :pk_par2::boolean, :proc::numeric, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying, :fl_zer::boolean, :fl_zao::boolean )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par1", pkPar1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par2", pkPar2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("proc", proc));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zer", flZer));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zao", flZao));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// ZSNBBPROC's list without the trailing flags, sent to koszt.p_bb_proc.
        /// </summary>
        public static void ZSPBBPROC(bool runInBackground, string opz, string nkon, string cpa, bool pkPar1, bool pkPar2, decimal proc, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.p_bb_proc(:opz::character varying, :nkon::character varying, :cpa::character varying, :pk_par1::boolean, :pk_par2::boolean, :proc::numeric, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par1", pkPar1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par2", pkPar2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("proc", proc));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// ZSK's two triples with pk_par1 and pk_par2 inserted before the code pairs, sent to
        /// koszt.k_bb.
        /// </summary>
        public static void ZSKBB(bool runInBackground, string opz1, string nkon1, string cpa1, string opz2, string nkon2, string cpa2, bool pkPar1, bool pkPar2, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.k_bb(:opz1::character varying, :nkon1::character varying, :cpa1::character varying, :opz2::character varying, :nkon2::character varying, :cpa2::character varying, :pk_par1::boolean, :pk_par2::boolean, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz1", opz1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon1", nkon1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa1", cpa1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz2", opz2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon2", nkon2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa2", cpa2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par1", pkPar1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("pk_par2", pkPar2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// Same three strings as ZSO, sent to koszt.o_kal, with the result returned.
        /// </summary>
        public static decimal ZSOKAL(bool runInBackground, string opzd, string wzkon, string cpa)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.o_kal(:opzd::character varying, :wzkon::character varying, :cpa::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opzd", opzd));
                cmd.Parameters.Add(DbFactory.GetDataParameter("wzkon", wzkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                return SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// Same ten arguments as ZSK, sent to koszt.k_kal.
        /// </summary>
        public static void ZSKKAL(bool runInBackground, string opz1, string nkon1, string cpa1, string opz2, string nkon2, string cpa2, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.k_kal(:opz1::character varying, :nkon1::character varying, :cpa1::character varying, :opz2::character varying, :nkon2::character varying, :cpa2::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz1", opz1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon1", nkon1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa1", cpa1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz2", opz2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon2", nkon2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa2", cpa2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// Same nine arguments as ZSN, including fl_zer and fl_zao, sent to koszt.n_kal.
        /// </summary>
        public static void ZSNKAL(bool runInBackground, string opz, string nkon, string cpa, int o1, string ko1, int o2, string ko2, bool flZer, bool flZao)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.n_kal(:opz::character varying, :nkon::character varying, :cpa::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying, :fl_zer::boolean, :fl_zao::boolean )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zer", flZer));
                cmd.Parameters.Add(DbFactory.GetDataParameter("fl_zao", flZao));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }


        /// <summary>
        /// Same seven arguments as ZSP, sent to koszt.p_kal, with the result discarded.
        /// </summary>
        public static void ZSPKAL(bool runInBackground, string opz, string nkon, string cpa, int o1, string ko1, int o2, string ko2)
        {
            using (IDbCommand cmd = DbFactory.GetCommand(@"select * from koszt.p_kal(:opz::character varying, :nkon::character varying, :cpa::character varying, :o1::smallint, :ko1::character varying, :o2::smallint, :ko2::character varying)"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("opz", opz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nkon", nkon));
                cmd.Parameters.Add(DbFactory.GetDataParameter("cpa", cpa));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o1", (short)o1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko1", ko1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("o2", (short)o2));
                cmd.Parameters.Add(DbFactory.GetDataParameter("ko2", ko2));
                SqlClient.SqlOpenFun(runInBackground, cmd);
            }
        }

        #endregion Metody polkom
    }
}
