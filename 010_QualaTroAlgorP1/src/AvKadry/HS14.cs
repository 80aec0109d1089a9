/*
 * Reloads the Slownik2 lookup with kodskl codes from ka_harmsla for the year chosen in the
 * toolbar, limited by branch.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HS14 : AlgorBase
    {
public void A01() {
A13();
}


public void A13() { 
object my_rok = GetToolStripValue("HS14", "HS14_rok");
this.my_rok = my_rok;
DTVRemove("Slownik2");
SqlSetCommand(" SELECT kodskl FROM ka_harmsla WHERE rok::text=:cb_rok::text and where_oddzial(oddzial::text,oddzial()::text) ");
  SqlAddParameter(  "cb_rok", my_rok );
SqlOpenQuery( 0);
DTVSqlLoad( "Slownik2");
}

public void A31() {
    // A13 overwrites this zero straight away with the toolbar value.
    this.my_rok = 0;
    A13();
}
    }
}
