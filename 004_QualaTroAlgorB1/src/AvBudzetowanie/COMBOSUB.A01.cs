/*
 * Builds the lookup query for the grid combo box tied to my_sub. The eight sub fields are read
 * into T, and the value for my_sub from DTVRead is resolved against them and compared with the
 * stored TAnalit entry. Only when the two differ is the new value stored, b_change set and the
 * query rebuilt. Values containing "A:" or "B:" take their query text from sl_anal rows through a
 * parameterized SELECT. Other values get a fixed sl_anal and sl_subanal query with the values
 * spliced in as text. State passes through shared fields such as T, analit, TSe and s_combo.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
    using System;
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;

    public partial class COMBOSUB : AlgorBase
    {
        public void A01()
        {
            // T holds the current sub field values, which ReplaceTEmpty reaches through the name
            // "T".
            T = ReadField("sub1", "sub2", "sub3", "sub4", "sub5", "sub6", "sub7", "sub8");

            analit = ReplaceTEmpty(DTVRead(WK_keyT, my_sub, 5), "TNameSub", "T");
            // A second read is kept unresolved because the A: and B: branches resolve it again
            // against TAnalit0 instead of T.
            dynamic analitDtv = DTVRead(WK_keyT, my_sub, 5);
            // b_change is reset on every call and becomes true only when analit differs from the
            // stored entry.
            b_change = false;

            if (!EqualsT(my_sub, "TNameSub", analit, "TAnalit"))
            {
                b_change = true;
                // The part of my_sub from position 4 gives a one-based slot number, so slot n is
                // stored at TAnalit[n - 1].
                dynamic nrSub = ToInt(Substring(my_sub, 4));
                TAnalit[nrSub - 1] = analit;

                if (Contains(analit, "A:"))
                {
                    // Nine empty strings, so analitDtv is resolved with blank sub values to get
                    // the key that selects the sl_anal row.
                    TAnalit0 = Tabl("", "", "", "", "", "", "", "", "");
                    analit = ReplaceT(analitDtv, "TNameSub", "TAnalit0");

                    s10 =
                    #region
@"
                            select ' select '||field||' as v, '||field||' as k, '||coalesce(field_opis,'')||' as o  from '||_from||' where '||_where||' order by '||field
                            from sl_anal
                            where analityka=:analit and rok=:rok::int2 and ksiegi=:ksiegi::int2 and _from is not null and _where is not null
                           ";
                    #endregion

                    SqlSetCommand(s10);
                    SqlAddParameter("analit", analit);
                    // Wersja_RK[1] and [2] are sent as short to match the int2 casts in the query.
                    SqlAddParameterT<short>("rok", Wersja_RK[1]);
                    SqlAddParameterT<short>("ksiegi", Wersja_RK[2]);
                    SqlAddParameter("my_modul", my_modul);
                    SqlAddParameter("wersja", Wersja_RK[0]);
                    SqlOpenQuery();
                    // Each matching row yields one generated SELECT text, and only the first is
                    // used.
                    TSe = ReadSelect();

                    if (TSe != null)
                    {
                        s_combo = TSe[0];
                        // The sub fields are read again into T1 so that the generated query is
                        // resolved against their current values.
                        T1 = ReadField("sub1", "sub2", "sub3", "sub4", "sub5", "sub6", "sub7", "sub8");
                        s_combo = ReplaceT(s_combo, "TNameSub", "T1");
                    }
                    else
                    {
                        // With no matching row, the combo gets a query returning a single empty
                        // row.
                        s_combo = "select '' as v,'' as k ";
                    }
                }
                else
                {
                    if (Contains(analit, "B:"))
                    {
                        TAnalit0 = Tabl("", "", "", "", "", "", "", "", "");
                        analit = ReplaceT(analitDtv, "TNameSub", "TAnalit0");

                        s10 =
                        #region
@"
                            select ' select '||field||' as v, '||field||' as k, '||coalesce(field_opis,'')||' as o  from '||_from||' where '||_where||' order by '||field
                            from sl_anal
                            where analityka=:analit and rok=:rok::int2 and ksiegi=:ksiegi::int2 and _from is not null and _where is not null
                           ";
                        #endregion

                        SqlSetCommand(s10);
                        SqlAddParameter("analit", analit);
                        SqlAddParameterT<short>("rok", Wersja_RK[1]);
                        SqlAddParameterT<short>("ksiegi", Wersja_RK[2]);
                        SqlAddParameter("my_modul", my_modul);
                        SqlAddParameter("wersja", Wersja_RK[0]);
                        SqlOpenQuery();
                        TSe = ReadSelect();

                        if (TSe != null)
                        {
                            s_combo = TSe[0];
                            T1 = ReadField("sub1", "sub2", "sub3", "sub4", "sub5", "sub6", "sub7", "sub8");
                            s_combo = ReplaceT(s_combo, "TNameSub", "T1");
                        }
                        else
                        {
                            s_combo = "select '' as v,'' as k ";
                        }
                    }
                    else
                    {
                        // The left join keeps one row with null columns when an sl_anal row has no
                        // unblocked sl_subanal entries.
                        s_combo =
                        #region
@"
                                select s.kods as v,s.kods as k,s.opis as o
                                from sl_anal a
                                left join sl_subanal s on a.id=s.id_sl_anal     and coalesce(s.bloka,false)=false
                                where a.analityka=':analit' and a.rok=:rok::int2 and a.ksiegi=:ksiegi::int2
                                order by s.kods
                               ";
                        #endregion

                        // Single quotes in analit are doubled so it stays inside the quoted
                        // literal, for example O'K becomes O''K.
                        s_combo = Replace(s_combo, ":analit", Convert.ToString((object)analit).Replace("'", "''"));
                        s_combo = Replace(s_combo, ":rok", ToString(Wersja_RK[1]));
                        s_combo = Replace(s_combo, ":ksiegi", ToString(Wersja_RK[2]));
                    }
                }

                // The part of my_sub from position 1 names the grid column that receives the
                // query.
                GridSetComboSelect(Substring(my_sub, 1), s_combo);
            }
        }
    }
}
