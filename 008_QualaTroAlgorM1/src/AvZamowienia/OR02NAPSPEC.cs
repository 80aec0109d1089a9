/*
 * Method A00 sets starting values for a font, two colours, two number masks and four tables.
 */
using System.Windows.Forms;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.AvZamowienia
    {
    public partial class OR02NAPSPEC: AlgorBase
        {
        public void A00()
            {
            font=Tabl("Verdana", 9, 0);
            color0="64;0;64";
            color="64;32;64";
            // The three sections format positive, negative and zero values, and the spaces print
            // as literal separators, so 1234567.5 shows as 1 234 567.5.
            maska1="####### ### ##0.####;-####### ### ##0.####;0.####";
            maska2="####### ### ##0.00;-####### ### ##0.00;0.00";
            Tpoz=Tabl("","",0,0,0,0,0,0,0);
            Tzam=Tabl("","",0,0,0,0,0,0,0);
            Tpoz_g=Tabl("","",0,0,0,0,0,0,0);
            Tzam_g=Tabl("","",0,0,0,0,0,0,0);
            }
        }
    }
