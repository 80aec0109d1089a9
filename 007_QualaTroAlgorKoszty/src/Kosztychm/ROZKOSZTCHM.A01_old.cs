/*
 * Runs one fixed sequence of calls between ProgressStart and ProgressStop. It handles six groups
 * keyed by the "sw" codes 5230, 5231, 5232, 5235, 5237 and 5238, then makes a single ZSP call for
 * the "hw" code 5236. Each group reads one "sw" value into ll and sums several "mw" values into
 * lm. It hands both to ZSWSP and then makes one ZSN call per "mw" source. The fields ll, lm and x1
 * to x7 are shared and overwritten group by group, so each ZSWSP sees only the values set just
 * before it.
 */
namespace QualaTro.Algor.Koszty.Kosztychm
{
    using System.Data.OleDb;
    using System.Windows.Forms;

    partial class ROZKOSZTCHM
    {
        public void A01_old()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "K80");
            ZSINIT("opis", "Koszty zakupu 523");

            ll = ZSO("sw", "5230", "..");
            x1 = ZSO("mw", "5010......", "01");
            x2 = ZSO("mw", "53510.", "01");
            // lm must include every x assigned in this group; adding a ZSO source means adding it
            // here and adding a matching ZSN call below.
            lm = x1 + x2;
            ZSWSP(ll, lm);
            // Each ZSN pattern is the group's ZSO pattern with every "." written as "x", and the
            // extended pattern adds a two-digit suffix. The last code is the "sw" code plus 88, so
            // 5230 gives 523088. Only the first ZSN of a group passes true,false and only the last
            // passes false,true.
            ZSN("mw", "5010xxxxxx", "01", 1D, "5010xxxxxx02", 2D, "523088", true, false); 
            ZSN("mw", "53510x", "01", 1D, "53510x52", 2D, "523088", false, true);                                                                                       

            ll = ZSO("sw", "5231", "..");
            x1 = ZSO("mw", "5011......", "01");
            x2 = ZSO("mw", "53511.", "01");
            x3 = ZSO("mw", "53521.", "01");
            lm = x1 + x2 + x3;
            ZSWSP(ll, lm);
            ZSN("mw", "5011xxxxxx", "01", 1D, "5011xxxxxx02", 2D, "523188", true, false);
            ZSN("mw", "53511x", "01", 1D, "53511x52", 2D, "523188", false, false);
            ZSN("mw", "53521x", "01", 1D, "53521x09", 2D, "523188", false, true);            

            ll = ZSO("sw", "5232", "..");
            x1 = ZSO("mw", "5012......", "01");
            x2 = ZSO("mw", "535122", "01");
            // x3 still holds the 5231 group's value here, so it must stay out of this sum.
            lm = x1 + x2;
            ZSWSP(ll, lm);
            ZSN("mw", "5012xxxxxx", "01", 1D, "5012xxxxxx02", 2D, "523288", true, false);
            ZSN("mw", "535122", "01", 1D, "53512252", 2D, "523288", false, true);  

            ll = ZSO("sw", "5235", "..");
            x1 = ZSO("mw", "5015......", "01");
            x2 = ZSO("mw", "537", "01");
            x3 = ZSO("mw", "538", "01");
            x4 = ZSO("mw", "53515.", "01");
            x5 = ZSO("mw", "53525.", "01");
            x6 = ZSO("mw", "505.", "01");
            lm = x1 + x2 + x3 + x4 + x5 + x6;
            ZSWSP(ll, lm);
            ZSN("mw", "5015xxxxxx", "01", 1D, "5015xxxxxx02", 2D, "523588", true, false);
            ZSN("mw", "537", "01", 1D, "53752", 2D, "523588", false, false);
            ZSN("mw", "538", "01", 1D, "53852", 2D, "523588", false, false);
            ZSN("mw", "53515x", "01", 1D, "53515x52", 2D, "523588", false, false);
            ZSN("mw", "53525x", "01", 1D, "53525x09", 2D, "523588", false, false);
            ZSN("mw", "505x", "01", 1D, "505x02", 2D, "523588", false, true);

            ll = ZSO("sw", "5237", "..");
            x1 = ZSO("mw", "531", "01");
            x2 = ZSO("mw", "532", "01");
            // The sources 502, 503.. and 504 use "03" instead of "01", and their ZSN calls repeat
            // that "03".
            x3 = ZSO("mw", "502", "03");
            x4 = ZSO("mw", "503..", "03");
            x5 = ZSO("mw", "504", "03");
            x6 = ZSO("mw", "535126", "01");
            x7 = ZSO("mw", "53520.", "01");
            lm = x1 + x2 + x3 + x4 + x5 + x6 + x7;
            ZSWSP(ll, lm);
            ZSN("mw", "531", "01", 1D, "53152", 2D, "523788", true, false);
            ZSN("mw", "532", "01", 1D, "53252", 2D, "523788", false, false);
            ZSN("mw", "502", "03", 1D, "50209", 2D, "523788", false, false);
            ZSN("mw", "503xx", "03", 1D, "503xx13", 2D, "523788", false, false);
            ZSN("mw", "504", "03", 1D, "50409", 2D, "523788", false, false);
            ZSN("mw", "535126", "01", 1D, "53512652", 2D, "523788", false, false);
            ZSN("mw", "53520x", "01", 1D, "53520x09", 2D, "523788", false, true);


            ll = ZSO("sw", "5238", "..");
            x1 = ZSO("mw", "527", "01");
            x2 = ZSO("mw", "541.", "01");
            x3 = ZSO("mw", "542.", "01");
            x4 = ZSO("mw", "528", "01");
            x5 = ZSO("mw", "544", "01");
            lm = x1 + x2 + x3 + x4 + x5;
            ZSWSP(ll, lm);
            ZSN("mw", "527", "01", 1D, "52702", 2D, "523888", true, false);
            ZSN("mw", "541x", "01", 1D, "541x02", 2D, "523888", false, false);
            ZSN("mw", "542x", "01", 1D, "542x02", 2D, "523888", false, false);
            ZSN("mw", "528", "01", 1D, "52802", 2D, "523888", false, false);
            ZSN("mw", "544", "01", 1D, "54402", 2D, "523888", false, true);

            // The "hw" code 5236 is handled by a single ZSP call, with no ZSO or ZSWSP step before
            // it.
            ZSP("hw", "5236", "..", 1D, "55504", 2D, "523688");

            ProgressStop();
        }       

      
    }
}
