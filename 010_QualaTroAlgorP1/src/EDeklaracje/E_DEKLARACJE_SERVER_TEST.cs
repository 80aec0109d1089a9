/*
 * Two button handlers for e-declarations, both open only to users whose is_service flag is set.
 * Each takes the ids of the selected grid rows, or the current record's id if nothing is selected.
 * For each id it checks that the XML is valid, saved and signed and not marked for the production
 * server. A01 then sends passing records to the test server, and A02 fetches their UPO from it.
 * Each processed grid row is refreshed, and a final message says whether any record was handled.
 */
#pragma warning disable 0219
using System.Dynamic;
using System.Linq;
using QualaTro.Algor;
using QualaTro.Algor.P1;
using QualaTro.Algor.P1.EDeklaracje;
namespace QualaTro.Algor.P1.EDeklaracje
{
  public class E_DEKLARACJE_SERVER_TEST : AlgorBase
  {
    //= begin_body
    public void A01()
    {
      //# przycisk E-Deklaracje/ Test_serwera
      SqlSetCommand(" select is_service from iksys.users where user_name=current_user ");
      SqlOpenQuery();
      OS = ReadSelect();
      // Users without the service flag get an error message and nothing else runs.
      if(!OS[0])
      {
        ShowM("Funkcja serwisowa - dostępna tylko dla administratora","E-Deklaracje",0,2);
        return ;
      }

      id_e_deklaracje = ReadField("id");
      st = GridSelRow("E_DEKLARACJE");
      if(IsEmpty(st))
      {
        // With no grid selection, only the current record is processed, e.g. "42".
        st = ToString(id_e_deklaracje[0]);
      }

      doit = false;
      c = ",";
      // A selection such as "5,7" splits into one entry per id.
      TI = SplitToTabl(st,c);
      foreach (var aaz in TI)
      {
        id_e_deklaracje[0] = ToInt(aaz);
        // Null flags count as false, so a null serwer_prod passes as not production.
        SqlSetCommand(@"select  coalesce(xml_valid,false) and coalesce(xml_save,false) and coalesce(xml_signed,false) and coalesce(serwer_prod,false)=false from e_deklaracje where id=:_id");
        SqlAddParameterT<long>("_id",aaz);
        SqlOpenQuery();
        TVAL = ReadSelect();
        if(TVAL[0])// xml_valid,xml_save,xml_signed,not serwer_prod
        {
          DeklaracjeTestSend(id_e_deklaracje[0]);
          GridRefresh("E_DEKLARACJE",ToInt(aaz));
          doit = true;
        }

      }

      // Stays true if even one record passed, so a partly skipped batch still reports success.
      if(doit)
      {
        ShowM("XML wysłany na serwer testowy","E-Deklaracje",0);
      }
      else
      {
        ShowM("XML nie wysłano na serwer testowy","E-Deklaracje",0,2);
      }


    } //A01

    public void A02()
    {
      //przycisk E-Deklaracje/ Sprawdź_status_w_serwerze
      SqlSetCommand(" select is_service from iksys.users where user_name=current_user ");
      SqlOpenQuery();
      OS = ReadSelect();
      if(!OS[0])
      {
        ShowM("Funkcja serwisowa - dostępna tylko dla administratora","E-Deklaracje",0,2);
        return ;
      }

      id_e_deklaracje = ReadField("id");
      st = GridSelRow("E_DEKLARACJE");
      if(IsEmpty(st))
      {
        st = ToString(id_e_deklaracje[0]);
      }

      doit = false;
      c = ",";
      TI = SplitToTabl(st,c);
      foreach (var aaz in TI)
      {
        id_e_deklaracje[0] = ToInt(aaz);
        SqlSetCommand(@"select coalesce(xml_valid,false) and coalesce(xml_save,false) and coalesce(xml_signed,false) and coalesce(serwer_prod,false)=false from e_deklaracje where id=:_id");
        SqlAddParameterT<long>("_id",aaz);
        SqlOpenQuery();
        TVAL = ReadSelect();
        if(TVAL[0])// xml_valid,xml_save,xml_signed,not serwer_prod
        {
          // Runs only for rows that pass the same four-flag check as A01.
          DeklaracjeTestGetUpo(id_e_deklaracje[0]);//pobierz upo
          GridRefresh("E_DEKLARACJE",ToInt(aaz));
          doit = true;
        }

      }

      if(doit)
      {
        ShowM("UPO pobrane z serwera testowego","E-Deklaracje",0,0);
      }
      else
      {
        ShowM("UPO nie pobrane z serwera testowego","E-Deklaracje",0,2);
      }


    } //A02

    //= end_body

    //= implementations
  }//E_DEKLARACJE_SERVER_TEST
}
