namespace QualaTro.Algor.M1.CalleMex
{
  using System;
  using QualaTro.Algor;

  public class PRR06KSPECD : AlgorBase
  {
    /// <summary>
    /// Metoda jest wykonywana przed dodaniem rekordu.<br>
    /// Można w niej modyfikować, lub sprawdzać wartości pól rekordu przed próbą wstawienia w tabeli bazodanowej.<br>
    /// </summary>
    public void A04()
    {
      // A70 must run first because EXS is only filled there.
      this.A70();
      if (this.EXS[0])
      {
        this.ShowM(@"Dla danej wysyłki istnieją dokumenty magazynowe - Dodawanie  niemożliwe", "Kraty", 0, 2);
        // Setting result to false is what blocks the operation. The message alone does not.
        this.result = false;
      }
    }

    /// <summary>
    /// Metoda jest wykonywana przed poprawieniem rekordu.<br>
    /// Można w niej modyfikować, lub sprawdzać wartości pól rekordu przed próbą poprawienia w tabeli bazodanowej.<br>
    /// </summary>
    public void A06()
    {
      this.A70();
      if (this.EXS[0])
      {
        this.ShowM(@"Dla danej wysyłki istnieją dokumenty magazynowe - Poprawa niemożliwa", "Kraty", 0, 2);
        this.result = false;
      }
    }

    /// <summary>
    /// Metoda jest wykonywana przed skasowaniem rekordu.<br>
    /// Można w niej modyfikować, lub sprawdzać wartości pól rekordu przed próbą skasowania w tabeli bazodanowej.<br>
    /// </summary>
    public void A11()
    {
      this.A70();
      if (this.EXS[0])
      {
        this.ShowM(@"Dla danej wysyłki istnieją dokumenty magazynowe - Kasowanie niemożliwe", "Kraty", 0, 2);
        this.result = false;
      }
    }
    public void A70()
    {
      this.T = (Object[])this.ReadFieldMaster("id");
      // EXISTS always returns exactly one row holding a boolean, so EXS[0] is present even when no
      // warehouse document refers to this shipment.
      this.SqlSetCommand(@"SELECT exists (select 1 from  mg_velsavik where name_table~'kr_wysylki_kontr' and id_table=:_id)", 0);
      // T[0] is the master record's id. It binds to :_id, so it must be added after SqlSetCommand
      // and before the query is opened.
      this.SqlAddParameter("_id", this.T[0]);
      this.SqlOpenQuery(0);
      this.EXS = (Object[])this.ReadSelect(0);
    }
  }
}
