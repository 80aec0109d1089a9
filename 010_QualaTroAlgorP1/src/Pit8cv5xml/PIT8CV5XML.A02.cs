/*
 * Builds one PIT-8C declaration from the values in t. It fills in the person section, then the
 * address section, then positions P_43 to P_57; P_47, P_48, P_53 and P_54 add przychod and koszty
 * to their stored values. If waliduj is set, the built declaration is validated and the outcome is
 * written to pl_pit8c_v5. If save is set, the declaration is saved and the row is flagged.
 */
namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public partial class PIT8CV5XML : AlgorBase
    {
        public void A02()
        {
            DeklPodmiotOsFiz(2, 1, t["p_19"], t["p_21"],
                 t["p_20"], t["p_22"], t["p_23"]);
            // The Polish address form is used only when kod_kraj is exactly "PL"; any other value,
            // including an empty one, takes the foreign branch.
            if (t["kod_kraj"] == "PL")
            {
                DeklPodmiotAdresPolski(2, t["p_25"], t["p_26"], t["p_27"],
                    t["p_28"], t["p_29"], t["p_30"], t["p_31"], t["p_32"], t["p_33"]);
            }
            else
            {
                DeklPodmiotAdresZagraniczny(2, t["kod_kraj"], t["p_32"], t["p_31"],
                    t["p_28"], t["p_29"], t["p_30"]);
            }
            DeklPozSzczNew();
            // Empty positions are written back into t as 0, so the declaration and any later read
            // of t see zero.
            t["p_43"] = IsEmpty(t["p_43"]) ? 0d : t["p_43"];
            DeklPozSzcz("P_43", t["p_43"]);
            t["p_44"] = IsEmpty(t["p_44"]) ? 0d : t["p_44"];
            DeklPozSzcz("P_44", t["p_44"]);
            t["p_45"] = IsEmpty(t["p_45"]) ? 0d : t["p_45"];
            DeklPozSzcz("P_45", t["p_45"]);
            t["p_46"] = IsEmpty(t["p_46"]) ? 0d : t["p_46"];
            DeklPozSzcz("P_46", t["p_46"]);
            DeklPozSzcz("P_47", t["p_47"] + t["przychod"]);
            DeklPozSzcz("P_48", t["p_48"] + t["koszty"]);
            DeklPozSzcz("P_53", t["p_53"] + t["przychod"]);
            DeklPozSzcz("P_54", t["p_54"] + t["koszty"]);
            // Exactly one of P_55 (result of zero or more) or P_56 (loss) is filled. Example: p_53
            // 100 + przychod 50 - p_54 30 - koszty 170 = -50, so P_56 gets 50.
            if (t["p_53"] + t["przychod"] - t["p_54"] - t["koszty"] < 0)
            {
                DeklPozSzcz("P_56", t["p_54"] + t["koszty"] - t["p_53"] - t["przychod"]);
            }
            else
            {
                DeklPozSzcz("P_55", t["p_53"] + t["przychod"] - t["p_54"] - t["koszty"]);
            }

            t["p_57"] = IsEmpty(t["p_57"]) ? 0d : t["p_57"];
            DeklPozSzcz("P_57", t["p_57"]);

            if (waliduj)
            {
                s = DeklValiduj();
                // A non-empty s holds the validation errors, which are shown with the contractor's
                // name and number and stored in walidtext.
                if (s != "")
                {
                    SetCursor(2, "Pit8C", "Kontrahent " + t["nazwisko"] + " " + t["nr_kontr"] + '\n' + s, 2);
                    SqlSetCommand(" update pl_pit8c_v5 set waliduj=false,save=false,podpis=false, walidtext=:walidtext " +
                        " where id=:id ", 0);
                    SqlAddParameter("id", t["id"]);
                    SqlAddParameter("walidtext", s);
                    SqlOpenDml();
                }
                else
                {
                    // On success the empty text clears any earlier error; both branches reset save
                    // and podpis.
                    SqlSetCommand(" update pl_pit8c_v5 set waliduj=true,save=false,podpis=false, walidtext=:walidtext " +
                        "where id=:id ", 0);
                    SqlAddParameter("id", t["id"]);
                    SqlAddParameter("walidtext", s);
                    SqlOpenDml();
                }
            }
            if (save)
            {
                DeklSave(t["id"]);
                SqlSetCommand(" update pl_pit8c_v5 set save=true where id=:id ", 0);
                SqlAddParameter("id", t["id"]);
                SqlOpenDml();
            }
        }
    }
}
