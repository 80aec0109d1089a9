/*
 * Handles one row t per call, printing it as a report line with 28 Tk columns. On the first call,
 * codes "2" and "3" in t[14] assign g or r to p01C from index 3. A row whose t[2] contains "Razem"
 * prints nothing and clears ods, so the next other row first prints a title and a Td header row.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrHarm4
{
    public partial class RAPORT2 : ReportBase
    {
        public void A01() {
            c = ",";
            Tk = t[3];
            Tz = t[10];
            Tp = t[11];
            Td = t[13];
            Tt = t[14];

            if (start1)
            {
                start1 = false;
                // Column i maps to p01C[i + 3]; for example, code "3" in Tt[5] sets p01C[8] to r.
                for (int i = 0; i < 28; i++)
                {
                    if (ToString(Tt[i]) == "2")
                    {
                        p01C[i + 3] = g;

                    }
                    if (ToString(Tt[i]) == "3")
                    {
                        p01C[i + 3] = r;

                    }
                }                
            }

            if (Contains(t[2], "Razem"))
            {
                if (ods)
                {
                    ods = false;
                    return;
                }
            }
            else
            {
                if (ods==false)
                {
                    ods = true;  
                    // nag stays false while the header lines print and is set true after them.
                    nag = false;
                    DruP("k01");
                    tytul = "Harmonogram :   " + t[1]+"     "+data;
                    DruP("k01");

                    DruP("k01", "", tytul);
                    DruP("k01");
                    DruP("p01", t[15], "", "br", Td[0], Td[1], Td[2], Td[3], Td[4], Td[5], Td[6], Td[7], Td[8], Td[9], Td[10], Td[11], Td[12], Td[13], Td[14], Td[15], Td[16], Td[17], Td[18], Td[19], Td[20], Td[21], Td[22], Td[23], Td[24], Td[25], Td[26], Td[27], "dni");
                    nag = true;

                }

                DruP("p01", t[2], t[23], t[17], Tk[0], Tk[1], Tk[2], Tk[3], Tk[4], Tk[5], Tk[6], Tk[7], Tk[8], Tk[9], Tk[10], Tk[11], Tk[12], Tk[13], Tk[14], Tk[15], Tk[16], Tk[17], Tk[18], Tk[19], Tk[20], Tk[21], Tk[22], Tk[23], Tk[24], Tk[25], Tk[26], Tk[27], t[7]);
          
            }

        }


    }
}
