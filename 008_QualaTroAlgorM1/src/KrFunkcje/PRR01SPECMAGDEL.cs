using System.Windows.Forms;

/// <summary>
/// Skrypt użytkownika dotyczący tabeli 'PRR01SPECMAG'
/// </summary>
namespace QualaTro.Algor.M1.KrFunkcje
{
  public class PRR01SPECMAGDEL : AlgorBase
  {
    public void A00() // Kasowanie dokumentu
    {
      pn = MasterPanelName();
      il = RecCount();
      // Nothing happens when the grid has no records.
      if(il > 0)       //- ilość tabel
      { 
         T = (object[])ReadField("id","opera","id_poz","magazyn"); //- tabela detali
         if((pn == "PRR01"))  //- czy wywołana z nagłówka
            TMM = (object[])ReadFieldMaster("id");
         else
            TMM = (object[])ReadFieldMasterMaster("id");       
         if ((T[1] == "8")) //- opera - rezerwacja automatyczna
         {
            k = (object)ShowM("Czy chcesz skasować rezerwacje magazynową ?", "Magazyny", 4, 1); //- wywołanie zapytania w oknie dialogowym 
            // 6 is the Windows Forms DialogResult.Yes value; any other answer counts as
            // cancellation.
            if ((k == 6)) //- odpowiedź tak
            {
              // The function receives the line's id_poz, read as the third field, cast to bigint.
              SqlSetCommand(" SELECT kraty.oferta_przepisz_rez_mag_del(:_id_poz::bigint)"); 
              SqlAddParameterT<long>("_id_poz", T[2]);
              SqlOpenQuery(0);    //- wykonanie zapytania
              ID = (object[])ReadSelect(0);
              // The returned text is shown only when the query produced a row.
              if (this.IsSelect) //-operacja zakończona wynikiem pozytywnym
              {
                  ShowM(ID[0], "Kraty", 0, 0);
              }
              // The grid refreshes after every confirmed run, whether or not a row came back.
              GridRefresh("PRR01SPECMAG");
            }
            else
              ShowM("Funkcja anulowana !!!", "Kraty", 0, 0);
         }
         else
           ShowM("Kasowanie możliwe tylko dla dokumentów rezerwacyjnych !!!", "Kraty", 0, 2);
      }  
    }

  }
}
