using System.Linq;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.TorneVex
{
    public partial class PRO10_id_ka_perso : AlgorBase
    {
        // Procedura, class.AlgorFun=A72
        public void A72()
        {
            // Pobranie parametrów value, class.AlgorFun=A72
            // Read field value, class.AlgorFun=A72
            TT2=(object[])ReadField("id_ka_perso"); // 2 zmiana
            
            // Wyrażenie warunkowe - "IF", class.AlgorFun=A72
            if(!Equals(TT1[0],TT2[0]))
            {
                // Wykonanie zapytania SQL - "SQLQUERY", class.AlgorFun=A72
                SqlSetCommand(" SELECT exists (select 1 from ka_perso where id=:id and prac='P' ) ");
                // Binds the new value TT2[0]. The query runs only when it differs from TT1[0],
                // read earlier in A71, so an unchanged field is never rechecked.
                SqlAddParameter("id",TT2[0]);
                SqlOpenQuery();
                // TR[0] holds the exists result. It is false when no ka_perso row has this id with
                // prac='P', and then the entry is warned about and rejected.
                TR=(object[])ReadSelect(); // 3 zmiany
                // Wyrażenie warunkowe - "IF", class.AlgorFun=A72
                if(TR[0]==false)  // 1 stałe = 1 zmienna
                {
                    // Wykonanie funkcji - "SHOWM", class.AlgorFun=A72
                    ShowM("Pracownik zwolniony","Produkcja");
                    // Ustawienie wartości - "SET", class.AlgorFun=A72
                    result=false; // 1cv Wynik funkcji LE
                }
            }
        }
    }
}
