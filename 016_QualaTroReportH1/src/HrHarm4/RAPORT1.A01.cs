/*
 * Prints one schedule row per call, colouring its 28 day cells from the codes in t[13]. When ods
 * is false, it first optionally breaks the page and prints a title and a day header. The fields
 * ods, start1 and ile carry state between calls, and ile counts rows printed since the last
 * header.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrHarm4
{
    public partial class RAPORT1 : ReportBase
    {
        public void A01()
        {
            c = ",";

            Tk = t[10];
            Td = t[12];
            Tt = t[13];

            // Codes "1", "2" and "3" map to w, g and r for cells 3 to 30. Any other code leaves
            // the cell's previous colour, and the offset 3 skips the leading columns.
            for (int i = 0; i < 28; i++)
            {

                if (ToString(Tt[i]) == "1")
                    p01C[3 + i] = w;
                if (ToString(Tt[i]) == "2")
                    p01C[3 + i] = g;
                if (ToString(Tt[i]) == "3")
                    p01C[3 + i] = r;

            }

            if (ods == false)
            {
                if (start1)
                {
                    start1 = false;
                    for (int i = 0; i < 28; i++)
                    {
                        if (ToString(Tt[i]) == "2")
                            p01C[3 + i] = g;
                        if (ToString(Tt[i]) == "3")
                            p01C[3 + i] = r;
                    }
                }
                else
                {
                    // A page break happens only after more than 8 rows, so ile 9 breaks and ile 8
                    // does not.
                    if (ile > 8)
                    {
                        NowaStronaF();
                    }
                }

                // Later calls skip this header while ods stays true.
                ods = true;
                ile = 0;

                tytul = "Harmonogram :   " + t[1] + "     " + ToString(t[4]) + " - " + ToString(t[5]);
                DruP(new string[] { "k01" });

                LineMove(-1, 2);

                DruP("k01", "", tytul);
                DruP(new string[] { "k01" });

                LineMove(-1, 2);

                // The header has 32 cells, like the data row below, so the columns line up.
                DruP("p01", t[14], "", "br", Td[0], Td[1], Td[2], Td[3], Td[4], Td[5], Td[6], Td[7], Td[8], Td[9], Td[10], Td[11], Td[12], Td[13], Td[14],
                    Td[15], Td[16], Td[17], Td[18], Td[19], Td[20], Td[21], Td[22], Td[23], Td[24], Td[25], Td[26], Td[27], "dni");
            }

            DruP("p01", t[8], t[9], t[6], Tk[0], Tk[1], Tk[2], Tk[3], Tk[4], Tk[5], Tk[6], Tk[7], Tk[8], Tk[9], Tk[10], Tk[11], Tk[12], Tk[13], Tk[14],
                Tk[15], Tk[16], Tk[17], Tk[18], Tk[19], Tk[20], Tk[21], Tk[22], Tk[23], Tk[24], Tk[25], Tk[26], Tk[27], t[11]);
            ile += 1;
        }
    }
}
