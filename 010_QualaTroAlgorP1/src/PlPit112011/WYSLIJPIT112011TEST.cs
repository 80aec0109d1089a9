/// <summary>
///Rok-w zmiennej _rok
/// </summary>
/// 
namespace QualaTro.Algor.P1.PlPit112011
{
    /// <summary>
    /// Sends signed PIT-11 declarations for the year in the current record to the test server,
    /// either one declaration by id or all that match.
    /// </summary>
    public class WYSLIJPIT112011TEST : AlgorBase
    {
        public void A00()
        {
            // Nothing happens unless the current data source holds at least one record.
            il = RecCount();
            if(il > 0)
            {
                tRok = (object[])ReadField("rok");
                _rok = this.ToInt(tRok[0]);
                _id = "";
                // A returned "Cancel" aborts, and an empty entry selects every matching
                // declaration of the year.
                _id = MyInputBox("TextBox", "Wprowadź id lub puste ", _id, "");
                if (_id == "Cancel")
                {
                    return;
                }
                if (_id != "")
                {
                    _id_int = ToInt(_id);
                    // The filter keeps only signed PIT1120 rows whose status is outside 200–399 or
                    // exactly 300; a null status counts as 0 and passes, so 250 is excluded while
                    // 300 and null are included.
                    SqlSetCommand(" SELECT count(*) FROM pl_pit11_2013 WHERE id=:_id AND rok=:_rok AND kod_deklaracji='PIT1120' and podpis=true AND ( (not coalesce(status,0) between 200 and 399) or status=300) ");
                    SqlAddParameter("_id", _id_int);
                }
                else
                {
                    SqlSetCommand(" SELECT count(*) FROM pl_pit11_2013 WHERE rok=:_rok AND kod_deklaracji='PIT1120' and podpis=true AND ( (not coalesce(status,0) between 200 and 399) or status=300) ");
                }
                // Added after either branch, so both query variants get the year parameter.
                SqlAddParameter("_rok", _rok);
                SqlOpenQuery();
                TWynik = (object[])ReadSelect();
                // A zero count stops before the user is asked to confirm.
                if (TWynik[0] == 0)
                {
                    ShowM("Deklaracje nie są podpisane.","Płace");
                    return;
                }
                k = ShowM("Czy chcesz wysłać podpisane deklaracje PIT 11 na serwer testowy ?", "Płace", 4, 1);
                // Any answer other than 6 ends without sending.
                if (k != 6)
                {
                    return;
                }
                if (_id != "")
                {
                    _id_int = ToInt(_id);
                    // Repeats the count query's filter, so the ids sent match the rows that were
                    // counted.
                    SqlSetCommand(" SELECT id FROM pl_pit11_2013 WHERE id=:_id and rok=:_rok AND kod_deklaracji='PIT1120' AND podpis=true AND ( (not coalesce(status,0) between 200 and 399) or status=300) ");
                    SqlAddParameter("_id", _id_int);
                }else
                {
                    SqlSetCommand(" SELECT id FROM pl_pit11_2013 WHERE rok=:_rok AND kod_deklaracji='PIT1120' AND podpis=true AND ( (not coalesce(status,0) between 200 and 399) or status=300) ");
                }
                SqlAddParameter("_rok", _rok);
                SqlOpenQuery();
                dynamic r;
                // Each returned id is sent separately.
                while (SqlRead(out r))
                {
                    DeklSendTest(r[0]);
                }


                GridRefresh("PA09B");
                ShowM("Wysłanie deklaracji na serwer testowy zostało zakończone.", "Płace");
            }
        }
    }
}
