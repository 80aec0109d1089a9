using System.Linq;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.TorneVex
{
    public partial class PRO10_id_ka_perso : AlgorBase
    {
        // Procedura, class.AlgorFun=A02
        public void A02()
        {
            // Pobranie parametrów value, class.AlgorFun=A02
            // Read field value, class.AlgorFun=A02
            TT2=(object[])ReadField("id_ka_perso"); // 2 zmiana
            
            // Wykonanie zapytania SQL - "SQLQUERY", class.AlgorFun=A02
            SqlSetCommand(" SELECT exists (select 1 from ka_perso where id=:id and prac='P' ) ");
            // Unlike A72, there is no comparison with TT1 here, so the check runs on every pass,
            // even if the value has not changed.
            SqlAddParameter("id",TT2[0]);
            SqlOpenQuery();
            // TR[0] false means no row with prac='P' exists for this id, which leads to the
            // warning and result=false.
            TR=(object[])ReadSelect(); // 3 zmiany
            // Wyrażenie warunkowe - "IF", class.AlgorFun=A02
            if(TR[0]==false)  // 1 stałe = 1 zmienna
            {
                // Wykonanie funkcji - "SHOWM", class.AlgorFun=A02
                ShowM("Pracownik zwolniony","Produkcja");
                // Ustawienie wartości - "SET", class.AlgorFun=A02
                result=false; // 1cv Wynik funkcji LE
            }
        }
    }
}
