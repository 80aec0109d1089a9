/*
 * Prints a fixed page of Polish-language offer terms: the price basis, payment rules, conditions
 * for accepting and collecting material, the warranty, a personal-data notice, a reference to the
 * general service terms, and a signature line. A02 first calls NowaStrona, then sets x and y and
 * passes them to every Draw call. All text therefore shares one left edge, while y only grows down
 * the page. Nothing on the page comes from order data; every string is a literal.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
  public partial class BOCR01ZLECENIE : ReportBase
  {
    /// <summary>
    /// A02 keeps no state of its own beyond moving x and y. Code that draws after it finds y left
    /// at the signature caption, at 239.
    /// </summary>
    public void A02()
    {
      // The position is set only after this call, so any value NowaStrona leaves in x or y is
      // overwritten.
      NowaStrona();
      y = 6;
      // x stays at 7 for the whole method, so every line starts at the same left edge.
      x = 7;
      // Section headings use Verdana 9, and their fifth argument is 1 where body text passes 0;
      // body text uses CourierNew 8. What the numeric arguments mean is up to Draw.
      Draw("STR", "Baza cenowa", "Verdana", 9, 1, 0, 0, 0, x, y, 0);
      // Spacing follows one pattern: 5 after a heading, 4 between body lines and 10 between
      // sections. From y = 6, the body lines land at 11, 15, 19 and 23, and the next heading lands
      // at 33.
      y += 5;
   Draw("STR", "Powyższa oferta oparta jest na podanych przez Państwa informacjach dotyczących ilości oraz rodzaju materiału przeznaczonego do cynkowania.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "Podstawą do wyliczenia należności za usługę cynkowania jest waga dostarczonego materiału zwiększona o teoretyczny pobór cynku.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "Wysokość podanej ceny cynkowania ma ścisły związek z ceną surowców jakimi są cynk, energia elektryczna oraz gaz ziemny.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "Po upływie daty ważności oferty zastrzegamy konieczność rekalkulacji.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 10;
      Draw("STR", "Płatność", "Verdana", 9, 1, 0, 0, 0, x, y, 0);
      y += 5;
      // Each paragraph is split by hand into one Draw call per printed line. Changing the wording
      // means rebalancing these breaks and keeping one y step of 4 per line.
      Draw("STR", "Należność za usługę cynkowania będzie płatna na podstawie faktury VAT wystawionej przez Ocynkownię bez podpisu Zlecającego, w terminie", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "ustalonym i potwierdzonym przez obie strony. W przypadku, gdy strony ustalą płatność na podstawie zaliczki/przedpłaty zapłata nastąpi", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "na podstawie faktury proforma. Należność całkowita będzie rozliczone na podstawie faktury końcowej uwzględniającej zaliczki/przedpłaty", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "po wykonaniu zlecenia..", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 10;
      Draw("STR", "Warunki przyjęcia materiału do cynkowania", "Verdana", 9, 1, 0, 0, 0, x, y, 0);
      y += 5;
      Draw("STR", "Materiał technologicznie przygotowany do cynkowania ogniowego (tzn. posiada otwory technologiczne pozwalające na swobodny przepływ cynku ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "i odpowietrzenie przestrzeni zamkniętych, powierzchnia wolna od zaolejenia, cynku, tłuszczu, farby, szlaki spawalniczej, naklejek itp.) ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "Stan powierzchni wyrobu musi umożliwiać jej całkowite oczyszczenie chemiczne poprzez trawienie w kwaśnych kąpielach nieorganicznych. ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "Materiał przeznaczony do cynkowania zanurzeniowego, stal konstrukcyjna, niestopowa. Szczegółowe wytyczne doboru oraz przygotowania ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "materiału zawarto w normie PN-EN ISO 14713-2. Należy unikać stali z zawartością aluminium powyżej 0,03 %. Mogą one prowadzić do ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      Draw("STR", "komplikacji podczas cynkowania. W przypadku planowania dostawy materiału z zawartością aluminium powyżej 0,03 % należy zgłosić ten fakt ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0);
      y += 4;
      // From here on, most calls pass two extra trailing zeros. Both forms go to Draw, which
      // handles the two argument counts.
      Draw("STR", "w ocynkowni celem ustalenia technicznych możliwości wykonania usługi cynkowania oraz uniknięcia możliwych, niekorzystnych wad powłoki.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 10;
      // This note stands alone between two gaps of 10. Where headings pass 1 and body text passes
      // 0, it passes 4.
      Draw("STR", "Zlecający jest zobowiązany do poinformowania Ocynkowni o ukrytych otworach w konstrukcjach wykonanych z profili zamkniętych.", "CourierNew", 8, 4, 0, 0, 0, x, y, 0, 0, 0);
      y += 10;
      Draw("STR", "Warunki odbioru materiału", "Verdana", 9, 1, 0, 0, 0, x, y, 0);
      y += 5;
      Draw("STR", "Warunkiem odbioru gotowego materiału przez Zlecającego o ile strony nie ustalą inaczej jest wcześniejsze uregulowanie wszelkich należności ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      Draw("STR", "związanych ze Zleceniem. Ocynkownia zastrzega sobie prawo do wstrzymania wydania ocynkowanych materiałów do czasu zapłaty wszystkich ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      Draw("STR", "należności przez Zlecającego.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      // The storage-fee terms state their day counts, percentage and rate only as text. Nothing
      // here computes them, so changing a term means editing these strings.
      Draw("STR", "Ocynkownia Przykładowa zastrzega sobie prawo do naliczenia opłaty za składowanie dla zlecenia, które nie zostanie odebrane z magazynu po upływie 10 dni ", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      Draw("STR", "roboczych od przyjętej daty odbioru. Opłata za składowanie materiału na placu Ocynkowni zostanie naliczona jako 2% iloczynu wagi przywiezionego", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      Draw("STR", "materiału na podstawie dokumentu przyjęcia i stawki dla materiałów składowanych wynoszącej 3.00 PLN netto / kg przywiezionego materiału.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      Draw("STR", "Po upływie 60 dni okresu składowania, Ocynkownia ma prawo do likwidacji na koszt i ryzyko Zlecającego nie odebranego przez Zlecającego materiału", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      Draw("STR", "oraz potrącenia z uzyskanych środków należności Ocynkowni związanych z cynkowaniem oraz magazynowaniem.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 10;
      // The warranty and the two notices after it are short blocks with no heading. Each is
      // preceded by the usual gap of 10.
      Draw("STR", "Ocynkowania udziela gwarancji jakości na wykonane usługi ocynkowania. Okres gwarancji wynosi 12 miesięcy i rozpoczyna się od daty wykonania", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      Draw("STR", "zlecenia.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 10;
      Draw("STR", "Administratorem Państwa danych osobowych jest firma Przykładowa Firma Sp. z o. o, ul. Przykładowa 1, 00-001 Miasto. Klauzula informacyjna RODO", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      Draw("STR", "w zakresie przetwarzania danych osobowych dostępna jest na stronie internetowej pod adresem www.firma-przykladowa.example", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 10;
      Draw("STR", "Integralną częścią powyższej oferty są „Ogólne Warunki Wykonania Usługi Cynkowania (OWWUC)'' obowiązujące w Ocynkowni Przykładowej,", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      y += 4;
      Draw("STR", "dostępne na stronie internetowej pod adresem www.firma-przykladowa.example. Brak pisemnej odpowiedzi w terminie 7 dni oznacza akceptację OWWUC.", "CourierNew", 8, 0, 0, 0, 0, x, y, 0, 0, 0);
      // The jump of 50 leaves room for a handwritten signature. After the text above, y reaches
      // 184, so the dotted line sits at 234 and its caption at 239. Adding body lines above pushes
      // both lower by 4 per line.
      y += 50;
      Draw("STR", "..................................................", "Verdana", 9, 0, 0, 0, 0, x, y, 0);
      y += 5;
      Draw("STR", "Data i podpis osoby upoważnionej", "Verdana", 9, 0, 0, 0, 0, x, y, 0);
    }
  }
}
