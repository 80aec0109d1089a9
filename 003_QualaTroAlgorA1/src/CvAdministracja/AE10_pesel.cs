/*
 * Validates the pesel field with a database function and, if it passes, rewrites data_ur from a
 * second function given pesel and data_ur. A03 reads T left by A02, so A02 must run first.
 */
namespace QualaTro.Algor.A1.CvAdministracja
{
    using System;

    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;

    public class AE10_pesel : AlgorBase
    {
        public void A02()
        {
            P = ReadField("pesel");
            SqlSetCommand(" SELECT iksys.valid_pesel(:_pesel::text)");
            SqlAddParameterT<string>("_pesel", P[0]);
            SqlOpenQuery();
            T = ReadSelect();
            // A check result of 0 shows the message, and T keeps that 0 so A03 does nothing.
            if (T[0] == 0)
            {
                ShowM("Pesel niepoprawny", "Komunikat");
            }
        }

        public void A03()
        {
            if (T[0] != 0)
            {
                DN = ReadField("pesel", "data_ur");
                SqlSetCommand(" SELECT kadry.data_ur(:_pesel::varchar,:_data_ur::date) ");
                SqlAddParameterT<string>("_pesel", DN[0]);
                SqlAddParameterT<DateTime>("_data_ur", DN[1]);
                SqlOpenQuery();
                D = ReadSelect();

                // data_ur is replaced by whatever kadry.data_ur returned.
                SaveField("data_ur", D[0]);
            }
            return;
        }
    }
}
