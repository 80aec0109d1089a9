/*
 * Fills the temp_rezerwacja grid, keeping only rows whose id_mg_slin points to an mg_slin row
 * whose nazwa matches the toolbar text.
 */
using QualaTro.Algor;
using QualaTro;
using System;
using System.Linq;

namespace QualaTro.Algor.M1.CvMagazyn {
    public class MR01SPECREZ_a_nazwa : AlgorBase {
        public void A05() {
            wh = "";
            _nazwa = true;
            nazwa = GetToolStripValue("MR01SPECREZ", "MR01SPECREZ_a_nazwa");
            if ( StartsWith( nazwa, "+"))
            { nazwa = "MR01SPECREZ_a_nazwa";}
            nazwa = ReplaceAsci( nazwa, 92, 0);
            // Text starting with a plus, or left at its default, leaves wh empty so all rows show;
            // otherwise ~* matches case-insensitively as a regex, with quotes doubled.
            if (nazwa== "MR01SPECREZ_a_nazwa" || nazwa == "")
            { _nazwa = false;}
            else if (_nazwa)
            { wh = " id_mg_slin in (select id from mg_slin where nazwa ~* '" + Convert.ToString(nazwa).Replace("'", "''") + "') ";}
            GridSelect(this,"*","temp_rezerwacja",wh,"","","","");
        }
    }
}
