using Telbetix;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ElnoRix

{
public class
PKPREJ2_id_zallelor_sl_dodatki2 : AlgorBase
{
public void A03()
{ T = ReadField2("id", "id_zallelor_sl_dodatki2");

SqlSetCommand(
@"select coalesce(wh,'true'),wh_opis from zallelor_sl_dodatki where id=:_id");
SqlAddParameter("_id", T[1]);

SqlOpenQuery(0);
WH = ReadSelect();
if (IsSelect)
{
a = WH[0];
// The add-on's stored expression becomes the selected column, so it must be a boolean SQL
// expression over zallelor_karty_drogowe columns.
s1 = "Select " + a + " from zallelor_karty_drogowe where id=:id_dod";


//;; Budujemy nowe zapytanie SQLl
SqlSetCommand(s1);
SqlAddParameter("id_dod", T[0]);


SqlOpenQuery(0);
W = ReadSelect();
 if (IsSelect)
            {

                 // można wywołać komunikat o niezgodności  komunikat o wartości parametru lub opis wartości parametru
 if (  !W[0])
  {
                        // The add-on's description is shown only when the check is false for this
                        // route card.
                        ShowM(WH[1],"Komunikat",0,3 );
                       }

            }
}}

#region Obsługa_auto-generowana
public PKPREJ2_id_zallelor_sl_dodatki2()
{ }

}
#endregion
}
