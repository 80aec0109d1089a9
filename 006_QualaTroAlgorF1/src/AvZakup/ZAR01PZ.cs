/*
 * Draws a document value panel: A01 sets fonts, colours and the number format, draws the fixed
 * labels, then calls A03. A03 sums quantity and line values for the current record's positions and
 * draws the three results, or zeros when there are no records. A33 only repeats A03. A03 depends
 * on fields set in A01, so A01 must run first.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZAR01PZ : AlgorBase
    {
        public void A01()
        {
            font = (Tabl("Verdana", 9, 1));
            font1 = (Tabl("Verdana", 11, 0));
            color = "0;0;0";     //wartość podstawowa
            color1 = "0;64;128"; //wartość wyliczenia 1
            color2 = "0;128;0";    //wartość wyliczenia 2
            color3 = "128;0;0";  //wartość razem
            // The three sections format positive, negative and zero values; A03 uses this field.
            f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";

            DrawString("Wartość dokumentu", "font1", color, 190, 10);
            DrawString("Ilość:", "font1", color, 20, 40);
            DrawString("Wartość w cenie magaz:", "font1", color, 20, 60);
            DrawString("Wartość w cenie detal:", "font1", color, 20, 80);
            DrawString("Wartość pozycji", "font1", color, 490, 10);

            A03();
        }

        public void A03()
        {
            RefreshPcBox();

            il = RecCount();
            if (il > 0)
            {
                DN = (ReadField("id"));

                // Null prices, quantities or no rows give 0, and each row is rounded to 2 decimals
                // before summing. For example, quantities 2 and 3 at cena0 1.50 and 2.25 give 5
                // and 9.75.
                SqlSetCommand("Select coalesce(sum(ilosc),0),coalesce(sum(round(coalesce(cena0,0)*coalesce(ilosc,0),2)),0),coalesce(sum(round(coalesce(cena3,0)*coalesce(ilosc,0),2)),0) from mg_velsavik_pozycje where id_mg_velsavik=:_id");
                SqlAddParameterT<Int64>("_id", DN[0]);

                SqlOpenQuery();

                Object[] str = (Object[])ReadSelect();

                DrawString(Format((dynamic)str[0], f), "font1", color1, 380, 40, 1);
                DrawString(Format((dynamic)str[1], f), "font1", color1, 380, 60, 1);
                DrawString(Format((dynamic)str[2], f), "font1", color1, 380, 80, 1);

            }
            else
            {
                DrawString(Format(0, f), "font1", color1, 380, 40, 1);
                DrawString(Format(0, f), "font1", color1, 380, 60, 1);
                DrawString(Format(0, f), "font1", color1, 380, 80, 1);

                // Only the empty case draws this second column at x 650.
                DrawString(Format(0, f), "font1", color2, 650, 40, 1);
                DrawString(Format(0, f), "font1", color2, 650, 60, 1);
                DrawString(Format(0, f), "font1", color2, 650, 80, 1);
            }

            RefreshPictureBox("ZAR01PZ");
        }

        public void A33()
        {
            A03();
        }
    }
}
