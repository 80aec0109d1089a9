/*
 * Fills in stawka_zl from rodz_oplaty when the rate is still empty: a chain of letter tests picks
 * one fixed amount and A01 saves it.
 */
namespace QualaTro.Algor.F1.CvKsiegowosc
{
    public class OPL01_stawka_zl : AlgorBase
    {
        public void A01()
        {
            // T[0] and T[1] are used as the values of rodz_oplaty and stawka_zl, in the order they
            // are requested.
            this.T = (object[])this.ReadField("rodz_oplaty", "stawka_zl");
            // An existing stawka_zl is never overwritten, and an empty rodz_oplaty leaves both
            // fields unchanged.
            if ((IsEmpty(this.T[1]) && !IsEmpty(this.T[0])))
            {
                // Stays 0 when no tested letter matches, so an unknown kind still saves a zero
                // rate.
                double by = 0d;
                // Tests run in this order and the first match wins: a kind containing both S and G
                // gets 250, not 0.35.
                if ((Contains(this.T[0], "Z")))
                {
                    by = 500d;
                }
                else
                {
                    if ((Contains(this.T[0], "S")))
                    {
                        by = 250d;
                    }
                    else
                    {
                        if ((Contains(this.T[0], "P")))
                        {
                            by = 250d;
                        }
                        else
                        {
                            if ((Contains(this.T[0], "O")))
                            {
                                by = 2.5d;
                            }
                            else
                            {
                                if ((Contains(this.T[0], "N")))
                                {
                                    by = 100d;
                                }
                                else
                                {
                                    if ((Contains(this.T[0], "M")))
                                    {
                                        by = 50d;
                                    }
                                    else
                                    {
                                        if ((Contains(this.T[0], "G")))
                                        {
                                            by = 0.35d;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs whether or not a letter matched.
                this.SaveField("stawka_zl", by);
            }

        }
    }
}
