/*
 * A01 handles one record held in the t1 array. If kont_kosz is set, it first loads and sorts
 * st_koszt rows. It then adjusts the amounts in t1 according to the bo and umrok flags and picks a
 * description from the kumulacja code. Finally it appends rows to several DTV sets. The
 * description is chosen before druk_kods overwrites t1[20], t1[21] and t1[28], so that order
 * decides which values opis gets.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class ZESTAWIENIEST : ReportBase
    {
        public void A01()
        {
            if (kont_kosz)
            {
                // Rows are filtered by the id in t1[33] and by roki and mies, opened as query 10,
                // then sorted into t10 using freshly created TOrder and TKumul arrays.
                SqlSetCommand(" SELECT konto, procent, mc_kal FROM st_koszt WHERE id_st_stewi=:_id AND rok_kal=:_roki AND mc_kal=:_mies ");
                SqlAddParameter("_id", this.t1[33]);
                SqlAddParameterT<short>("_roki", roki);
                SqlAddParameterT<short>("_mies", mies);
                SqlOpenQuery(10);
                TOrder = Tabl(0);
                TKumul = Tabl(0);
                SqlSorti(10, "t10", TOrder, TKumul, 20);
            }
            // An empty bo counts as false.
            this.bo = IsEmpty(this.bo) ? false : this.bo;
            if (this.bo)
            {
                // For example, t1[25]=1000 and t1[26]=300 give t1[7]=700, while t1[6] is zeroed.
                this.t1[4] = this.t1[25];
                this.t1[5] = this.t1[26];
                this.t1[6] = 0;
                this.t1[7] = this.t1[25] - this.t1[26];
            }
            if (this.umrok)
            {
                // This runs after the bo block, so umrok replaces the zero put into t1[6] there.
                this.t1[6] = this.t1[27];
                this.t1[45] = this.t1[46];
            }

            // wyliczenia i opisy
            if (this.kumulacja == "D")
            {
                this.opis = this.t1[28];
            }
            else if (this.kumulacja == "M")
            {
                this.opis = this.t1[21];
            }
            else if (this.kumulacja == "O")
            {
                this.opis = this.t1[20];
            }
            else if (this.kumulacja == "K")
            {
                // The K case joins two fields with a hyphen.
                this.opis = this.t1[14] + "-" + this.t1[29];
            }
            else if (this.kumulacja == "R")
            {
                this.opis = this.t1[30];
            }
            else
            {
                // Any code other than D, M, O, K or R falls back to t1[3].
                this.opis = this.t1[3];
            }

            if (this.druk_kods)
            {
                // Because opis was set above, it keeps the earlier values, while the ST row below
                // gets these replacements.
                this.t1[20] = this.t1[37];
                this.t1[21] = this.t1[36];
                this.t1[28] = this.t1[35];
            }

            DTVAdd("ST", this.t1[8], ToString(this.lp), this.t1[10], this.t1[14], this.t1[17], ToString(this.t1[19]),
                this.t1[31], this.t1[38], this.t1[4], this.t1[5], this.t1[6], this.t1[45], this.t1[7],
                this.t1[20], this.t1[21], this.t1[28], this.t1[34], this.t1[39], this.t1[40], this.t1[41],
                this.t1[42], this.t1[43], this.t1[44]
                );

            this.charak = this.t1[32];
            this.length_nazwa_long = Length(this.t1[10]);

            DTVAdd("ST2", "RAZEM", this.t1[4], this.t1[5], this.t1[6], this.t1[45], this.t1[7], this.opis);
            DTVAdd("ST3", "RAZEM", this.t1[4], this.t1[5], this.t1[6], this.t1[45], this.t1[7]);
            DTVAdd("OGOLEM", this.opis, this.opis, this.t1[4], this.t1[5], this.t1[6], this.t1[45], this.t1[7], 0);

            // The early return keeps each record out of the STN pair when it goes to STK.
            if (this.t1[16])
            {
                DTVAdd("STK", "RAZEM", this.t1[4], this.t1[5], this.t1[6], this.t1[45], this.t1[7]);
                DTVAdd("STK2", "RAZEM", this.t1[4], this.t1[5], this.t1[6], this.t1[45], this.t1[7]);
                return;
            }

            DTVAdd("STN", "RAZEM", this.t1[4], this.t1[5], this.t1[6], this.t1[45], this.t1[7]);
            DTVAdd("STN2", "RAZEM", this.t1[4], this.t1[5], this.t1[6], this.t1[45], this.t1[7]);
        }
    }
}
