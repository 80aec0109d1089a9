/*
 * Handles one input record held in t1: it picks two sort-key values, war1 and war2, according to
 * nr_sort, optionally prints a detail line, and adds the record's amount (t1[6]) and quantity
 * (t1[7]) to running totals. With b_anal set, the record prints through layout p01. A computed
 * unit price follows when b_ceny is on, and an account-name line p10 follows whenever the account
 * in field 6 changes. The totals sit on four accumulators (sb, s, s4, f), each also split three
 * ways by the flag in t1[16], and they persist between calls as fields.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.SamochKoszty
{
    public partial class SAMKOSZTY : ReportBase
    {

        public void A01()                    //ST1.-------- Teoria ------
        {
            nazwa = t1[17];                  //         Pole 18
            konto_new = t1[5];               //         Pole  6
            kon = t1[3];                     //         Pole  4
            opis_sp = t1[20];                //         Pole 21

            // nr_sort 1 and any value other than 2 or 3 give the same key order, field 5 then
            // field 6; 2 swaps them and 3 pairs field 20 with field 5.
            if (nr_sort == 1)
            {
                war1 = t1[4];            //    Pole  5  
                war2 = t1[5];            //    Pole  6 
            }
            else if (nr_sort == 2)
            {
                war1 = t1[5];            //    Pole  6 
                war2 = t1[4];            //    Pole  5
            }
            else if (nr_sort == 3)
            {
                war1 = t1[19];           //    Pole 20 
                war2 = t1[4];            //    Pole  5
            }
            else
            {
                war1 = t1[4];            //    Pole  5
                war2 = t1[5];            //    Pole  6
            }

            if (b_anal)
            {
                c = ",";

                Kont = t1[3];
                // The price branch needs a nonzero quantity, which also keeps the division below
                // from dividing by zero; in this branch the description is cut to 20 characters
                // before printing.
                if (b_ceny && (t1[7] != 0m))
                {
                    opis = Substring(t1[8], 0, 20);
                    DruP("p01", war1, war2, t1[16], t1[6], t1[7], opis, t1[9], t1[10], t1[11], t1[12], 
					    t1[13], t1[14], Kont[0] + " " + Kont[4]);
                    // Example: amount 100.50 and quantity 40 give 100.50 / 40 = 2.5125, rounded to
                    // 2.51.
                    cena = 0d;
                    if (t1[7] != 0m)
				        cena = Round(t1[6] / t1[7], 2);
                    // The price goes out on its own layout p42, with every other column blank,
                    // after LineMove(-1, "p02").
                    LineMove(-1, "p02");
                    DruP("p42", "", "", "", "", "", cena, "", "", "", "", "", "", "");
                }
                else
                {
                    DruP("p01", war1, war2, t1[16], t1[6], t1[7], t1[8], t1[9], t1[10], t1[11], t1[12], 
				        t1[13], t1[14], Kont[0] + " " + Kont[4]);
                }

                if (druk_naz)                               // Nazwa  kont
                {
                    // konto_old is updated only here, so p10 prints once per run of records
                    // sharing an account, after that run's first detail line; the comparison
                    // happens only while b_anal and druk_naz are both set.
                    if (konto_old != konto_new)
                    {
                        konto_old = konto_new;
                        DruP("p10", "", nazwa, "", "", "", "", "", "", "", "", "", "", "", "");
                    }
                }
            }         // ----- b_anal
            //================ Sumy ============================
            kw_sb = kw_sb + t1[6];
            // Totals are added for every record whether or not it was printed, and the same amount
            // and quantity go into all four accumulators.
            kw_s = kw_s + t1[6];

            kw_s4 = kw_s4 + t1[6];      // Brutto
            kw_f = kw_f + (t1[6]);

            il_sb = il_sb + t1[7];      // Ilość paliwa
            il_s = il_s + t1[7];
            il_s4 = il_s4 + t1[7];
            il_f = il_f + t1[7];

           // Flags "M" and "U" feed their own totals; any other flag, including an empty one,
           // feeds the X totals, so each record lands in exactly one of the three groups.
           if (t1[16] == "M")
            {
                kw_sbM = kw_sbM + t1[6];
                kw_sM = kw_sM + t1[6];
                kw_s4M = kw_s4M + t1[6];
                kw_fM = kw_fM + t1[6];

                il_sbM = il_sbM + t1[7];
                il_sM = il_sM + t1[7];
                il_s4M = il_s4M + t1[7];
                il_fM = il_fM + t1[7];
            }
            else if (t1[16] == "U")
            {
                kw_sbU = kw_sbU + t1[6];
                kw_sU = kw_sU + t1[6];
                kw_s4U = kw_s4U + t1[6];
                kw_fU = kw_fU + t1[6];

                il_sbU = il_sbU + t1[7];
                il_sU = il_sU + t1[7];
                il_s4U = il_s4U + t1[7];
                il_fU = il_fU + t1[7];
            }
            else
            {
                kw_sbX = kw_sbX + t1[6];
                kw_sX = kw_sX + t1[6];
                kw_s4X = kw_s4X + t1[6];
                kw_fX = kw_fX + t1[6];

                il_sbX = il_sbX + t1[7];
                il_sX = il_sX + t1[7];
                il_s4X = il_s4X + t1[7];
                il_fX = il_fX + t1[7];
            }
        }
    }
}
