/*
 * Wraps the text in s to fit column i_dkum, measured in Arial 8 against the width up to TLeft[11],
 * and prints each piece through DruT with layout "p10". After an early break it shortens s and
 * recurses, so s is used up as it goes.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1
{
    namespace BudzetObiekt5
    {
        public partial class BUDZETWP1 : ReportBase
        {

            public void A20()

            {
                dynamic szerokosc = TLeft[11] - TLeft[i_dkum];
                len = Length(s) - 1;
                j = 0;
                i0 = 0;
                // Only spaces can be break points; j keeps the last space whose prefix still fit,
                // because it is updated after the width check.
                for (int i = 0; i < len; i++)
                {
                    i0 = i;
                    ss = Substring(s, i, 1);
                    if (ss + "" == " ")
                    {

                        x1 = LengthText(Substring(s, 0, i), "Arial", 8, 0);
                        if (szerokosc - x1 < 0)
                        {

                            // With no earlier space, the break falls at the current space, so an
                            // overlong first word is printed whole.
                            if (j == 0 && Substring(s, 0, 1) + "" != " ")
                                j = i;
                            t_opis[i_dkum] = Substring(s, 0, j);


                            if (!Empty(t_opis[i_dkum]))

                            {
                                DruT("p10", t_opis);
                                t_opis[i_dkum] = "";
                            }




                            // Example: with len 40 the limit is 23; a break at 15 recurses on the
                            // rest, but a break at 30 prints the rest unmeasured.
                            if (j < len / 2 + 3)

                            {
                                s = Substring(s, j + 1);
                                A20();
                            }
                            else
                            {
                                t_opis[i_dkum] = Substring(s, j + 1);

                                if (!Empty(t_opis[i_dkum]))
                                {
                                    DruT("p10", t_opis);
                                    LineMove((-1), "p10");
                                }

                                t_opis[i_dkum] = "";
                            }
                            // Ends the loop and tells the tail below, through i0, that s was
                            // already printed.
                            i = 99999;
                            i0 = i;

                        }
                        j = i;
                    }
                }
                // No overflow was found, so s is printed as one line.
                if (i0 < 99999)

                {

                    t_opis[i_dkum] = s;

                    if (!Empty(t_opis[i_dkum]))
                    {
                        DruT("p10", t_opis);
                        LineMove((-1), "p10");
                    }

                    t_opis[i_dkum] = "";
                }



            }


        }
    };
}
