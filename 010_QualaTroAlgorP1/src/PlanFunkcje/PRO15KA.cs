/*
 * Checks and pre-fills an employment record using its master record. A04 and A06 stop the step by
 * setting result to false when the master's d_end is filled. A05 fills the current record either
 * from the master's d_start or from the row just before the position PosCP(0) returns.
 */
namespace QualaTro.Algor.P1.PlanFunkcje
{
    public class PRO15KA : QualaTro.Algor.AlgorBase
    {

        public void A04()
        {
            DEND = (object[])ReadFieldMaster(new string[] { "d_end" });

            // Any non-empty d_end stops the step, and only the first element of the returned array
            // is checked.
            if (!IsEmpty(DEND[0]))
            {
                ShowM("Pracownik zwolniony - nie można  kontynuować angażu (sprawdź datę zwolnienia) ", "Komunikat", 0, 2);
                result = false;

            }

        }



        public void A05()
        {
            iRec = PosCP(0);

            // Position 0 leaves no earlier row to copy, so only the start date is carried into
            // d_angazu, and the return skips the copy below.
            if (iRec == 0)
            {
                D = (object[])ReadFieldMaster(new string[] { "d_start" });
                SaveField("d_angazu", D[0]);
                return;
            }

            if (iRec > 0)
            {
                // Reads row iRec - 1, so row 2 when iRec is 3. T's indices follow this field order
                // and must stay aligned with the SaveField pairs. A negative iRec matches neither
                // branch and changes nothing.
                T = ReadCP(0, iRec - 1, "etatc", "id_ka_stanowiska", "wynmc", "stawg", "funmc", "brygad", "ds0mc", "ds1mc", "ds2mc", "ds3mc", "ds4mc", "ds5mc", "ds6mc", "ds7mc", "ds8mc", "ds9mc", "proc1", "proc2", "proc3", "id_projekt_cnf", "id_koszyk_big_cnf");
                SaveField("etatc", T[0], "id_ka_stanowiska", T[1], "wynmc", T[2], "stawg", T[3], "funmc", T[4], "brygad", T[5], "ds0mc", T[6], "ds1mc", T[7], "ds2mc", T[8], "ds3mc", T[9], "ds4mc", T[10], "ds5mc", T[11], "ds6mc", T[12], "ds7mc", T[13], "ds8mc", T[14], "ds9mc", T[15], "proc1", T[16], "proc2", T[17], "proc3", T[18], "id_projekt_cnf", T[19], "id_koszyk_big_cnf", T[20]);
            }
        }



        public void A06()
        {
            DEND = (object[])ReadFieldMaster(new string[] { "d_end" });

            // Same check as in A04; only the message differs.
            if (!IsEmpty(DEND[0]))
            {
                ShowM("Pracownik zwolniony - nie można poprawiać angażu (sprawdź datę zwolnienia) ", "Komunikat", 0, 2);
                result = false;

            }
        }


    }
}
