/*
 * Guards three handlers, A04, A06 and A11, with the same check: each reads the id from panel PRO00
 * and passes it with the letter 'Z' to the database function produkcja.uprawnienia. When the first
 * returned value is false, it shows "Projekt zamknięty" and sets result to false before returning.
 * A09 only saves the osoba field.
 */
using Microsoft.CSharp;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
    #region PRO00Z

    public class PRO00Z : AlgorBase
    {
        public void A04()
        {
            TP = ReadFieldPanel("PRO00", "id");

            // Both arguments are cast to text in the SQL, so TP[0] is bound as a string parameter.
            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();
            // Only the first returned value is tested. When it is true, the method ends without
            // changing result.
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat");
                result = false;
                return;
            }

        }

        public void A06()
        {
            TP = ReadFieldPanel("PRO00", "id");

            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat");
                result = false;
                return;
            }

        }

        public void A09()
        {
            SaveField("osoba", osoba);
        }

        public void A11()
        {
            TP = ReadFieldPanel("PRO00", "id");

            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery();
            S = ReadSelect();
            // This is the same check as in A04 and A06.
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat");
                result = false;
                return;
            }
        }
    }

    #endregion
}
