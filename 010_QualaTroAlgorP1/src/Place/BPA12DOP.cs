

/*
 * Asks for confirmation, then sends the selected grid keys as text to the database function
 * place.pl_bparch_kor and refreshes the PA12 grid afterwards.
 */
namespace QualaTro.Algor.P1.Place
{
    /// <algorInfo>
    /// <id date="19-08-2014" v="P1">BPA12DOP</id>
    /// <name>Wejście z ręki</name>
    /// <info></info>
    /// <inTable>PA12</inTable>
    /// <outTable>PA10</outTable>
    /// <keysList>
    /// </keysList>
    ///</algorInfo> 

    public class BPA12DOP : AlgorBase
    {
        public void A00()
        {
            T = ReadField("id");

            st = GridSelRow();

            // With no grid selection, this falls back to the first value read from the id field.
            if (IsEmpty(st)) { st = ToString(T[0]); }

            st = ToString(st);

            z = ShowM("Czy dopisać zaznaczone rekordy do kartoteki płacowej ?", "Płace", 4, 1);

            if (z == 6)
            {
                SqlSetCommand(" SELECT place.pl_bparch_kor(:_st::text) "); // do procedury przekazuje tylko klucz

                SqlAddParameterT<string>("_st", st);

                SqlOpenQuery();

                KOM = ReadSelect();

                // An empty first value in the function's result means there is nothing to report;
                // any other text is shown to the user.
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }
                GridRefresh("PA12");
            }
        }
    }
}
