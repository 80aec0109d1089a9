/*
 * Prepares one report pass on raportShort: it sets the selekcja flag, calls RunAlgor with 90 and
 * Header with 91, then zeroes nine counters and passes nine fields through SqlZerujT. Finally it
 * computes n0 as 9 minus nn and makes at most one SqlSorti call, choosing the name, TOrder and
 * TKumul by the value of n0.
 */
namespace QualaTro.Report.B1.Budzetzad
{
    using QualaTro.Algor;
    
    
    /// <summary>
    /// BUDZETZADW1.
    /// </summary>
    public partial class BUDZETZADW1 : ReportBase
    {

        /// <summary>
        /// Task A00.
        /// </summary>
        public void A00()
        {
            // The flag is set before RunAlgor and Header are called, so it is already true while
            // those calls run.
            selekcja = true;
            
            RunAlgor(raportShort, 90);
            
            Header(raportShort, 91);
            // All nine counters are reset on every call of A00, so nothing carries over from an
            // earlier pass.
            lp_0 = 0;
            lp_1 = 0;
            lp_2 = 0;
            lp_3 = 0;
            lp_4 = 0;
            lp_5 = 0;
            lp_6 = 0;
            lp_7 = 0;
            lp_8 = 0;
            // Each field is assigned whatever SqlZerujT returns for it, rather than being left to
            // change inside the call.
            t0 = this.SqlZerujT(t0);
            t1 = this.SqlZerujT(t1);
            t2 = this.SqlZerujT(t2);
            t3 = this.SqlZerujT(t3);
            t4 = this.SqlZerujT(t4);
            t5 = this.SqlZerujT(t5);
            t6 = this.SqlZerujT(t6);
            t7 = this.SqlZerujT(t7);
            t8 = this.SqlZerujT(t8);
            // For example, nn of 1 gives n0 of 8 and runs the "t1" branch, and nn of 7 gives 2 and
            // runs the "t7" branch; each n0 from 8 down to 2 picks one name, and its TOrder value
            // rises by two per step, from 12 to 24.
            n0 = (9 - nn);
            if ((8 == ((int)(n0))))
            {
                // Tabl builds both arguments; the name, TOrder, TKumul and n0 then go together to
                // SqlSorti.
                TOrder = (this.Tabl(12));
                TKumul = (this.Tabl(0));
                this.SqlSorti("t1", TOrder, TKumul, n0);
            }
            else
            {
                if ((7 == ((int)(n0))))
                {
                    TOrder = (this.Tabl(14));
                    // From 8 down to 3, each step down in n0 puts one more value in front of the
                    // TKumul list: 0, then 2, 0, then 4, 2, 0.
                    TKumul = (this.Tabl(2, 0));
                    this.SqlSorti("t2", TOrder, TKumul, n0);
                }
                else
                {
                    if ((6 == ((int)(n0))))
                    {
                        TOrder = (this.Tabl(16));
                        TKumul = (this.Tabl(4, 2, 0));
                        this.SqlSorti("t3", TOrder, TKumul, n0);
                    }
                    else
                    {
                        if ((5 == ((int)(n0))))
                        {
                            TOrder = (this.Tabl(18));
                            TKumul = (this.Tabl(6, 4, 2, 0));
                            this.SqlSorti("t4", TOrder, TKumul, n0);
                        }
                        else
                        {
                            if ((4 == ((int)(n0))))
                            {
                                TOrder = (this.Tabl(20));
                                TKumul = (this.Tabl(9, 6, 4, 2, 0));
                                this.SqlSorti("t5", TOrder, TKumul, n0);
                            }
                            else
                            {
                                if ((3 == ((int)(n0))))
                                {
                                    TOrder = (this.Tabl(22));
                                    TKumul = (this.Tabl(12, 9, 6, 4, 2, 0));
                                    this.SqlSorti("t6", TOrder, TKumul, n0);
                                }
                                else
                                {
                                    if ((2 == ((int)(n0))))
                                    {
                                        TOrder = (this.Tabl(24));
                                        // At n0 of 2 TKumul holds seven values, the most of any
                                        // branch.
                                        TKumul = (this.Tabl(10, 8, 6, 4, 3, 2, 0));
                                        this.SqlSorti("t7", TOrder, TKumul, n0);
                                    }
                                    else
                                    {
                                        // When n0 is 1 (nn of 8), no sort call is made and no
                                        // field changes.
                                        if ((1 == ((int)(n0))))
                                        {
                                        }
                                        else
                                        {
                                            // Any other n0, such as 9 from nn of 0 or 0 from nn of
                                            // 9, only sets x to 1 and makes no sort call.
                                            x = 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
