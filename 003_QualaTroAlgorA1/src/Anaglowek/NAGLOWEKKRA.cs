namespace QualaTro.Algor.A1.Anaglowek
{
    using QualaTro.Algor;

    public partial class NAGLOWEKKRA : AlgorBase
    {
        /// <summary>
        /// The order of the Draw calls matters: the white-filled frames are drawn before the text
        /// that sits over them, so drawing the text first would let the fill cover it.
        /// </summary>
        public void A00()
        {
            // The column order of this SELECT fixes the TFIRMA indexes used below (0-2 name, 3-7
            // address and phone/fax, 8-11 registration numbers), so adding, removing or reordering
            // columns shifts every printed field.
            SqlSetCommand(" SELECT nazwa1, nazwa2, nazwa3, miejsce, adres, numer, telefon, fax, regon, krs, nip, bdo FROM iksys.v_firma_naglowek ");
            // The 77 here must match the 77 passed to ReadSelect on the next line, because both
            // calls refer to the same query.
            SqlOpenQuery(77);
            TFIRMA = ReadSelect(77);
            // The logo file name is appended directly to this path with no separator, so the path
            // must already end with one.
            TPath = GetPath(0);
            //
            EmfToSpoolStream(TPath + "kraty_logo.jpg", "LogoEMF");
            // 1. pierwszy parametr: "EMF" - tryb rysowania
            // 2. wspolrzedna x w mm
            // 3. wspolrzedna y w mm
            // 4. szerokosc rysowania w mm (EMF ma zachowywac proporcje obrazka, wiec jezeli jest za wysoki to zostanie wyliczona poprawna szerokosc)
            // 5. wysokosc rysowania w mm
            // 6. nazwa tagu spoola, wczesniej stworzonego poleceniem "EmfToSpoolStream"{jak w przykladzie powyzej}
            Draw("EMF", 8, 8, 30, 18, "LogoEMF");
            //
            // rysujemy lewy duzy, zewnetrzny prostokat pustej wypelnionej wewnatrz bialym kolorem z konturem czarnym grubosci 1
            // strona obowiązuje żeby dla równych czarnoci ramek i stałej ich szerokości stosować zawsze wypełnienie wewnętrze białe lub nie stosować wypełnienia wewnętrznego (przerywanego)
            Draw("REC", 5, 7, 198, 20, 0, 0, 0, 1);
            //
            // teraz w tym samym miejscu rysujemy wyśrodkowane rekordy nr 0, 1 i 2 (nazwa firmy)
            // atrybut 1 = jak w przykladach w paginator.cs np.Draw("STR", "placeholder", "Courier New", 8, 0, 0, 0, 0, 0, 5, 0, 0);
            // atrybut Pozycja jak w przykladach w paginator.cs np.Draw("STR", "placeholder", "Courier New", 8, 0, 0, 0, 0, 200, 10, 0, 0);
            // pozycje x i y podajemy - zgodnie z logika zaczaeczaenia w strone prawa i dol
            // kolor 0 = czarny, 1 = czerwony itd.
            Draw("STR", ToString(TFIRMA[0]) + " " + ToString(TFIRMA[1]) + " " + ToString(TFIRMA[2]), "Verdana", 20, 0, 0, 0, 0, 200, 8, 0, 1);
            //
            // rysujemy kolejne rekordy - tu adres
            // jak wyzej tylko zamiast y wpisujemy inna wartosc
            Draw("STR", ToString(TFIRMA[3]) + ", " + ToString(TFIRMA[4]) + " " + ToString(TFIRMA[5]) + ", tel. " + ToString(TFIRMA[6]) + ", fax " + ToString(TFIRMA[7]), "Verdana", 9, 0, 0, 0, 0, 200, 17, 0, 1);
            //
            // rysujemy numery rejestrowe firmy
            //
            Draw("STR", "REGON " + ToString(TFIRMA[8]) + "   KRS " + ToString(TFIRMA[9]) + "   NIP " + ToString(TFIRMA[10]) + "   BDO " + ToString(TFIRMA[11]), "Verdana", 9, 0, 0, 0, 0, 170, 22, 0, 1);
            //
            // rysujemy prostokat 28/5mm pod ostatnim rekordem
            //
            Draw("REC", 175, 22, 28, 5, 0, 0, 0, 1);
            //
            // Strony stopka
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 8, 0, 0, 0, 0, 200, 23, 0, 1);
        }
    }
}
