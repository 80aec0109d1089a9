/*
 * Checks through the database function produkcja.uprawnienia whether the PRO00 project allows
 * action 'Z', then hands the selected order's project and register ids on by running PRO01ZAMN2
 * and saving a view value; A12 only calls A03.
 */
namespace QualaTro.Algor.M1.MelvaRia
{
    public partial class PRO01ZAMN1 : AlgorBase
    {
        

        public void A11()
        {//Zatwierdzanie zamówienia do produkcji
            TP = ReadFieldPanel("PRO00", "id");
            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ", 0);
            SqlAddParameterT<string>("_id", TP[0]);
            SqlOpenQuery(0);
            S = ReadSelect(0);
            // A false first column sets result to false after showing the closed-project message.
            if (!S[0])
            {
                ShowM("Projekt zamknięty", "Komunikat", 0, 2);
                result = false;
            }
            T = ReadFieldPanel("PRO01ZAMN1", "id", "id_mg_zam_rejestry");
            idprojekt = T[0];
            RunAlgor("PRO01ZAMN2", 40);
            // T[1] is the id_mg_zam_rejestry value read from the PRO01ZAMN1 panel.
            SaveView(":ZAMN1IDREJ", T[1]);
            _id_rej = TRP[1];
        }//A11
        public void A12()
        {
            A03();
        }//A12
    }//class PRO01ZAMN1
}//namespace
