/*
 * Computes a factor zz1 from a 71900 amount and a combined 701/7901/5010 amount for the year and
 * month. It then reads every 5010 account grouped to 10 characters and rebuilds the same
 * combination from each account's suffix. Each result is scaled by zz1 and passed to ZSS against
 * 71900.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.Koszty.Kosztychm
{
    /// <summary>
    /// Rozliczenie kosztów
    /// </summary>
    public partial class ROZKOSZTCHM : ReportBase
    {
        public void A51() // roz kosztow
        {
            ZSINIT("sdowo", "K51");
            ZSINIT("opis", "koszty 71900");

            x0 = ZSO("mw", "71900", "..");
            x1 = ZSO("mm", "701.0......", "..");
            x2 = ZSO("mm", "7901.0......", "..");
            x3 = ZSO("mw", "5010......", "06");
            x4 = x1 - x2 + x3;
            // zz1 is computed once and reused for every row below, so x0 and x4 must be set before
            // the loop.
            zz1 = ZSWSP(x0, x4);

            // Accounts are matched by regex prefix :kon and cut to :dlk characters, so
            // sub-accounts sharing the first 10 characters are summed into one row.
            sel_mw = @" select substring(z.konto,1,:dlk) as konto, sum(m.wn) as mw
                        from ks_zsz z
                        left join ks_zsz_m m on m.id_ks_zsz=z.id
                        where (z.rok,m.mc)=(:rok,:mc) and z.konto~('^'||:kon)
                        group by substring(z.konto,1,:dlk)
                      ";
            SqlSetCommand(sel_mw);
            SqlAddParameter<Int16>("rok", rok);
            SqlAddParameter<Int16>("mc", mc);
            SqlAddParameter<string>("kon", "5010");
            SqlAddParameter<int>("dlk", 10);

            SqlOpenQuery(0, null);
            dynamic ret;
            while (SqlRead(out ret))
            {
                // Six characters are taken from offset 4 of the 10-character account, and this
                // suffix is used to build the 701.0, 7901.0 and 5010 codes.
                c0 = Substring(ret[0], 4, 6);
                x1 = ZSO("mm", "701.0" + c0, "..");
                x2 = ZSO("mm", "7901.0" + c0, "..");
                x3 = ZSO("mw", "5010" + c0, "06");
                x4 = x1 - x2 + x3;
                // Same formula as x4 above, but for this one account, scaled by the shared factor.
                x6 = x4 * zz1;
                ZSS(1, "5010" + c0 + "07", 2, "71900", x6);

            }

        }

    }
}
