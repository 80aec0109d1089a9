/*
 * Starts the declaration: loads the schema file from the folder given by GetPath(0), then writes
 * the header with mode 1 when t[79] is 0, otherwise with mode 2, followed by asking the user for a
 * text passed to DeklZalOrdZu.
 */
using QualaTro.Algor;
#pragma warning disable 1591

namespace QualaTro.Algor.P1.PlPit112011
{
    public partial class PIT11XML2011 : AlgorBase
    {

        public void A01()
        {
            TPath = GetPath(0);
            if (t[79] == 0)
            {
                sciezka = TPath + @"PIT-11(20)_v1-0E.xsd";
                DeklXsd(sciezka);

                //        '--dodaj nagłówek
                DeklNaglowek(1, t[4], t[83]);

                kortresc = "";
            }

            else
            {
                sciezka = TPath + @"PIT-11(20)_v1-0E.xsd";
                DeklXsd(sciezka);
                kortresc = "";
                DeklNaglowek(2, t[4], t[83]);
                kortresc = MyInputBox("TextBox", "Podaj powód korekty", kortresc, "");
                // A Cancel answer leaves A01 before DeklZalOrdZu, so that call never receives the
                // text.
                if (kortresc == "Cancel")
                    return;

                DeklZalOrdZu(kortresc);


            }
        }


    }


    #pragma warning restore 1591
}
