/*
 * Builds one certificate page for a person's civil-law contracts, drawing personal data from t and
 * employer lines from TFirma. It prints dotted label lines and places the values after them, then
 * lists the person's contract kinds with their periods. The contract kinds come from a query on
 * cursor 1; for each kind, a periods text and a dictionary description are fetched on cursors 2
 * and 3. The page ends with the optional zaklad text, the purpose, t[5] and a signature area.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZleceniowka
{
    public partial class ZASWZLEC : ReportBase
    {
        public void A01()
        {
            // A new page is started only when lp is above zero; otherwise printing continues on
            // the current page.
            if (lp > 0) NowaStrona();
            Draw("STR", t[7], "Verdana", 8, 1, 0, 0, 0, 17, 30, 0);
            DruP("p01", "__Zaświadcza się, że Pan(i) ..........................................................");
            // Each field repeats this order: dotted line in p01, two backward LineMove calls, then
            // the underscore-padded value in p02.
            LineMove(-1, "p02");
            LineMove(-1, 1);
            DruP("p02", "_________________" + t[1] + " " + t[2]);
            DruP("p01", "urodzony(a) .................. r., PESEL ...............................................");
            LineMove(-1, "p02");
            LineMove(-1, 1);
            DruP("p02", "_______" + t[3] + "__________" + t[9]);
            DruP("p01", "zamieszkały(a) .........................................................................");
            LineMove(-1, "p02");
            LineMove(-1, 1);
            DruP("p02", "________" + t[4]);
            // Only the exact value "A" selects the past-tense wording; any other value, including
            // empty, gives present tense.
            if (t[10] == "A")
                tekst = "wykonywał(a)";
            else
                tekst = "wykonuje";
            DruP("p01", tekst + " umowę cywilno-prawną w:");
            DruP("p01", "........................................................................................");
            LineMove(-1, "p02");
            LineMove(-1, 1);
            DruP("p02", "______" + TFirma[0]);
            DruP("p01", "........................................................................................");
            // The second and third employer lines are optional and skipped when empty, while
            // TFirma[3] to TFirma[5] are always printed together on one line.
            if (!IsEmpty(TFirma[1]))
            {
                LineMove(-1, "p02");
                LineMove(-1, 1);
                DruP("p02", "______" + TFirma[1]);
                DruP("p01", "........................................................................................");
            }
            if (!IsEmpty(TFirma[2]))
            {
                LineMove(-1, "p02");
                LineMove(-1, 1);
                DruP("p02", "______" + TFirma[2]);
                DruP("p01", "........................................................................................");
            }

            LineMove(-1, "p02");
            LineMove(-1, 1);
            DruP("p02", "______" + TFirma[3] + ", " + TFirma[4] + " " + TFirma[5]);
            LineMove(1, "p01");
            // The query returns each contract kind of person :_id once, excluding kind 'P'; "1=1"
            // is a placeholder condition.
            umowy = "select rodzaj_um\r\n            \t\t  from ka_umowa um\r\n            \t\t  where um.rodzaj_um<>'P' AND um.id_ka_perso = :_id AND 1=1\r\n            \t\t  group by rodzaj_um";
            // With rodzum set, the placeholder becomes a PostgreSQL regex prefix match; for
            // example, rodzum "Z" keeps only kinds beginning with Z.
            if (!IsEmpty(rodzum)) umowy = Replace(umowy, "1=1", "um.rodzaj_um ~  ('^'||:_rodzum) ");
            SqlSetCommand(umowy);
            SqlAddParameter("_id", t[8]);
            // The parameter is added only when the placeholder was replaced, so it matches the SQL
            // text.
            if (!IsEmpty(rodzum)) SqlAddParameter("_rodzum", rodzum);
            SqlOpenQuery(1);
            dynamic row;
            // Cursors 2 and 3 are opened inside the loop while cursor 1 is still being read, so
            // the three numbers must stay distinct.
            while (SqlRead(1, out row))
            {
                // The server function returns the periods for this person and kind; its first
                // column is printed as Umowy[0].
                SqlSetCommand(" SELECT kadry.lacz_umowy(:_id::bigint, :_rodzaj_um::varchar) ", 0);
                SqlAddParameter("_id", t[8]);
                SqlAddParameter("_rodzaj_um", row[0]);
                SqlOpenQuery(2);
                Umowy = (object[])ReadSelect(2);
                // The kind code is looked up in the 'ZLEDZ' dictionary, and its description heads
                // the periods line.
                typ = " select poz.opis\r\n            \t\t     from ka_slownik_poz poz\r\n            \t\t     join ka_slownik sl ON sl.id = poz.id_ka_slownik\r\n            \t\t     where sl.kods = 'ZLEDZ' and poz.kods = :_rodzaj_um";
                SqlSetCommand(typ);
                SqlAddParameter("_rodzaj_um", row[0]);
                SqlOpenQuery(3);
                Rodzaj = (object[])ReadSelect(3);
                DruY("P01", Rodzaj[0] + " w okresach:");
                DruY("P03", Umowy[0]);
                DruY("P01", "");
            }

            LineMove(2, "p01");
            // The zaklad text and its blank line are printed only when zaklad is non-empty.
            if (!IsEmpty(zaklad))
            {
                LineMove(1, "p01");
                LineMove(-1, 1);
                DruY("P01", zaklad);
                DruY("P01", "");
            }

            DruP("p01", "Zaświadczenie wydaje się w celu ........................................................");
            LineMove(-1, "p02");
            LineMove(-1, 1);
            DruP("p02", "________________" + cel);
            LineMove(1, "p02");
            LineMove(-1, 1);
            DruY("P01", t[5]);
            LineMove(6, "p01");
            LineMove(-1, 1);
            // This block draws the signature line and the two-line caption beneath it.
            DruP("p01", "__________________________.............................");
            DruP("p04", "____________________________podpis pracodawcy lub");
            DruP("p04", "_____________________________osoby upoważnionej");
        }
    }
}
