/*
 * Runs a fixed sequence of seven account groups and then 25 numbered projects, passing all values
 * through shared fields because none of the calls take arguments. For each item it fills x1 to x3
 * from ZSO and sets grupa and konto. It then calls A44 and computes a ratio with ZSWSP. That ratio
 * is capped at 1 into z1 and zz1, and the item finishes with A45 for groups or A46 for projects.
 * The order of assignments before each call therefore matters.
 */
using System.Linq;

namespace QualaTro.Algor.Koszty.Kosztyzws
{
    public partial class ROZKOSZTZWS : ReportBase
    {
        public void A13()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "98");
            ZSINIT("opis", "w toku 501");
            // s1 selects wzkon1 and wspol from ks_tabwsp for the period and group :gr, keeping
            // rows whose wzkon1 starts with :konto, ordered by wzkon1; it is only assigned in this
            // method.
            s1 = " select wzkon1,wspol from ks_tabwsp  where (rok_kal,mc_kal)=(:_rok,:_mc) and grupa=:gr and wzkon1~('^'||:konto) order by wzkon1 ";
            x1 = ZSO("nw", "5011......"); x2 = ZSO("nw", "5011....", "30"); x3 = ZSO("nm", "7011......");
            grupa = "01";
            konto = "7111......4";
            // grupa and konto are assigned just before A44, and x4 is read only after A44 returns.
            A44();
            y1 = ZSWSP(x1 - x2, x3 + x4); y2 = 1;
            cc3 = "5011";
            // The ratio is capped at 1, so y1 = 1.3 gives 1 and y1 = 0.4 stays 0.4.
            zz1 = z1 = (y1 < y2 ? y1 : y2); A45();
            // Unlike the other groups, x1 and x3 for 5012 pass an extra ".." argument to ZSO.
            x1 = ZSO("nw", "5012......", ".."); x2 = ZSO("nw", "5012....", "30"); x3 = ZSO("nm", "7012......", "..");
            grupa = "02";
            konto = "7112......4";
            A44();
            y1 = ZSWSP(x1 - x2, x3 + x4); y2 = 1;
            cc3 = "5012";
            zz1 = z1 = (y1 < y2 ? y1 : y2); A45();
            x1 = ZSO("nw", "5013......"); x2 = ZSO("nw", "5013....", "30"); x3 = ZSO("nm", "7013......");
            grupa = "03";
            konto = "7113......4";
            A44();
            y1 = ZSWSP(x1 - x2, x3 + x4); y2 = 1;
            cc3 = "5013";
            zz1 = z1 = (y1 < y2 ? y1 : y2); A45();
            x1 = ZSO("nw", "5018......"); x2 = ZSO("nw", "5018....", "30"); x3 = ZSO("nm", "7018......");
            grupa = "08";
            konto = "7118......4";
            A44();
            y1 = ZSWSP(x1 - x2, x3 + x4); y2 = 1;
            cc3 = "5018";
            zz1 = z1 = (y1 < y2 ? y1 : y2); A45();
            x1 = ZSO("nw", "5015......"); x2 = ZSO("nw", "5015....", "30"); x3 = ZSO("nm", "7015......");
            grupa = "05";
            konto = "7115......4";
            A44();
            y1 = ZSWSP(x1 - x2, x3 + x4); y2 = 1;
            cc3 = "5015";
            zz1 = z1 = (y1 < y2 ? y1 : y2); A45();
            x1 = ZSO("nw", "5016......"); x2 = ZSO("nw", "5016....", "30"); x3 = ZSO("nm", "7016......");
            grupa = "06";
            konto = "7116......4";
            A44();
            y1 = ZSWSP(x1 - x2, x3 + x4); y2 = 1;
            cc3 = "5016";
            zz1 = z1 = (y1 < y2 ? y1 : y2); A45();
            x1 = ZSO("nw", "5017......"); x2 = ZSO("nw", "5017....", "30"); x3 = ZSO("nm", "7017......");
            grupa = "07";
            konto = "7117......4";
            A44();
            y1 = ZSWSP(x1 - x2, x3 + x4); y2 = 1;
            cc3 = "5017";
            // Same cap at 1 as the other groups, written as two statements.
            z1 = y1 < y2 ? y1 : y2;
            zz1 = z1; A45();
            ZSINIT("opis", "w toku 536");
            // Projects 1 to 25 all use group "30" and account prefixes 5361, 7091 and 7191.
            for (int i = 1; i <= 25; i++)
            {
                // The project number is padded to two digits, so i = 7 gives "07" and konto
                // becomes "7191074".
                proj = PadLeft<int>(i, 2, "0");
                x1 = ZSO("nw", "5361" + proj);
                x3 = ZSO("sm", "7091" + proj);
                grupa = "30";
                konto = "7191" + proj + "4";
                A44();
                // Here x1 is used alone, with no x2 subtracted.
                y1 = ZSWSP(x1, x3 + x4); y2 = 1;
                cc3 = "5361" + proj;
                // Project results go to A46 rather than A45.
                zz1 = z1 = (y1 < y2 ? y1 : y2); A46();
            }
        }
    }
}
