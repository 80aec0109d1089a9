/*
 * Asks the user to confirm, then sends the qualifying signed declarations for the year chosen in
 * the PA09A toolbar to a test server, one by one. It first counts the qualifying rows and stops
 * with a message if there are none.
 */
namespace QualaTro.Algor.P1.PlPit112010
{
public class WYSLIJPIT11TEST:AlgorBase
{

public void A00()
{
    il=RecCount();
    if (ToInt(il)>0){
        _rok=ToInt(GetToolStripValue("PA09A","PA09A_rok"));
        // A row qualifies when it is signed, has code PIT1117, and has a status outside 200–399 or
        // exactly 300. A null status counts as 0, so it qualifies.
        SqlSetCommand(" select count(*) from pl_pit11_2010 where rok=:_rok and kod_deklaracji='PIT1117' and podpis=true and ( (not coalesce(status,0) between 200 and 399) or status=300)");
        SqlAddParameter("_rok",_rok);
        SqlOpenQuery();
        TWynik=ReadSelect();
        if (TWynik[0]==0){
            ShowM("Deklaracje nie są podpisane.","Płace");
            return;
        }
        k=ShowM("Czy chcesz wysłać podpisane deklaracje PIT 11 na serwer testowy ?","Płace",Eden.Skrypter.M_YESNO);
        if (ToInt(k)==6){
        // Uses the same filter as the count, so the rows sent match the rows counted.
        SqlSetCommand(" select id from pl_pit11_2010 where rok=:_rok and kod_deklaracji='PIT1117' and podpis=true and ( (not coalesce(status,0) between 200 and 399) or status=300)");
        SqlAddParameter("_rok",_rok);
        SqlOpenQuery();
        object _T_1;
        while (SqlRead(out _T_1)){
        DeklSendTest(((dynamic)_T_1)[0]);
        }
        // Refreshes the grid so it shows the records after sending.
        GridRefresh("PA09A");
        ShowM("Wysłanie deklaracji na serwer testowy zostało zakończone.","Płace");
        }
    }
}
}
}
