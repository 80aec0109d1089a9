/*
 * Reads current and proposed values, derives the proposed bonus, seniority amount, total,
 * multiplier and percentage growth against the current total, then saves them.
 */
using System.Dynamic;

namespace QualaTro.Algor.P1.CalbeTo
{
    public class PA18_wynmc_prop: AlgorBase
    {
        public void A03()
        {
        	T1 = ReadField2("razem", "premia_proc", "staz");
            T2 = ReadField2("wynmc_prop", "kwota_bazowa_prop", "funmc_prop", "premia_proc_prop", "razem_prop", "ds0mc_prop");
            // A zero divisor yields a multiplier of 0 instead of dividing by zero; for example,
            // 4500 over 3000 gives 1.5.
            if (T2[1] != 0) mnoznik = Round(T2[0]/T2[1], 3);
            else mnoznik = 0;

            wynmc = T2[0];
            funmc=T2[2];
            // The percentage applies to both amounts together, for example (3000 + 500) * 10 *
            // 0.01 = 350.00.
            premia = Round((wynmc + funmc) * T2[3] * ToDecimal(0.01), 2);
            staz=Round(wynmc * T1[2] * ToDecimal(0.01), 2);
            razem = wynmc+funmc+premia+staz+T2[5];

            // Percent change from the current total, for example 4400 against 4000 gives 10.00; a
            // zero current total gives 0.
            if (T1[0]!=0) wskaznik = Round(((razem - T1[0]) / T1[0]) * ToDecimal(1.0) * ToDecimal(100m), 2);
            else wskaznik = 0;

            przyrost = razem - T1[0];

            SaveField(	"premia_prop", premia,
											"razem_prop", razem,
											"wysluga_prop", staz,
											"mnoznik_prop", mnoznik,
											"wskaz_wzrost", wskaznik,
											"przyrost" , przyrost);
        }
    }
}
