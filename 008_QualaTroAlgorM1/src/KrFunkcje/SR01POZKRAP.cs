/*
 * Reads the selected order from panel SR01POZKRA and the id from panel SR01VELSAVIK, asks for
 * confirmation, runs the database function on both ids, shows its result and refreshes grid
 * SR01POZ.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class SR01POZKRAP: AlgorBase
    {
    public void A00()
      {
        /* Drugi sposób wywołania fn kraty.sprzedaz_przepisz_pozycje(_id_kro_zlec,_id_mg_velsavik)*/
        TD=ReadFieldPanel("SR01VELSAVIK","id")  ;// pierwiastka
        TZ=ReadFieldPanel("SR01POZKRA","id_kro_zlec","nr_zlec","nr_podzlec");// pierwiastkowane zlecenie

        // Only a return of 6, the Windows Forms Yes result, runs the copy.
        if ( (k=ShowM("Czy chcesz przepisać pozycje zlecenia?"+ TZ[1]+"."+TZ[2],"Cennik",4,1))==6)
        {
          SqlSetCommand(" SELECT kraty.sprzedaz_przepisz_pozycje_t(:_id_kro_zlec::bigint,:_id_mg_velsavik::bigint)", /* timeout*/0);
          SqlAddParameterT<long>("_id_kro_zlec",TZ[0]);
          SqlAddParameterT<long>("_id_mg_velsavik",TD[0]);


          SqlOpenQuery(0);

          // The function's first returned value is shown as the message.
          ID=ReadSelect();
          ShowM(ID[0],"Kraty",0);

          GridRefresh("SR01POZ");
        }

        return;
      }

    }
}
