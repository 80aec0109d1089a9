/*
 * Defines two actions of a partial report class, each starting with ZSINIT(aaa), setting branch o,
 * a document code and a description, then issuing a fixed series of calls to inherited helpers.
 * A11 runs the same five-step sequence for seven account prefixes, working through the shared
 * members ll, lm and wsp. A12 makes six ZSP calls with differing patterns and briefly changes pz
 * and cpz around the last call.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor.Koszty;

namespace QualaTro.Algor.Koszty.Kosztyzws
{
    public partial class ROZKOSZTZWS : QualaTro.Algor.ReportBase
    {
    /// <summary>
    /// Sets pz to 9 once, then handles the prefixes 5211, 5212, 5213, 5218, 5215, 5216 and 5217 in
    /// that order. For each one it reads ll from ZSO("sw") before cpz becomes "3.", reads lm for
    /// the matching 501 prefix, stores ZSWSP(ll, lm) in wsp and calls ZSN, then sets cpz back to
    /// "--". Each ll read therefore runs before cpz changes, and pz is still 9 when the method
    /// returns.
    /// </summary>
    public void A11()
    {
    /*~1~*/ZSINIT(aaa);
    /*~2~*/ZSINIT("id_ks_oddzial", o);// # (3) код оддзиалу
    /*~3~*/ZSINIT("sdowo", "96");
    /*~4~*/ZSINIT("opis", "koszty ogolne");
    /*~6~*/ll = ZSO("sw", "5211", "");
    /*~8~*/ZSINIT("pz", 9);
    /*~9~*/ZSINIT("cpz", "3.");
    /*~11~*/lm = ZSO("mw", "5011......", "30|40|50");
    /*~12~*/wsp = ZSWSP(ll, lm);
    /*~13~*/ZSN("mw", "5011xxxxxx", "30|40|50", 1, "5011xxxxxx70", 2, "521199", true, true);
    /*~14~*/ZSINIT("cpz", "--");
    /*~16~*/ll = ZSO("sw", "5212", "");
    /*~18~*/ZSINIT("cpz", "3.");
    /*~20~*/lm = ZSO("mw", "5012......", "30|40|50");
    /*~21~*/wsp = ZSWSP(ll, lm);
    /*~22~*/ZSN("mw", "5012xxxxxx", "30|40|50", 1, "5012xxxxxx70", 2, "521299", true, true);
    /*~23~*/ZSINIT("cpz", "--");
    /*~25~*/ll = ZSO("sw", "5213", "");
    /*~27~*/ZSINIT("cpz", "3.");
    /*~29~*/lm = ZSO("mw", "5013......", "30|40|50");
    /*~30~*/wsp = ZSWSP(ll, lm);
    /*~31~*/ZSN("mw", "5013xxxxxx", "30|40|50", 1, "5013xxxxxx70", 2, "521399", true, true);
    /*~32~*/ZSINIT("cpz", "--");
    /*~34~*/ll = ZSO("sw", "5218", "");
    /*~36~*/ZSINIT("cpz", "3.");
    /*~38~*/lm = ZSO("mw", "5018......", "30|40|50");
    /*~39~*/wsp = ZSWSP(ll, lm);
    /*~40~*/ZSN("mw", "5018xxxxxx", "30|40|50", 1, "5018xxxxxx70", 2, "521899", true, true);
    /*~41~*/ZSINIT("cpz", "--");
    /*~43~*/ll = ZSO("sw", "5215", "");
    /*~45~*/ZSINIT("cpz", "3.");
    /*~47~*/lm = ZSO("mw", "5015......", "30|40|50");
    /*~48~*/wsp = ZSWSP(ll, lm);
    /*~49~*/ZSN("mw", "5015xxxxxx", "30|40|50", 1, "5015xxxxxx70", 2, "521599", true, true);
    /*~50~*/ZSINIT("cpz", "--");
    /*~52~*/ll = ZSO("sw", "5216", "");
    /*~54~*/ZSINIT("cpz", "3.");
    /*~56~*/lm = ZSO("mw", "5016......", "30|40|50");
    /*~57~*/wsp = ZSWSP(ll, lm);
    /*~58~*/ZSN("mw", "5016xxxxxx", "30|40|50", 1, "5016xxxxxx70", 2, "521699", true, true);
    /*~59~*/ZSINIT("cpz", "--");
    /*~61~*/ll = ZSO("sw", "5217", "");
    /*~63~*/ZSINIT("cpz", "3.");
    /*~65~*/lm = ZSO("mw", "5017......", "30|40|50");
    /*~66~*/wsp = ZSWSP(ll, lm);
    /*~67~*/ZSN("mw", "5017xxxxxx", "30|40|50", 1, "5017xxxxxx70", 2, "521799", true, true);
    /*~68~*/ZSINIT("cpz", "--");
}//End Of Action A11

    /// <summary>
    /// Uses document code 97 and makes six ZSP calls. Each call pairs a source pattern with one
    /// pattern ending in 1 and one ending in 99. Only the last call runs with pz 7 and cpz "5.".
    /// Afterwards pz is reset to 0, but cpz stays at "5.".
    /// </summary>
    public void A12()
    {
    /*~1~*/ZSINIT(aaa);
    /*~2~*/ZSINIT("id_ks_oddzial", o); /*~3~*/// # (3) код оддзиалу
    /*~3~*/ZSINIT("sdowo", "97");
    /*~4~*/ZSINIT("opis", "przen.kosztow");
    /*~5~*/ZSP("sw", "501xxxxxxx", "", 1, "711xxxxxxx1", 2, "501xxxxxxx99");
    /*~8~*/ZSP("sw", "531xxxx", "", 1, "716xxxx1", 2, "531xxxx99");
    /*~11~*/ZSP("sw", "534x", "", 1, "714x1", 2, "534x99");
    /*~14~*/ZSP("sw", "532xxxxxxx", "", 1, "712xxxxxxx1", 2, "532xxxxxxx99");
    /*~17~*/ZSP("sw", "539x", "", 1, "713x1", 2, "539x99");
    /*~20~*/ZSINIT("pz", 7);
    /*~21~*/ZSINIT("cpz", "5.");
    /*~22~*/ZSP("sw", "536xxx", "", 1, "719xxx1", 2, "536xxx99");
    /*~25~*/ZSINIT("pz", 0);
}//End Of Action A12
}
}
