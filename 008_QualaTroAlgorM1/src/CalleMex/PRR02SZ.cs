/*
 * Sets five special options (rodzaj, oczko, ocynk, nosny, serrated) kept on the PRR02SZ tool
 * strip, then runs algorithm PRR02SZG and refreshes the PRR02SZ counters. A01 switches all five
 * options on, while A32 and A13 copy whatever values the tool strip currently holds into saved
 * view values. All three methods end with the same PRR02SZG run followed by the counter refresh.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

/*<DaneOgolne>
<Nazwa>PRR02SZ</Nazwa>
<Tekst>Ustawienie opcji szczególnych</Tekst>
<Kod>PRR02SZ</Kod>
<Grupa>Zlecenia produkcyjne</Grupa>
<Opis></Opis>
<Wejscia>nazwa
1
P0
</Wejscia>
<Wyjscia>WW
0
P0
s	WW
s	WW
</Wyjscia>
<Pomoc></Pomoc>
</DaneOgolne>*/

namespace QualaTro.Algor.M1.CalleMex
{
  public class PRR02SZ : AlgorBase
  {
    //--------------------------
    public void A01()  //Podrys szczególny - ustawienie opcji szczególnych
    {

      // A01 only turns the tool strip switches on and, unlike A32 and A13, does not copy them into
      // saved view values.
      SetToolStripValue("PRR02SZ", "PRR02SZ__rodzaj", true);
      SetToolStripValue("PRR02SZ", "PRR02SZ__oczko", true);
      SetToolStripValue("PRR02SZ", "PRR02SZ__ocynk", true);
      SetToolStripValue("PRR02SZ", "PRR02SZ__nosny", true);
      SetToolStripValue("PRR02SZ", "PRR02SZ__serrated", true);

      RunAlgor("PRR02SZG");

      RefreshCounters("PRR02SZ");
    }
    //--------------
    public void A32()   // Obsługa powrotu na ramkę szczególną
    {
      // Each tool strip value is stored under its own name with a leading colon, and all five are
      // saved before PRR02SZG runs.
      SaveView(":PRR02SZ__rodzaj", GetToolStripValue("PRR02SZ", "PRR02SZ__rodzaj"));
      SaveView(":PRR02SZ__oczko", GetToolStripValue("PRR02SZ", "PRR02SZ__oczko"));
      SaveView(":PRR02SZ__ocynk", GetToolStripValue("PRR02SZ", "PRR02SZ__ocynk"));
      SaveView(":PRR02SZ__nosny", GetToolStripValue("PRR02SZ", "PRR02SZ__nosny"));
      SaveView(":PRR02SZ__serrated", GetToolStripValue("PRR02SZ", "PRR02SZ__serrated"));

      RunAlgor("PRR02SZG");

      RefreshCounters("PRR02SZ");
    }
    //--------------------------
    public void A13()  //Oczko szczególne - ustawienie opcji szczególnych
    {
      // Uses the same five saves in the same order as A32, then the same run and refresh.
      SaveView(":PRR02SZ__rodzaj", GetToolStripValue("PRR02SZ", "PRR02SZ__rodzaj"));
      SaveView(":PRR02SZ__oczko", GetToolStripValue("PRR02SZ", "PRR02SZ__oczko"));
      SaveView(":PRR02SZ__ocynk", GetToolStripValue("PRR02SZ", "PRR02SZ__ocynk"));
      SaveView(":PRR02SZ__nosny", GetToolStripValue("PRR02SZ", "PRR02SZ__nosny"));
      SaveView(":PRR02SZ__serrated", GetToolStripValue("PRR02SZ", "PRR02SZ__serrated"));

      RunAlgor("PRR02SZG");

      RefreshCounters("PRR02SZ");
    }


  }
}
