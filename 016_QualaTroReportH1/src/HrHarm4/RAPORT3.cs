/*
 * Prints a fixed Polish-language help page on how four-brigade work schedules are generated,
 * checked and corrected, and on how brigade declarations should be filled in. Init sets up two row
 * layouts by key: "k01" for the title and "k02" for the body text. Each layout is a list of column
 * specs with a font, an alignment and colours. A00 then emits rows under those keys through DruP.
 * No data is read or computed, since every row is a literal string, so changing the help text
 * means editing A00.
 */
using QualaTro.Algor;

using System.Drawing;

namespace QualaTro.Report.H1.HrHarm4 {
public class RAPORT3 : ReportBase {
     public void A00() {
        // The title row passes an empty first cell, so the heading text fills the second of the
        // "k01" column specs from Init, which is left-aligned Arial 10 bold.
        DruP("k01", "", "Planowanie harmonogramów 4-brygadowych.");
        // A row with only an empty text prints as a blank spacer line; the same empty row also
        // closes the page at the end of A00.
        DruP("k02", "");
        // A leading "___" in the text marks the start of a paragraph, while continuation lines
        // begin without it. Line wrapping is done by hand, with one DruP call per printed line, so
        // an edit that lengthens a line may need the following calls reflowed.
        DruP("k02", "___Harmonogramy obejmują pracowników zadeklarowanych w zakładce Brygady,");
        DruP("k02", "którzy mają aktywną umowę o prace. Uwzględnione są zapisy dokonane   ");
        DruP("k02", "w planowanych urlopach - w takim okresie pracownik jest pomijany.");

        DruP("k02", "___W pierwszy etapie dla pracowników z brygad A,B,C,D zgodnie z podanym wzorcem ");
        DruP("k02", "na raporcie ze statystykami przypisany jest startowo harmonogram.");
        
        DruP("k02", "___W drugim etapie następuje weryfikacja dni pracy ogółem oraz pracy w niedziele ");
        DruP("k02", "i święta oraz w soboty w celu spełnienia warunków określonych w umowie. ");
        DruP("k02", "Dodatkowo kontrolowane są przerwy w pracy w poszególnych tygodniach - liczba dni przerw ");
        // The word is split with a hyphen and finished at the start of the next call, so these two
        // calls must stay together and in order.
        DruP("k02", "w pracy pdana jest w polach P1..P4. Dla uzyskania optymalizacji wytworzonych harmonogra-");
        DruP("k02", "mów program wykorzystuje pracowników z kodem zmianowym E oraz te dni dla pracowników ");
        DruP("k02", "z kodami A,B,C,D dla których pracownicy nie mają przewidzianej pracy.");

        DruP("k02", "___W trzecim etapie jeśli występuja nadwyżki pracowników na zmianie II i III - to");
        DruP("k02", "przesuwani są oni na zmianę I. - w tym etapie nie prowadzona jest kontrola A,B,C,D,E");
        DruP("k02", "ze względu na potrzebę uzyskania równomierności obsadzania poszczególnych zmian.");
        DruP("k02", "Zastosowanie trzeciego etapu tylko dla pracowników z kodem E - zmniejszyłoby rozkład ");
        DruP("k02", "równomierności obsadzenia zmian.");

        DruP("k02", "___W raporcie utworzonym z opcją Statystyki podane są kontrolnie dni pracy ogółem,");
        DruP("k02", "dni pracy w niedziele, w sobote, na I,II i III zmianie. Liczba dni przerw w pracy w każdym "); 
        DruP("k02", "tygodniu P1..P4. W ostatnim polu B prowadzona jest kontrola sytuacji ocenionej");
        DruP("k02", "jako błedna - jest to licznik narastający błędów."); 
        DruP("k02", "___Dla pracowników u których występuje błąd możliwe jest dokonanie koniecznych korekt.");
        DruP("k02", "Błędy wykazywane są również jeśli na danej zmianie nie ma wymaganej obsady ");
        DruP("k02", "1, 2 lub 3 pracowników. Generowanie można kilkukrotnie powtórzyć - otrzymane wyniki są ");
        DruP("k02", "zliżone lub identyczne, ale wprowadzone ręcznie poprawki zostaną usuniete.  ");
        DruP("k02", "___Przejrzyste przedstawienie pracy na raporcie z harmonogramów wraz ze statystykami");
        DruP("k02", "powinno umożliwić komfortowe i szybkie wprowadzanie wszelkich zmian.");
        DruP("k02", "___Uwagi do obsługi deklaracji brygad :  ");
        DruP("k02", "W polu Opis można podać nazwisko osoby, która nie jest w naszej bazie pracowników,");
        DruP("k02", "dodatkowo dla takiej osoby należy podać Grupe stanowiskową i Stanowisko.");
        DruP("k02", "Stanowisko należy też wykorzystać do powiązania w jedną grupę niezależnie od deklaracji");
        DruP("k02", "przypisanej w angażu ( dotyczy np. mistrzów ). Pole  Mistrz nie jest wykorzystane ");
        DruP("k02", "w generowaniu harmonogramów - jest możliwość zunifikowania stanowiska.");
        DruP("k02", "Pole Zmiana_max - można określić maksymalną zmianę na której pracownik moze pracować.");
        DruP("k02", "Pole Ilość stan - należy przy każdym pracowniku wypełnić podając minimalną wymaganą");
        DruP("k02", "obsade tego danego stanowiska : 1 lub 2 lub 3. ");
        DruP("k02", "W czasie wykonywania raport z harmonogramem są dwa pytania :");
        DruP("k02", "___1. Wybierz stanowisko - jeśli chcemy wszystkie stanowiska - należy nacisnąć Anuluj.");
        DruP("k02", "___2. Czy drukować statystykę - odpowiedź Tak uwzględnia podsumowania kontrolne.");
        DruP("k02", "");
     }
     /// <summary>
     /// A00 only prints rows under "k01" and "k02", the two keys configured here. A new row style
     /// therefore needs its own Rtf calls before it can be used in A00.
     /// </summary>
     public override void Init() {
        Rtf("k01", "21X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
        Rtf("k01", "50X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black,  KnownColor.Black, KnownColor.White);
        Rtf("k01", "4X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black,  KnownColor.Black, KnownColor.White);

        // "k02" is given three column specs, but A00 passes a single text per row, so the body
        // text goes into the first of them.
        Rtf("k02", "25X", Fonts.Verdana12, Alignment.Center, false, KnownColor.Black,  KnownColor.Black, KnownColor.White);
        Rtf("k02", "26X", Fonts.Verdana12, Alignment.Left, false, KnownColor.Black,  KnownColor.Black, KnownColor.White);
        Rtf("k02", "29X", Fonts.Verdana12, Alignment.Left, false, KnownColor.Black,  KnownColor.Black, KnownColor.White);

        Rozmiar(0,0);

        Skala(100,95);
        // Turns off the separator before the first column for both layouts used on this page.
        SeparatorBeforeFirstColumn("k01", false);
        SeparatorBeforeFirstColumn("k02", false);

     }
}
}
