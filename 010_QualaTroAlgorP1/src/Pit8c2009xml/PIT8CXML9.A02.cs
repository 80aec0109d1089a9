/*
 * Builds one declaration record for a contractor from the shared row t. It writes the taxpayer's
 * identity, then a Polish or foreign address chosen by the country code. It then writes numbered
 * positions, adding przychod and koszty onto the stored amounts and putting their difference in
 * P_55 or P_56. The waliduj and save flags then control whether the result is validated and
 * whether it is stored.
 */
namespace QualaTro.Algor.P1.Pit8c2009xml {
    public partial class PIT8CXML9 : AlgorBase {
        public void A02() {
            DeklPodmiotOsFiz(2, 1, t["p_19"], t["p_21"], t["p_20"], t["p_22"], t["p_23"]);
            if (t["kod_kraj"]=="PL") {
                DeklPodmiotAdresPolski(2, t["p_25"], t["p_26"], t["p_27"], t["p_28"], t["p_29"], t["p_30"], t["p_31"], t["p_32"], t["p_33"]);
            } else {
                DeklPodmiotAdresZagraniczny(2, t["kod_kraj"], t["p_32"], t["p_31"], t["p_28"], t["p_29"], t["p_30"]);
            }
            DeklPozSzczNew();
            // A blank value is written back into t as 0, so the position is emitted as zero.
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
            // Only one of P_55 and P_56 is emitted. For example, 100+20 income minus 150+0 costs
            // gives -30, so P_56 gets 30.
            if ((t["p_53"] + t["przychod"] - t["p_54"] - t["koszty"]) < 0) {
                DeklPozSzcz("P_56", t["p_54"] + t["koszty"] - t["p_53"] - t["przychod"]);
            } else {
                DeklPozSzcz("P_55", t["p_53"] + t["przychod"] - t["p_54"] - t["koszty"]);
            }
            t["p_57"] = IsEmpty(t["p_57"]) ? 0d : t["p_57"];
            DeklPozSzcz("P_57", t["p_57"]);
            if (waliduj) {
                s = DeklValiduj();
                // A non-empty message is shown for this contractor and clears waliduj. An empty
                // one sets it. Both branches reset save and podpis and store the message.
                if (s != "") {
                    SetCursor(2, "Pit8C", "Kontrahent " + t["nazwisko"] + " " + t["nr_kontr"] + '\n' + s, 2);
                    SqlSetCommand(" update pl_deklaracja set waliduj=false,save=false,podpis=false, walidtext=:walidtext  where id=:id ", 0);
                    SqlAddParameter("id", t["id"]);
                    SqlAddParameter("walidtext", s);
                    SqlOpenDml();
                } else {
                    SqlSetCommand(" update pl_deklaracja set waliduj=true,save=false,podpis=false, walidtext=:walidtext where id=:id ", 0);
                    SqlAddParameter("id", t["id"]);
                    SqlAddParameter("walidtext", s);
                    SqlOpenDml();
                }
            }
            // Saving runs even when the validation above returned a message.
            if (save) {
                DeklSave(t["id"]);
                SqlSetCommand(" update pl_deklaracja set save=true where id=:id ", 0);
                SqlAddParameter("id", t["id"]);
                SqlOpenDml();
            }
        }
    }
}
