/*
 * Handles actions on the cost-line grid of a sales document through the hooks A03 to A12. A04, A06
 * and A11 each read the bloka flag of the sale linked to the current master-master row and, when
 * it is set, show a message and set result to false. A10 and A12 share the delete_dekret flag. A03
 * clears it, and the first of A10 or A12 to run afterwards calls mg.faktura_dekretuj_anuluj for
 * the SR01 panel id, refreshes SR01 and SR01DEK, and sets the flag again.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.LorriNix
{
  public class SR01PKOS : AlgorBase
    {
    //A03=>F07:Usuń dekret:F07:key
    //A03:Usuń dekret:SR01PKOS:false:key:
    public void A03()
      {
      // Arms the one-time cancellation in A10 or A12; while the flag is true, both skip it.
      this.delete_dekret = false;
      }

    //A10:w/g ceny transakcyjnej:0:: ::SQLOK:::Faktura sprzedazy::
    //A10:Przepisz cenę transakcyjną do poz. kosztów:SR01PKOS:false:Coś poszło źle...?:
    public void A10()
      {
      TM=(Object[]) ReadFieldMaster(new string[] { "konto", "id" });
      // Only a row that already has a konto is cleared, and TM[1] serves as the row id for both
      // the UPDATE and the grid refresh.
      if (!IsEmpty(TM[0]))
        {
        this.SqlSetCommand("UPDATE mg_velsavik_pozycje SET konto=null WHERE id=:_id");
        this.SqlAddParameter("_id", TM[1]);
        this.SqlOpenDml();
        // odświeżanie dekretu sprzedaży
        this.GridRefresh("SR01PKOS", TM[1]);
        }

      // Because the flag is set true at the end of this block, a second A10 or A12 after one A03
      // skips the cancellation and the refreshes.
      if (delete_dekret==false) 
        {
        // zresetowanie isUsed dekretu sprzedaży
        this.TS=(Object[]) ReadFieldPanel(new string[] { "SR01", "id" });
        this.SqlSetCommand("SELECT mg.faktura_dekretuj_anuluj(:id_s::bigint)");
        this.SqlAddParameter("id_s", TS[0]);
        this.SqlOpenDml();
        // odśwież grida po wszystim
        GridRefreshMyForm("SR01", TS[0]);
        GridRefreshMyForm("SR01DEK");
        this.delete_dekret = true;
        }
      }

    //A04=>F10:Dodaj dekret:F10:key
    //A04:Dodaj dekret:SR01PKOS:key:
    public void A04()
      {

      TGr = (Object[]) ReadFieldMasterMaster2(new string[] {"id"} );
      // coalesce makes a null bloka read as false, and ReadSelect(0) takes that single column.
      SqlSetCommand(" SELECT coalesce(bloka,false) FROM mg_sprzedaz WHERE id = (select id_mg_sprzedaz from mg_velsavik where id = :id_velsavik) " );
      SqlAddParameter("id_velsavik", TGr[0]);
      SqlOpenQuery();
      BLOKA = (Object[])this.ReadSelect(0);
      if (BLOKA[0] == true)  
         { 
         ShowM("Faktura zablokowana - nie można dodawać!", "Sprzedaż", 0, 3);
         // result is set to false only when the sale is blocked; otherwise it is left unchanged.
         result = false;
         }
      }

    //A06=>F11:Popraw dekret:F11:key
    //A06:Popraw dekret:SR01PKOS:key:
    public void A06()
      {
      TGr = (Object[]) ReadFieldMasterMaster2(new string[] {"id"} );
      SqlSetCommand(" SELECT coalesce(bloka,false) FROM mg_sprzedaz WHERE id = (select id_mg_sprzedaz from mg_velsavik where id = :id_velsavik) " );
      SqlAddParameter("id_velsavik", TGr[0]);
      SqlOpenQuery();
      // Same blocked-sale check as A04, with only the message text different.
      BLOKA = (Object[])this.ReadSelect(0);
      if (BLOKA[0] == true)  
         { 
         ShowM("Faktura zablokowana - nie można poprawiać!", "Sprzedaż", 0, 3);
         result = false;
         }
      }

    //A11=>F12:Usuń dekret:F12:key
    //A11:Usuń dekret:SR01PKOS:key:
    public void A11()
      {

      TGr = (Object[]) ReadFieldMasterMaster2(new string[] {"id"} );
      SqlSetCommand(" SELECT coalesce(bloka,false) FROM mg_sprzedaz WHERE id = (select id_mg_sprzedaz from mg_velsavik where id = :id_velsavik) " );
      SqlAddParameter("id_velsavik", TGr[0]);
      SqlOpenQuery();
      BLOKA = (Object[])this.ReadSelect(0);
      if (BLOKA[0] == true)  
         { 
         ShowM("Faktura zablokowana - nie można kasować!", "Sprzedaż", 0, 3);
         result = false;
         }
      }

    //A12=>F07:Usuń dekret:F07:key
    //A12:Usuń dekret:SR01PKOS:false:key:
    public void A12()
      {
      // Repeats the second half of A10 without first clearing the konto.
      if (this.delete_dekret == false)
        {
        // zresetowanie isUsed dekretu sprzedaży
        this.TS=(Object[]) ReadFieldPanel(new string[] { "SR01", "id" });
        this.SqlSetCommand("SELECT mg.faktura_dekretuj_anuluj(:id_s::bigint)");
        this.SqlAddParameter("id_s", TS[0]);
        this.SqlOpenDml();
        // odśwież grida po wszystim
        GridRefreshMyForm("SR01", TS[0]);
        GridRefreshMyForm("SR01DEK");
        this.delete_dekret = true;
        }
      }
    }
}
