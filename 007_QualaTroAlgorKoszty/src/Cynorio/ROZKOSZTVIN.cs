/*
 * Runs a cost-settlement routine as numbered steps on a ReportBase. A00 rejects archived months,
 * sets aaa and the document date, then hands control to RunAlgor. A01 to A10 each start the same
 * way, with aaa, the branch o and a document symbol from K80 to K87 or K99, before calling the
 * posting helpers. A40 deletes documents carrying those same symbols, so its lists must stay in
 * step with the symbols set in the steps.
 */
namespace QualaTro.Algor.Koszty.Cynorio
{
    using QualaTro.Algor;
    using System;
    using System.Runtime.CompilerServices;
    using System.Dynamic;
    using System.Linq;
    
    /// <summary>
    /// A01 to A10 and A40 read aaa, which only A00 assigns, so they see whatever aaa holds if A00
    /// has not run first.
    /// </summary>
    public class ROZKOSZTVIN : ReportBase
    {
        /// <summary>
        /// Entry step: converts the period fields to integers and stops, with only a message, when
        /// the period is archived; otherwise it records the user month and date and starts
        /// RunAlgor.
        /// </summary>
        public void A00()
        {
            // The calendar pair (rokKal, mcKal) and the working pair (rok, mc) are kept
            // separately, and only the working pair is checked against the archive.
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // The message reads that costs cannot be settled in an archived month. Returning here
            // leaves aaa and d_dowodu unset and skips RunAlgor.
            TN = this.RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat");
                return;
            }
            // aaa is captured once here and passed to ZSINIT by every later step that uses it, and
            // to each deletion in A40.
            aaa = id_users_mc;
            d_ksi = Data();
            this.ZSINIT("d_dowodu", d_ksi);
            RunAlgor(ToInt(r));
        }

        /// <summary>
        /// The K80 step passes prefix 531 with target 999. A02 (K81) repeats the same shape for
        /// 533.
        /// </summary>
        public void A01()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K80");
            this.ZSINIT("opis", "Rozliczenie kosztów ");
            this.ZSNTABWSP("531", "999", "");
        }

        public void A02()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K81");
            this.ZSINIT("opis", "Rozliczenie kosztów ");
            this.ZSNTABWSP("533", "999", "");
        }

        public void A03()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K82");
            // The description is set again before each ZLECWSP call, so the 511 and 512 postings
            // under K82 carry different texts. A04 does the same for 521 and 522 under K83.
            this.ZSINIT("opis", "Rozliczenie kosztów 511 ");
            this.ZLECWSP("PIEL", "sw", "511", "", "", 1, "511", 2, "999");
            this.ZSINIT("opis", "Rozliczenie kosztów 512 ");
            this.ZLECWSP("ROZL", "sw", "512", "", "", 1, "512", 2, "999");
        }
        
        public void A04()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K83");
            this.ZSINIT("opis", "Rozliczenie kosztów 521");
            this.ZLECWSP("PIEL", "sw", "521", "", "", 1, "521", 2, "999");
            this.ZSINIT("opis", "Rozliczenie kosztów 522");
            this.ZLECWSP("ROZL", "sw", "522", "", "", 1, "522", 2, "999");
        }

        public void A05()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K84");
            this.ZSINIT("opis", "Rozliczenie kosztów 501");
            // Unlike A03 and A04, this uses ZLECWSP2 with the PRZERZUTY key, for 501 only.
            this.ZLECWSP2("PRZERZUTY", "sw", "501", "", "", 1, "501", 2, "999");
        }

        public void A06()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K85");
            this.ZSINIT("opis", "Rozliczenie pielęgnacji-prod. w toku");
            // One ZSN_RAT call passes three account groups (sw 501, hw 951, hw 950) along with the
            // 502/501 side targets.
            this.ZSN_RAT("sw", "501xxxxx", "", 1, "502xxxxx501", 2, "501xxxxx999", "hw", "951xxxxx", "", "hw", "950xxxxx", "");
        }
        
        public void A07()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K86");
            this.ZSINIT("opis", "Rozliczenie odchyleń");
            // The three calls form a chain: each call's target prefix is the next call's source
            // prefix (502 to 580, 580 to 620, then 620 together with 601 to 711). Reordering them
            // changes what each call is given.
            this.ZSP("sw", "502xxxxx", "", 1, "580xxxxx", 2, "502xxxxx999");
            this.ZSP("sw", "580xxxxx", "", 1, "620xxxxx", 2, "580xxxxx");
            this.ZSK("sw", "620xxxxx", "", "sr", "601xxxxx", "", 1, "711xxxxx2", 2, "620xxxxx");
        }

        public void A08()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K87");
            this.ZSINIT("opis", "Przeniesienie kosztów");
            // Each of 513, 523, 527 and 550 is paired with a 7xx account sharing its last two
            // digits, except 550, which maps to 725.
            this.ZSP("mw", "513", "", 1, "713", 2, "513999");
            this.ZSP("mw", "523", "", 1, "723", 2, "523999");
            this.ZSP("mw", "527", "", 1, "727", 2, "527999");
            this.ZSP("mw", "550", "", 1, "725", 2, "550999");
        }

        /// <summary>
        /// Year-end step under K99. The first group passes 4xx prefixes with side 1 to 490, the
        /// second passes sm 7xx prefixes with sides 2 and 1 to 860, and the third passes sw
        /// accounts to 860.
        /// </summary>
        public void A09()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K99");
            this.ZSINIT("opis", "Zamkniecie roku");
            this.ZSP("sw", "400", "", 1, "490", 2, "400");
            this.ZSP("sw", "401", "", 1, "490", 2, "401");
            this.ZSP("sw", "403", "", 1, "490", 2, "403");
            this.ZSP("sw", "411xx", "", 1, "490", 2, "411xx");
            this.ZSP("sw", "412xx", "", 1, "490", 2, "412xx");
            this.ZSP("sw", "419x", "", 1, "490", 2, "419x");
            this.ZSP("sw", "426x", "", 1, "490", 2, "426x");
            this.ZSP("sw", "427x", "", 1, "490", 2, "427x");
            this.ZSP("sw", "428xx", "", 1, "490", 2, "428xx");
            this.ZSP("sw", "429xx", "", 1, "490", 2, "429xx");
            this.ZSP("sw", "431x", "", 1, "490", 2, "431x");
            this.ZSP("sw", "441x", "", 1, "490", 2, "441x");
            this.ZSP("sw", "445", "", 1, "490", 2, "445");
            this.ZSP("sw", "449x", "", 1, "490", 2, "449x");
            this.ZSP("sw", "461x", "", 1, "490", 2, "461x");
            this.ZSP("sw", "462x", "", 1, "490", 2, "462x");
            this.ZSP("sw", "463", "", 1, "490", 2, "463");
            this.ZSP("sw", "464xx", "", 1, "490", 2, "464xx");
            this.ZSP("sw", "465", "", 1, "490", 2, "465");
            this.ZSP("sw", "466x", "", 1, "490", 2, "466x");
            this.ZSP("sw", "468x", "", 1, "490", 2, "468x");
            this.ZSP("sw", "469xx", "", 1, "490", 2, "469xx");

            this.ZSP("sm", "701xxxxxxx", "", 2, "860", 1, "701xxxxxxx");
            this.ZSP("sm", "702xxx", "", 2, "860", 1, "702xxx");
            this.ZSP("sm", "733xxxx", "", 2, "860", 1, "733xxxx");
            this.ZSP("sm", "732xxxx", "", 2, "860", 1, "732xxxx");
            this.ZSP("sm", "742xxxx", "", 2, "860", 1, "742xxxx");
            this.ZSP("sm", "753xx", "", 2, "860", 1, "753xx");
            this.ZSP("sm", "761xxx", "", 2, "860", 1, "761xxx");
            this.ZSP("sm", "763xx", "", 2, "860", 1, "763xx");
            this.ZSP("sm", "770x", "", 2, "860", 1, "770x");
            this.ZSP("sm", "781x", "", 2, "860", 1, "781x");

            this.ZSP("sw", "711xxxxxx", "", 1, "860", 2, "711xxxxxx");
            this.ZSP("sw", "713", "", 1, "860", 2, "713");
            this.ZSP("sw", "723", "", 1, "860", 2, "723");
            this.ZSP("sw", "725", "", 1, "860", 2, "725");
            this.ZSP("sw", "727", "", 1, "860", 2, "727");
            this.ZSP("sw", "737xx", "", 1, "860", 2, "737xx");
            this.ZSP("sw", "747xx", "", 1, "860", 2, "747xx");
            this.ZSP("sw", "757xx", "", 1, "860", 2, "757xx");
            this.ZSP("sw", "768xx", "", 1, "860", 2, "768xx");
            // This line passes its sides as 2 and 1, like the sm group above, although its mode is
            // sw.
            this.ZSP("sw", "771x", "", 2, "860", 1, "771x");
            this.ZSP("sw", "782x", "", 1, "860", 2, "782x");
            this.ZSP("sw", "871", "", 1, "860", 2, "871");
        }

        public void A10()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            this.ZSINIT("sdowo", "K99");
            // Shares symbol K99 with A09, so deleting K99 in A40 covers both steps.
            ZLECWSP_GEN("PRZERZUTY", "", "", "Z5", ".", "999", "Przerzuty");
        }

        /// <summary>
        /// Does not set aaa, the branch or a document symbol before its ZLECWSP_GEN calls, unlike
        /// A10.
        /// </summary>
        public void A12()
        {
            Show("A12");
            ZLECWSP_GEN("PIEL", "", "", "K501", ".", "999", "pielęgnacja");
            ZLECWSP_GEN("ROZL", "", "", "K502", ".", "999", "rozlew");
            ZLECWSP_GEN("Z51001", "K501", "51001", "K501", ".", "999", "Zlecenie 51001");
            ZLECWSP_GEN("Z51002", "K501", "51002", "K501", ".", "999", "Zlecenie 51002");
        }
    
        public void A40()
        {
            this.ZSINIT(aaa);
            this.ZSINIT("id_ks_oddzial", o);
            x = "";
            // The prompt says an empty entry deletes all cost document symbols. The literal
            // "Cancel" is treated as the dialog being dismissed.
            x = this.MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");

            if (!(x == "Cancel"))
            {
                if (this.IsEmpty(x))
                {
                    this.ZSDELSD(aaa, "K80");
                    this.ZSDELSD(aaa, "K81");
                    this.ZSDELSD(aaa, "K82");
                    this.ZSDELSD(aaa, "K83");
                    this.ZSDELSD(aaa, "K84");
                    this.ZSDELSD(aaa, "K85");
                    this.ZSDELSD(aaa, "K86");
                    this.ZSDELSD(aaa, "K87");
                    this.ZSDELSD(aaa, "K99");
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    this.ShowM(sm, "Komunikat", 0);
                }
                else 
                {
                    if (!this.IsEmpty(x) && x != "Cancel")
                    {
                        y = this.Trim(x);
                        // Both the list and the input are wrapped in commas, so only a whole
                        // symbol matches. For example, K8 becomes ",K8,", which does not occur, so
                        // it is refused.
                        g = this.Contains(",K80,K81,K82,K83,K84,K85,K86,K87,K99,", "," + y + ",");
                        if (g)
                        {
                            this.ZSDELSD(aaa, y);
                            sm = "Dowody sd= " + y + " zostały skasowane";
                            this.ShowM(sm, "Komunikat", 0);
                        }
                        else
                            this.ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
                    }
                }
            }
        }
        /// <summary>
        /// Empty override, so this class adds no setup of its own.
        /// </summary>
        public override void Init()
        {
        }
    }
}
