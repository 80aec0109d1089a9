/*
 * Asks the user to confirm, then calls iksys.aktualizacje_sql twice, first with empty text and
 * then with a value decrypted from a constant, and shows any message the second call returns.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    public class BAE51D : AlgorBase
    {
        public void A00()
        {
            k = (dynamic)ShowM("Czy wykonać aktualizację SQL ?", "Administracja", 1);
            // Any answer other than 1 skips the update entirely.
            if (k == 1)
            {
                a =Odszyfruj("D58B8075E2506FFE915E77E892B94F0A138848BC5F72989B588AC7472ACE884A07C4BFC86699F630C9E1E2AB59A4617D0F84FC5F1F71DFDF503377D47B5A8BA813A9DC9EBC3CF2E809C9799221F69012");
                // Each "x" in the decrypted text becomes "=" before it is passed as _host.
                a=a.Replace("x", "=");
                SqlSetCommand(" SELECT iksys.aktualizacje_sql(''::text); ");
                SqlAddParameterT<string>("_host", a);
                SqlOpenQuery();
                KOM = (object[])ReadSelect();

                SqlSetCommand(" SELECT iksys.aktualizacje_sql(:_host::text); ");
                SqlAddParameterT<string>("_host", a);
                SqlOpenQuery();
                KOM = (object[])ReadSelect();

                // KOM's first column holds the message text.
                if (KOM[0] != "")
                {
                    ShowS("Naciśnij Szczegóły aby zobaczyć komunikat", "Info", 0, KOM[0], 0, 0, 0);
                }
            }
        }
    }
}
