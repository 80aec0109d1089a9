/*
 * Fills the grid from v_mg_ceny with rows whose id_mg_cennik equals the master id, narrowed by a
 * name search when the toolbar field holds text, ordered by lporz.
 */
using System;

using QualaTro.Algor;
using Newtonsoft.Json;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SS12SPEC_szukaj_nazwa : AlgorBase
    {
        public void A05()
        {
            T = ReadFieldMaster("id");

            nazwa = GetToolStripValue("SS12SPEC", "SS12SPEC_szukaj_nazwa");
            wh = "";

            if (Length(nazwa) > 0)
                wh = "id_mg_cennik = " + T[0] + " AND nazwa ~* E'" + Convert.ToString((object)nazwa).Replace("\\", "\\\\").Replace("'", "''") + "'";
            else
                wh = "id_mg_cennik = " + T[0];

            GridSelect("*", "v_mg_ceny", wh, "", "", "", "lporz");
        }
    }
}
