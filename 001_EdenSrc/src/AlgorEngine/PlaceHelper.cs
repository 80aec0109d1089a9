/*
 * Connects algorithm runtime variables with the database functions place.s_write and
 * place.ab_read. S_WRITE joins the names listed in the runtime array t_skladniki, and their
 * current values, into two comma-separated texts and passes them with the period and contract
 * keys. AB_READ calls ab_read. On success it fills t_skladniki, a variable for each name and a
 * b_-prefixed flag for each name. On a message reply it appends the message under PL_SHOW in the
 * runtime's dtv. AB_READ_WRITE runs AB_READ in write mode for positions 1 to lp_max.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using Eden.Src.Sql; using Eden.Src.AlgorRuntime;

namespace Eden.Src.AlgorEngine
{
    public static class PlaceHelper
    {
        public static void S_WRITE(IAlgorRuntime runtime, int _rok, int _mc, int _id_ka_umowy, int _id_pl_listy, int _lp)
        {
            #region Parameters

            // The casts match the smallint and bigint parameter types of the SQL function.
            Int16 rok = (Int16)_rok, mc = (Int16)_mc;
            Int64 id_ka_umowy = _id_ka_umowy, id_pl_listy = _id_pl_listy;
            Int16 lp = (Int16)_lp;

            #endregion

            #region Function body

            var c_skladniki = new StringBuilder("");
            var w_skladniki = new StringBuilder("");

            object[] array = runtime.GetArrayVariableValue("t_skladniki");
            // A missing array skips the database call entirely.
            if (array == null) return;
            var max = 0;
            // Every element but the last gets a trailing comma. Names a, b, c with values 1, 2.5,
            // 0 give a,b,c and 1,2.5,0, and an empty array gives two empty texts.
            var n = array.Length - 1;
            foreach (var s in array)
                if (max < n)
                {
                    c_skladniki.Append(s).Append(',');
                    // InvariantCulture keeps 2.5 from being written as 2,5, which would add a
                    // field.
                    w_skladniki.Append(Convert.ToString(runtime.GetVariableValue(s.ToString()), CultureInfo.InvariantCulture)).Append(',');
                    max += 1;
                }
                else
                {
                    c_skladniki.Append(s);
                    w_skladniki.Append(Convert.ToString(runtime.GetVariableValue(s.ToString()), CultureInfo.InvariantCulture));
                }

            var c_skladniki1 = c_skladniki.ToString();
            var w_skladniki1 = w_skladniki.ToString();
            using (var cmd =
                DbFactory.GetCommand(
                    "select * from place.s_write(:rok::smallint, :mc::smallint, :id_ka_umowy::bigint, :id_pl_listy::bigint, :lp::smallint, :c_skladniki::text, :w_skladniki::text)"
                ))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("rok", rok));
                cmd.Parameters.Add(DbFactory.GetDataParameter("mc", mc));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_ka_umowy", id_ka_umowy));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_pl_listy", id_pl_listy));
                cmd.Parameters.Add(DbFactory.GetDataParameter("lp", lp));
                cmd.Parameters.Add(DbFactory.GetDataParameter("c_skladniki", c_skladniki1));
                cmd.Parameters.Add(DbFactory.GetDataParameter("w_skladniki", w_skladniki1));
                // The scalar result is discarded.
                cmd.ExecuteScalar();
            }

            #endregion
        }

        public static void AB_READ(IAlgorRuntime runtime, int _rok, int _mc, int _id_ka_umowy, int _id_pl_listy, int _lp,
            bool b_write = false)
        {
            var dtv = runtime.ReadDtv();

            #region Parameters

            Int16 rok = (Int16)_rok, mc = (Int16)_mc;
            Int64 id_ka_umowy = _id_ka_umowy, id_pl_listy = _id_pl_listy;
            Int16 lp = (Int16)_lp;

            #endregion

            #region Function body

            var s = "";
            using (var cmd =
                DbFactory.GetCommand(
                    "select * from place.ab_read(:rok::smallint, :mc::smallint, :id_ka_umowy::bigint, :id_pl_listy::bigint, :lp::smallint, :b_write::boolean)"
                ))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("rok", rok));
                cmd.Parameters.Add(DbFactory.GetDataParameter("mc", mc));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_ka_umowy", id_ka_umowy));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_pl_listy", id_pl_listy));
                cmd.Parameters.Add(DbFactory.GetDataParameter("lp", lp));
                cmd.Parameters.Add(DbFactory.GetDataParameter("b_write", b_write));
                // The as cast yields null when the function returns NULL or a non-string value.
                s = cmd.ExecuteScalar() as string;
            }

            // Clearing happens before any branch, so after a message reply or a write-mode call
            // t_skladniki stays null and a later S_WRITE does nothing.
            runtime.SetVariableValue("t_skladniki", null);
            var as0 = (s ?? "").Split(';');
            // A successful reply starts with an empty field. A null or empty reply, or any text
            // before the first semicolon, is treated as a message.
            if (string.IsNullOrEmpty(s) || as0[0] != "")
            {
                var keydict = "PL_SHOW";
                // The key is i plus the entry's current count, so successive messages get i0, i1
                // and so on.
                var kountval = 0;
                if (dtv.ContainsKey(keydict))
                    kountval = dtv[keydict].Count;
                DtvHelper.DTVAdd(dtv, keydict, "i" + kountval.ToString(), new object[] { as0[0] });
                return;
            }

            if (b_write) return;
            var c_skladniki = as0[1];
            var w_skladniki = as0[2];
            // Example reply ;a,b;t,f;1.5,0 sets a to 1.5 with b_a true, and b to 0 with b_b false.
            // A reply with fewer than four fields throws here.
            var w_p_skladniki = as0[3];
            var as1 = c_skladniki.Split(',');
            var as2 = w_skladniki.Split(',');
            var as3 = w_p_skladniki.Split(',');
            runtime.SetVariableValue("t_skladniki", as1.ToArray());
            var poz = 0;
            foreach (var str in as1)
            {
                bool br;
                // An unparsable value becomes 0, and values must use a dot as the decimal
                // separator.
                if (!decimal.TryParse(as3[poz], NumberStyles.Number, CultureInfo.InvariantCulture, out var bd))
                {
                    bd = 0M;
                }
                runtime.SetVariableValue(str, bd);
                // Only the exact text t gives true.
                if (as2[poz] == "t")
                    br = true;
                else
                    br = false;
                runtime.SetVariableValue("b_" + str, br);
                poz += 1;
            }

            #endregion
        }

        public static void AB_READ_WRITE(IAlgorRuntime runtime, int _rok, int _mc, int _id_ka_umowy, int _id_pl_listy,
            int lp_max)
        {
            #region Function body

            // Positions start at 1, so lp_max below 1 makes no calls.
            for (var I = 1; I <= lp_max; I++)
                AB_READ(runtime, _rok, _mc, _id_ka_umowy, _id_pl_listy, I, true);

            #endregion
        }

    }
}
