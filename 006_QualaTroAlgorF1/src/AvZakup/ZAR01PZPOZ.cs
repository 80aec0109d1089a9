/*
 * Prints a quantity and two price totals for the current record, then runs the ZAR01PZ algorithm.
 * If RecCount reports rows, the values come from one query on mg_velsavik_pozycje, keyed by the
 * record's id. Otherwise zeros are printed at the same positions.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZAR01PZPOZ : AlgorBase
    {
        public void A01()
        {
            A03();
        }

        public void A03()
        {
            font = Tabl("Verdana", 9, 1);
            font1 = Tabl("Verdana", 11, 0);
            color = "0;0;0";
            color1 = "0;64;128";
            color2 = "0;128;0";
            color3 = "128;0;0";
            // The pattern has three sections: positive, negative and zero. A zero value therefore
            // prints as 0.00.
            f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            il1 = RecCount();
            if ((il1 > 0))
            {
                var id = ReadField("id_mg_velsavik", "id");
                // coalesce turns a null quantity or price into 0, so each column always yields a
                // number. Each product is rounded to two decimals.
                SqlSetCommand(" SELECT coalesce(ilosc,0),round(coalesce(cena0,0)*coalesce(ilosc,0),2),round(coalesce(cena3,0)*coalesce(ilosc,0),2) FROM mg_velsavik_pozycje WHERE id=:_id ");
                SqlAddParameterT<long>("_id", id[1]);
                SqlOpenQuery();
                // TBlok's indexes follow the SELECT order: 0 is quantity, 1 is the cena0 total and
                // 2 is the cena3 total.
                TBlok = ReadSelect();
                DrawStringMaster(Format(TBlok[0], f), "font1", color2, 650, 40, 1);
                DrawStringMaster(Format(TBlok[1], f), "font1", color2, 650, 60, 1);
                DrawStringMaster(Format(TBlok[2], f), "font1", color2, 650, 80, 1);
            }
            else
            {
                // Zeros go to the same coordinates as real values, so the layout is the same
                // without rows.
                DrawStringMaster(Format(0, f), "font1", color2, 650, 40, 1);
                DrawStringMaster(Format(0, f), "font1", color2, 650, 60, 1);
                DrawStringMaster(Format(0, f), "font1", color2, 650, 80, 1);
            }
            // This runs after either branch.
            RunAlgor("ZAR01PZ", 3);
        }
    }
}
