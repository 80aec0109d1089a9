/*
 * Rejects a code from the kods field that ka_uprawnienia already holds, naming the person it
 * belongs to and setting result to false.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class KSUPRAWNIENIA : AlgorBase
    {
        public void A11()
        {

            TT = (object[])ReadField("kods");
            SqlSetCommand(@" SELECT p.nazwisko||' '||p.imie FROM ka_perso p JOIN ka_uprawnienia u ON u.id_ka_perso=p.id WHERE u.kod=:kod AND u.kod IS NOT NULL LIMIT 1 ", 0);
            SqlAddParameterT<string>("kod", TT[0]);
            SqlOpenQuery(0);
            // TW[0] is the surname and first name joined by a space.
            TW = (object[])ReadSelect(0);
            if (IsSelect)
            {
                ShowM("Ten kod jest już używany w uprawnieniach " + TW[0], "Komunikat", 0, 2);
                result = false;
                return;
            }
        }
    }
}
