/*
 * Runs fixed sequences of calls over account-number patterns, one sequence per A method. Each
 * method first rebuilds its context with ZSINIT from aaa and o, then sets a "sdowo" symbol and an
 * "opis" text, and issues ZSP, ZSPRT, ZSO, ZSWSP, ZSN, ZSK or ZSNTABWSP calls in a set order. The
 * intermediate results p1, p2, p3, p4, p11 and lm2 are shared members written by the methods that
 * use them, and aaa is the value A00 assigns before calling RunAlgor. A01, A05 and A07 use symbol
 * K93, A02, A06 and A08 use K94, A10 uses K91 and A30 uses KOS, while A40 deletes by symbol.
 */
namespace QualaTro.Algor.Koszty.Kosztymep
{
    public partial class ROZKOSZTMEP
    {
        public void A01()
        {
            // Every call goes through this dynamic alias of this, so member names and argument
            // counts for ZSINIT, ZSO, ZSN and the rest are bound only at run time; a misspelling
            // compiles and fails with a RuntimeBinderException when that line executes.
            dynamic ROZKOSZTMEP = this;
            {
                // Every method here opens with ZSINIT(aaa) and the "id_ks_oddzial" setting; all
                // but A40 then set "sdowo" and "opis" before their first pattern call.
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "K93");
                ROZKOSZTMEP.ZSINIT("opis", "Koszty ogólne");
                // p1 is the "hw" read of 521 with a pipe-separated list as third argument, while
                // the three "mw" reads below all pass the single value "40"; their sum goes to
                // ZSWSP together with p1.
                p1 = ROZKOSZTMEP.ZSO("hw", "521", "10|20|21|40|50|51|52|60|61|70|80");
                p2 = ROZKOSZTMEP.ZSO("mw", "501...", "40");
                p3 = ROZKOSZTMEP.ZSO("mw", "502...", "40");
                p4 = ROZKOSZTMEP.ZSO("mw", "504...", "40");
                // The + operates on dynamic values, so whether this is numeric addition or an
                // operator of the returned type depends on what ZSO returns at run time.
                p11 = p2 + p3 + p4;
                ROZKOSZTMEP.ZSWSP(p1, p11);
                // The two trailing flags follow the position in the group: true,false on the first
                // call, false,false in the middle, false,true on the last; the lone ZSN calls in
                // A02, A06, A08 and A30 pass true,true.
                ROZKOSZTMEP.ZSN("mw", "501xxx", "40", 1, "501xxx81", 2, "52190", true, false);
                ROZKOSZTMEP.ZSN("mw", "502xxx", "40", 1, "502xxx81", 2, "52190", false, false);
                ROZKOSZTMEP.ZSN("mw", "504xxx", "40", 1, "504xxx81", 2, "52190", false, true);
            }
        }
        /// <summary>
        /// Runs under symbol K94: ZSPRT lines for the 501 to 504 patterns, ZSP lines for the 550xx
        /// and 555 patterns, then a ZSWSP of the 550 read against the 701... read and one ZSN on
        /// 701xxx.
        /// </summary>
        public void A02()
        {
            dynamic ROZKOSZTMEP = this;
            {
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "K94");
                ROZKOSZTMEP.ZSINIT("opis", "Przeniesienia kosztów");
                // In each ZSPRT line the x placeholders of the source pattern carry into both
                // targets, e.g. 501xxx pairs 1 with 711xxx and 2 with 501xxx90, and 502x pairs
                // with 712x and 502x90.
                ROZKOSZTMEP.ZSPRT("sw", "501xxx", "", 1, "711xxx", 2, "501xxx90");
                ROZKOSZTMEP.ZSPRT("sw", "502x", "", 1, "712x", 2, "502x90");
                ROZKOSZTMEP.ZSPRT("sw", "503xxx", "", 1, "713xxx", 2, "503xxx90");
                ROZKOSZTMEP.ZSPRT("sw", "504xx", "", 1, "714xx", 2, "504xx90");
                ROZKOSZTMEP.ZSINIT("opis", "Przeniesienia kosztów");
                // Each 550xx line pairs 1 with 71010; the 555 line uses 71020 and 55590 instead.
                ROZKOSZTMEP.ZSP("hw", "55010", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55013", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55020", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55030", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55040", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55050", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55051", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55052", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55060", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55061", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55070", "", 1, "71010", 2, "55070");
                ROZKOSZTMEP.ZSP("hw", "55080", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "555", "", 1, "71020", 2, "55590");
                // p11 is just the "mm" read of 701..., so ZSWSP here gets a single right-hand
                // value rather than a sum.
                p1 = ROZKOSZTMEP.ZSO("mw", "550", "");
                p2 = ROZKOSZTMEP.ZSO("mm", "701...", "");
                p11 = p2;
                ROZKOSZTMEP.ZSWSP(p1, p11);
                ROZKOSZTMEP.ZSN("mm", "701xxx", "", 1, "901xxx", 2, "901xxx", true, true);
            }
        }
        /// <summary>
        /// A05 and A07 have identical bodies, so a change meant for both must be made twice; unlike
        /// A01 there is no ZSN step, and the 501... and 502. reads pass 10|40|60|92.
        /// </summary>
        public void A05()
        {
            dynamic ROZKOSZTMEP = this;
            {
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "K93");
                ROZKOSZTMEP.ZSINIT("opis", "Koszty ogólne");
                p1 = ROZKOSZTMEP.ZSO("hw", "521", "");
                p2 = ROZKOSZTMEP.ZSO("mw", "501...", "10|40|60|92");
                p3 = ROZKOSZTMEP.ZSO("mw", "502.", "10|40|60|92");
                p11 = p2 + p3;
                ROZKOSZTMEP.ZSWSP(p1, p11);
            }
        }
        /// <summary>
        /// Same sequence as A02 with fewer lines: only the 501xxx and 502x ZSPRT lines, and no
        /// 55020, 55051, 55052, 55060 or 55061 ZSP lines.
        /// </summary>
        public void A06()
        {
            dynamic ROZKOSZTMEP = this;
            {
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "K94");
                ROZKOSZTMEP.ZSINIT("opis", "Przeniesienia kosztów");
                ROZKOSZTMEP.ZSPRT("sw", "501xxx", "", 1, "711xxx", 2, "501xxx90");
                ROZKOSZTMEP.ZSPRT("sw", "502x", "", 1, "712x", 2, "502x90");
                ROZKOSZTMEP.ZSINIT("opis", "Przeniesienia kosztów");
                ROZKOSZTMEP.ZSP("hw", "55010", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55013", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55030", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55040", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55050", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55070", "", 1, "71010", 2, "55070");
                ROZKOSZTMEP.ZSP("hw", "55080", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "555", "", 1, "71020", 2, "55590");
                p1 = ROZKOSZTMEP.ZSO("mw", "550", "");
                p2 = ROZKOSZTMEP.ZSO("mm", "701...", "");
                p11 = p2;
                ROZKOSZTMEP.ZSWSP(p1, p11);
                ROZKOSZTMEP.ZSN("mm", "701xxx", "", 1, "901xxx", 2, "901xxx", true, true);
            }
        }
        /// <summary>
        /// Body matches A05 line for line.
        /// </summary>
        public void A07()
        {
            dynamic ROZKOSZTMEP = this;
            {
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "K93");
                ROZKOSZTMEP.ZSINIT("opis", "Koszty ogólne");
                p1 = ROZKOSZTMEP.ZSO("hw", "521", "");
                p2 = ROZKOSZTMEP.ZSO("mw", "501...", "10|40|60|92");
                p3 = ROZKOSZTMEP.ZSO("mw", "502.", "10|40|60|92");
                p11 = p2 + p3;
                ROZKOSZTMEP.ZSWSP(p1, p11);
            }
        }
        /// <summary>
        /// Differs from A06 in three places: there is no 55013 line, 55070 appears as 55070xx with
        /// second target 5507090, and p11 also adds the "sw" read of 501... as p3.
        /// </summary>
        public void A08()
        {
            dynamic ROZKOSZTMEP = this;
            {
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "K94");
                ROZKOSZTMEP.ZSINIT("opis", "Przeniesienia kosztów");
                ROZKOSZTMEP.ZSPRT("sw", "501xxx", "", 1, "711xxx", 2, "501xxx90");
                ROZKOSZTMEP.ZSPRT("sw", "502x", "", 1, "712x", 2, "502x90");
                ROZKOSZTMEP.ZSINIT("opis", "Przeniesienia kosztów");
                ROZKOSZTMEP.ZSP("hw", "55010", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55030", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55040", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55050", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "55070xx", "", 1, "71010", 2, "5507090");
                ROZKOSZTMEP.ZSP("hw", "55080", "", 1, "71010", 2, "55090");
                ROZKOSZTMEP.ZSP("hw", "555", "", 1, "71020", 2, "55590");
                p1 = ROZKOSZTMEP.ZSO("mw", "550", "");
                p2 = ROZKOSZTMEP.ZSO("mm", "701...", "");
                p3 = ROZKOSZTMEP.ZSO("sw", "501...", "");
                p11 = p2 + p3;
                ROZKOSZTMEP.ZSWSP(p1, p11);
                ROZKOSZTMEP.ZSN("mm", "701xxx", "", 1, "901xxx", 2, "901xxx", true, true);
            }
        }
        public void A10()
        {
            dynamic ROZKOSZTMEP = this;
            {
                // ProgressStop is reached only when every ZSP call in between returns normally; an
                // exception skips it.
                ROZKOSZTMEP.ProgressStart();
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "K91");
                ROZKOSZTMEP.ZSINIT("opis", "Zamkniecie roku");
                // Throughout A10, "sw" lines pair 1 with the target (860 or 490) and 2 with their
                // own pattern, while "sm" lines pair 1 with their own pattern and 2 with 860; the
                // 751xx and 761xx lines write the arguments in the other order but keep the same
                // pairing.
                ROZKOSZTMEP.ZSP("sw", "400xx", "", 2, "400xx", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "401xx", "", 2, "401xx", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "402xx", "", 2, "402xx", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "403xx", "", 2, "403xx", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "404xx", "", 2, "404xx", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "405xx", "", 2, "405xx", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "406xx", "", 2, "406xx", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "407xx", "", 2, "407xx", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "408xx", "", 2, "408xx", 1, "860");
                ROZKOSZTMEP.ZSP("sm", "701xxxxx", "", 1, "701xxxxx", 2, "860");
                ROZKOSZTMEP.ZSP("sm", "702xxx", "", 1, "702xxx", 2, "860");
                ROZKOSZTMEP.ZSP("sm", "703xxxxx", "", 1, "703xxxxx", 2, "860");
                ROZKOSZTMEP.ZSP("sm", "730xx", "", 1, "730xx", 2, "860");
                ROZKOSZTMEP.ZSP("sm", "740xx", "", 1, "740xx", 2, "860");
                ROZKOSZTMEP.ZSP("sm", "750xx", "", 1, "750xx", 2, "860");
                ROZKOSZTMEP.ZSP("sm", "760xx", "", 1, "760xx", 2, "860");
                ROZKOSZTMEP.ZSP("sm", "762xx", "", 1, "762xx", 2, "860");
                // These three lines name 490 as the 1 target and are placed ahead of the "sm" 490
                // line that pairs 490 with 860.
                ROZKOSZTMEP.ZSP("sw", "710xx", "", 2, "710xx", 1, "490");
                ROZKOSZTMEP.ZSP("sw", "711xxx", "", 2, "711xxx", 1, "490");
                ROZKOSZTMEP.ZSP("sw", "712x", "", 2, "712x", 1, "490");
                ROZKOSZTMEP.ZSP("sw", "731", "", 2, "731", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "741", "", 2, "741", 1, "860");
                ROZKOSZTMEP.ZSP("sw", "751xx", "", 1, "860", 2, "751xx");
                ROZKOSZTMEP.ZSP("sw", "761xx", "", 1, "860", 2, "761xx");
                ROZKOSZTMEP.ZSP("sm", "490", "", 1, "490", 2, "860");
                ROZKOSZTMEP.ZSP("sw", "870", "", 2, "870", 1, "860");
                ROZKOSZTMEP.ProgressStop();
            }
        }
        /// <summary>
        /// Asks for a document symbol and deletes through ZSDELSD under aaa: an empty answer
        /// deletes K91, K93 and K94 together, a non-empty one deletes only that symbol, and any
        /// other symbol is refused with a message.
        /// </summary>
        public void A40()
        {
            dynamic ROZKOSZTMEP = this;
            {
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                x = "";
                x = ROZKOSZTMEP.MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
                // The returned text "Cancel" is treated as cancellation and nothing is deleted;
                // typing Cancel as the symbol gives the same result.
                if (x != "Cancel")
                {
                    if (ROZKOSZTMEP.IsEmpty(x))
                    {
                        // These are the three symbols written by A10, A01/A05/A07 and A02/A06/A08;
                        // "KOS" from A30 is not among them, so this path cannot remove A30's
                        // entries.
                        ROZKOSZTMEP.ZSDELSD(aaa, "K91");
                        ROZKOSZTMEP.ZSDELSD(aaa, "K93");
                        ROZKOSZTMEP.ZSDELSD(aaa, "K94");
                        sm = "Wszystkie dowody kosztowe zostały skasowane";
                        ROZKOSZTMEP.ShowM(sm, "Komunikat", 0);
                    }
                    else if (!ROZKOSZTMEP.IsEmpty(x) && x != "Cancel")
                    {
                        // The trimmed value y, not x, is what gets checked, passed to ZSDELSD and
                        // shown in the message.
                        y = ROZKOSZTMEP.Trim(x);
                        // Exact match against the allowed symbols, so only the generated symbols
                        // are deletable.
                        g = y == "K93" || y == "K94" || y == "K91";
                        if (g)
                        {
                            ROZKOSZTMEP.ZSDELSD(aaa, y);
                            sm = "Dowody sd= " + y + " zostały skasowane";
                            ROZKOSZTMEP.ShowM(sm, "Komunikat", 0);
                        }
                        else
                        {
                            ROZKOSZTMEP.ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Five stages under symbol KOS, each reopened with ZSINIT(aaa) and the "id_ks_oddzial" and
        /// "sdowo" settings: a ZSK pass on 921xx against 901xxxxx, ZSP lines for 501, 502, 509 and
        /// 531, ZSWSP and ZSN on 555 against 701, ZSNTABWSP on 531, and ZSP lines pairing 4x and 7x
        /// patterns with 490 or 860.
        /// </summary>
        public void A30()
        {
            dynamic ROZKOSZTMEP = this;
            {
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "KOS");
                ROZKOSZTMEP.ZSINIT("opis", "Przeniesienie kosztów");
                // lm2 is only passed to Show; nothing later in the method reads it.
                lm2 = ROZKOSZTMEP.ZSO("mw", "902.....", "10");
                ROZKOSZTMEP.Show(lm2);
                // ZSK takes two pattern triples, "sw" 921xx with no filter and "mw" 901xxxxx with
                // 10|20, before the 1 and 2 targets.
                ROZKOSZTMEP.ZSK("sw", "921xx", "", "mw", "901xxxxx", "10|20", 1, "901xxxxx60", 2, "921xx99");
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "KOS");
                ROZKOSZTMEP.ZSINIT("opis", "Przeniesienie kosztów");
                // The fifth digit picks the 1 target: 50101N patterns go to 71101xxx and 50102N
                // patterns to 71102xxx; the 2 target is always the source pattern with 999
                // appended, e.g. 501013xxx pairs with 501013xxx999.
                ROZKOSZTMEP.ZSP("hw", "501011xxx", "", 1, "71101xxx", 2, "501011xxx999");
                ROZKOSZTMEP.ZSP("hw", "501012xxx", "", 1, "71101xxx", 2, "501012xxx999");
                ROZKOSZTMEP.ZSP("hw", "501013xxx", "", 1, "71101xxx", 2, "501013xxx999");
                ROZKOSZTMEP.ZSP("hw", "501014xxx", "", 1, "71101xxx", 2, "501014xxx999");
                ROZKOSZTMEP.ZSP("hw", "501015xxx", "", 1, "71101xxx", 2, "501015xxx999");
                ROZKOSZTMEP.ZSP("hw", "501016xxx", "", 1, "71101xxx", 2, "501016xxx999");
                ROZKOSZTMEP.ZSP("hw", "501017xxx", "", 1, "71101xxx", 2, "501017xxx999");
                ROZKOSZTMEP.ZSP("hw", "501018xxx", "", 1, "71101xxx", 2, "501018xxx999");
                ROZKOSZTMEP.ZSP("hw", "501019xxx", "", 1, "71101xxx", 2, "501019xxx999");
                ROZKOSZTMEP.ZSP("hw", "501021xxx", "", 1, "71102xxx", 2, "501021xxx999");
                ROZKOSZTMEP.ZSP("hw", "501022xxx", "", 1, "71102xxx", 2, "501022xxx999");
                ROZKOSZTMEP.ZSP("hw", "501023xxx", "", 1, "71102xxx", 2, "501023xxx999");
                ROZKOSZTMEP.ZSP("hw", "501024xxx", "", 1, "71102xxx", 2, "501024xxx999");
                ROZKOSZTMEP.ZSP("hw", "501025xxx", "", 1, "71102xxx", 2, "501025xxx999");
                ROZKOSZTMEP.ZSP("hw", "501026xxx", "", 1, "71102xxx", 2, "501026xxx999");
                ROZKOSZTMEP.ZSP("hw", "501027xxx", "", 1, "71102xxx", 2, "501027xxx999");
                ROZKOSZTMEP.ZSP("hw", "501028xxx", "", 1, "71102xxx", 2, "501028xxx999");
                ROZKOSZTMEP.ZSP("hw", "501029xxx", "", 1, "71102xxx", 2, "501029xxx999");
                // 502xxx pairs 1 with the fixed account 7810203, while 509xxxx and 531xxx carry
                // their placeholders into 719xxxx and 716xxx.
                ROZKOSZTMEP.ZSP("hw", "502xxx", "", 1, "7810203", 2, "502xxx999");
                ROZKOSZTMEP.ZSP("hw", "509xxxx", "", 1, "719xxxx", 2, "509xxxx999");
                ROZKOSZTMEP.ZSP("hw", "531xxx", "", 1, "716xxx", 2, "531xxx999");
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "KOS");
                ROZKOSZTMEP.ZSINIT("opis", "koszty zarz 555");
                p1 = ROZKOSZTMEP.ZSO("mw", "555", "");
                p11 = ROZKOSZTMEP.ZSO("mm", "701", "");
                // Show is called with the same p1 and p11 both before and after ZSWSP.
                ROZKOSZTMEP.Show(p1, p11);
                ROZKOSZTMEP.ZSWSP(p1, p11);
                ROZKOSZTMEP.Show(p1, p11);
                // The pattern 701xx.xxx mixes x and . placeholders, unlike the 701xxx form used in
                // A02, A06 and A08.
                ROZKOSZTMEP.ZSN("mm", "701xx.xxx", "", 1, "911xxxxx", 2, "911xxxxx", true, true);
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "KOS");
                // This stage sets no "opis" after ZSINIT(aaa), unlike the other four stages.
                ROZKOSZTMEP.ZSNTABWSP("531", "999", "999");
                ROZKOSZTMEP.ZSINIT(aaa);
                ROZKOSZTMEP.ZSINIT("id_ks_oddzial", o);
                ROZKOSZTMEP.ZSINIT("sdowo", "KOS");
                ROZKOSZTMEP.ZSINIT("opis", "Zamkniecie roku");
                // In this stage "mw" lines pair 1 with the 490 or 860 target and 2 with their own
                // pattern, while "mm" lines pair 1 with their own pattern and 2 with 860; the 875
                // line writes 2 first but keeps that pairing.
                ROZKOSZTMEP.ZSP("mw", "40xxx", "", 1, "490", 2, "40xxx");
                ROZKOSZTMEP.ZSP("mw", "41xxx", "", 1, "490", 2, "41xxx");
                ROZKOSZTMEP.ZSP("mw", "42xxx", "", 1, "490", 2, "42xxx");
                ROZKOSZTMEP.ZSP("mw", "43xxx", "", 1, "490", 2, "43xxx");
                ROZKOSZTMEP.ZSP("mw", "44xxx", "", 1, "490", 2, "44xxx");
                ROZKOSZTMEP.ZSP("mw", "45xxx", "", 1, "490", 2, "45xxx");
                ROZKOSZTMEP.ZSP("mw", "46xxx", "", 1, "490", 2, "46xxx");
                ROZKOSZTMEP.ZSP("mw", "47xxx", "", 1, "490", 2, "47xxx");
                ROZKOSZTMEP.ZSP("mw", "48xxx", "", 1, "490", 2, "48xxx");
                // The third argument is ".." on the 71, 725, 746, 870 and 875 lines and empty on
                // all the others.
                ROZKOSZTMEP.ZSP("mw", "71xxxxxxxxxxxxx", "..", 1, "860", 2, "71xxxxxxxxxxxxx");
                ROZKOSZTMEP.ZSP("mw", "725xxxxxxxxxxxx", "..", 1, "860", 2, "725xxxxxxxxxxxx");
                ROZKOSZTMEP.ZSP("mw", "735xxxxx", "", 1, "860", 2, "735xxxxx");
                ROZKOSZTMEP.ZSP("mw", "737x", "", 1, "860", 2, "737x");
                ROZKOSZTMEP.ZSP("mw", "746xxxxxxxxxxxx", "..", 1, "860", 2, "746xxxxxxxxxxxx");
                ROZKOSZTMEP.ZSP("mw", "751xx", "", 1, "860", 2, "751xx");
                ROZKOSZTMEP.ZSP("mw", "761xx", "", 1, "860", 2, "761xx");
                ROZKOSZTMEP.ZSP("mw", "870", "..", 1, "860", 2, "870");
                ROZKOSZTMEP.ZSP("mm", "70xxxxxxxxx", "", 1, "70xxxxxxxxx", 2, "860");
                ROZKOSZTMEP.ZSP("mm", "730xxxxxxxxxxxx", "", 1, "730xxxxxxxxxxxx", 2, "860");
                ROZKOSZTMEP.ZSP("mm", "733xxxxxxxxxxxx", "", 1, "733xxxxxxxxxxxx", 2, "860");
                ROZKOSZTMEP.ZSP("mm", "741xxxxxxxxxxxx", "", 1, "741xxxxxxxxxxxx", 2, "860");
                ROZKOSZTMEP.ZSP("mm", "752xxxxxxxxxxxx", "", 1, "752xxxxxxxxxxxx", 2, "860");
                ROZKOSZTMEP.ZSP("mm", "753xxxxxxxxxxxx", "", 1, "753xxxxxxxxxxxx", 2, "860");
                ROZKOSZTMEP.ZSP("mm", "760xx", "", 1, "760xx", 2, "860");
                ROZKOSZTMEP.ZSP("mm", "762xxxxxxxxxxxx", "", 1, "762xxxxxxxxxxxx", 2, "860");
                ROZKOSZTMEP.ZSP("mm", "875", "..", 2, "860", 1, "875");
            }
        }
    }
}
