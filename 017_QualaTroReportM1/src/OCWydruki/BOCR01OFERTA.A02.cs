/*
 * Draws one fixed page of offer terms: after NowaStrona, a run of Draw calls writes section
 * headings in Verdana 9 with the fifth argument 1, and body lines in CourierNew 8 with it 0. All
 * text is literal, so the page is the same for every offer, and changing a clause means editing
 * its string in place. Every line sits at the shared x and y as they stand when it is drawn, and y
 * only grows as the calls proceed, so the order of calls and of their increments sets the whole
 * layout.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR01OFERTA : ReportBase
    {
        /// <summary>
        /// Sets x and y itself after NowaStrona, so their earlier values do not affect where this
        /// page's text lands. x stays 7 throughout, and only y moves.
        /// </summary>
        public void A02()
        {
            // Cursor trace: this heading is drawn at y 6, and the +5 puts the first body line at
            // 11. Headings step 5 and body lines step 4.
            NowaStrona(); y = 6; x = 7; Draw("STR", "Baza cenowa"               , "Verdana", 9, 1, 0, 0, 0, x, y, 0); y += 5;
            // Body lines are pre-split strings with no wrapping done here, so a longer sentence
            // has to be split by hand into another Draw with its own +4.
            Draw("STR", "Powyższa oferta oparta jest na podanych przez Państwa informacjach dotyczących ilości oraz rodzaju materiału przeznaczonego do cynkowania.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            Draw("STR", "Podstawą do wyliczenia należności za usługę cynkowania jest waga dostarczonego materiału zwiększona o teoretyczny pobór cynku."          , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            Draw("STR", "Wysokość podanej ceny cynkowania ma ścisły związek z ceną surowców jakimi są cynk, energia elektryczna oraz gaz ziemny."                 , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            // The +10 after a section's last line leaves a gap. Here the lines at 11, 15, 19 and
            // 23 take the next heading to 33.
            Draw("STR", "Po upływie daty ważności oferty zastrzegamy konieczność rekalkulacji."                                                                   , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 10;
            Draw("STR", "Płatność"               , "Verdana", 9, 1, 0, 0, 0, x, y, 0); y += 5;
            Draw("STR", "Należność za usługę cynkowania będzie płatna na podstawie faktury VAT wystawionej przez Ocynkownię bez podpisu Zlecającego, w terminie", "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            Draw("STR", "ustalonym i potwierdzonym przez obie strony. W przypadku, gdy strony ustalą płatność na podstawie zaliczki/przedpłaty zapłata nastąpi" , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            Draw("STR", "na podstawie faktury proforma. Należność całkowita będzie rozliczone na podstawie faktury końcowej uwzględniającej zaliczki/przedpłaty", "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            // Same closing gap: body lines at 38, 42, 46 and 50 take the next heading to 60.
            Draw("STR", "po wykonaniu zlecenia..", "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 10;
            Draw("STR", "Warunki przyjęcia materiału do cynkowania"               , "Verdana", 9, 1, 0, 0, 0, x, y, 0); y += 5;
            Draw("STR", "Materiał technologicznie przygotowany do cynkowania ogniowego (tzn. posiada otwory technologiczne pozwalające na swobodny przepływ cynku "                   , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            Draw("STR", "i odpowietrzenie przestrzeni zamkniętych, powierzchnia wolna od zaolejenia, cynku, tłuszczu, farby, szlaki spawalniczej, naklejek itp.) "                   , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            Draw("STR", "Stan powierzchni wyrobu musi umożliwiać jej całkowite oczyszczenie chemiczne poprzez trawienie w kwaśnych kąpielach nieorganicznych. "                      , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            Draw("STR", "Materiał przeznaczony do cynkowania zanurzeniowego, stal konstrukcyjna, niestopowa. Szczegółowe wytyczne doboru oraz przygotowania "                         , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            Draw("STR", "materiału zawarto w normie PN-EN ISO 14713-2. Należy unikać stali z zawartością aluminium powyżej 0,03 %. Mogą one prowadzić do "                         , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            Draw("STR", "komplikacji podczas cynkowania. W przypadku planowania dostawy materiału z zawartością aluminium powyżej 0,03 % należy zgłosić ten fakt "                         , "CourierNew", 8, 0, 0, 0, 0, x, y, 0); y += 4;
            // From here on Draw gets two extra trailing zero arguments that earlier calls omit, so
            // Draw accepts both forms. This section ran from 65 to 89, and the +10 puts the next
            // line at 99.
            Draw("STR", "w ocynkowni celem ustalenia technicznych możliwości wykonania usługi cynkowania oraz uniknięcia możliwych, niekorzystnych wad powłoki."                          , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 10;
            // A single line with 4 as its fifth argument, unlike 0 or 1 elsewhere. It is set apart
            // by +10 on both sides, which puts the next heading at 109.
            Draw("STR", "Zlecający jest zobowiązany do poinformowania Ocynkowni o ukrytych otworach w konstrukcjach wykonanych z profili zamkniętych."                                  , "CourierNew", 8, 4, 0, 0, 0, x, y, 0, 0, 0); y += 10;
            Draw("STR", "Warunki odbioru materiału"               , "Verdana", 9, 1, 0, 0, 0, x, y, 0); y += 5;
            Draw("STR", "Warunkiem odbioru gotowego materiału przez Zlecającego o ile strony nie ustalą inaczej jest wcześniejsze uregulowanie wszelkich należności ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            Draw("STR", "związanych ze Zleceniem. Ocynkownia zastrzega sobie prawo do wstrzymania wydania ocynkowanych materiałów do czasu zapłaty wszystkich "                       , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            Draw("STR", "należności przez Zlecającego."                                                                                                                             , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            // The storage terms, ten days, 2% and the per-kilogram rate, are printed text only.
            // Nothing here computes a fee, so changing a figure means editing this line and the
            // two after it.
            Draw("STR", "Cynkal Ocynkownia zastrzega sobie prawo do naliczenia opłaty za składowanie dla zlecenia, które nie zostanie odebrane z magazynu po upływie 10 dni "       , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            Draw("STR", "roboczych od przyjętej daty odbioru. Opłata za składowanie materiału na placu Ocynkowni zostanie naliczona jako 2% iloczynu wagi przywiezionego"             , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            Draw("STR", "materiału na podstawie dokumentu przyjęcia i stawki dla materiałów składowanych wynoszącej 3.00 PLN netto / kg przywiezionego materiału."                     , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            Draw("STR", "Po upływie 60 dni okresu składowania, Ocynkownia ma prawo do likwidacji na koszt i ryzyko Zlecającego nie odebranego przez Zlecającego materiału"          , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            // Pickup lines run from 114 to 142, and the +10 puts the guarantee clause at 152.
            Draw("STR", "oraz potrącenia z uzyskanych środków należności Ocynkowni związanych z cynkowaniem oraz magazynowaniem."                                          , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 10;
            Draw("STR", "Ocynkowania udziela gwarancji jakości na wykonane usługi ocynkowania. Okres gwarancji wynosi 12 miesięcy i rozpoczyna się od daty wykonania"             , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            Draw("STR", "zlecenia."                                                                                                                                                 , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 10;
            // Two-line clauses follow, each pair stepping 4 inside and 10 after: 166 and 170, then
            // 180 and 184.
            Draw("STR", "Administratorem Państwa danych osobowych jest firma Cynkal Sp. z o. o, ul. Przykładowa 1, 00-000 Miasto. Klauzula informacyjna RODO"                      , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            Draw("STR", "w zakresie przetwarzania danych osobowych dostępna jest na stronie internetowej pod adresem www.cynkal.example"                                            , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 10;
            Draw("STR", "Integralną częścią powyższej oferty są „Ogólne Warunki Wykonania Usługi Cynkowania (OWWUC)'' obowiązujące w Ocynkowni Cynkal,"                             , "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 4;
            // The +50 leaves blank space above the dotted line, which lands at 234. Shortening the
            // text above moves the signature block up by the same amount.
            Draw("STR", "dostępne na stronie internetowej pod adresem www.cynkal.example. Brak pisemnej odpowiedzi w terminie 7 dni oznacza akceptację OWWUC.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0); y += 50;
            Draw("STR", ".................................................."               , "Verdana", 9, 0, 0, 0, 0, x, y, 0); y += 5;
            // No increment follows this last Draw, so y is left at 239. Anything drawn after A02
            // must set its own position instead of relying on the gap that the other lines leave.
            Draw("STR", "Data i podpis osoby upoważnionej "               , "Verdana", 9, 0, 0, 0, 0, x, y, 0);
        }
    }
}
