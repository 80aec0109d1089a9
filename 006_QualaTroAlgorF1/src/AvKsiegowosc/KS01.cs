/*
 * Numbers and validates a contractor record. For a new record with an empty nr_kontr, it builds a
 * key from the record's fields, chosen by idfirm and the firma numbering type, asks the database
 * function iksys.numer_kontr for a number, and writes it to nr_kontr. It also fills nip and nazwa1
 * when they are empty. It then checks the number's length against firma and requires nip. Each
 * failure shows a message and sets result to false.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc {
    public partial class KS01 : AlgorBase {
        public void A09() {
            r = IsNewRecord();
            SqlSetCommand(" select nrkontr_dl, nrkontr_rodz from firma");
            SqlOpenQuery(0);
            // TWynik[0] is the required number length checked below, and TWynik[1] picks the key
            // format in the idfirm branches.
            TWynik = ReadSelect(0);
            // DN follows this field order: 0 nr_kontr, 1 skrot, 2 nip, 3 nazwa1, 4 miejsce, 5
            // kraj, 6 kat_priorytet.
            DN = ReadField("nr_kontr", "skrot", "nip", "nazwa1", "miejsce", "kraj", "kat_priorytet");
            a = IsEmpty(DN[0]) ? true : false;
            NR = "";
            _skrot = "";
            // A number is drawn only when the record is new and nr_kontr is still empty, so an
            // existing number is never replaced here.
            if ((a && r)) {
                if (idfirm == "PAN") {
                    // For PAN the town and country are part of the numbering key, so an empty town
                    // or country stops the save before any number is drawn.
                    if (IsEmpty(DN[4]) || IsEmpty(DN[5])) {
                        ShowM("Nie wypełniona miejscowość lub kraj.\n Numer kontrahenta zostanie błędnie nadany.", "Księgowość", 0, 3);
                        PanelSetCurrentCell("KS01", "miejsce");
                        result = false;
                        return;
                    }

                    // For example, town "Gdynia" and country "PL" give the key "Gdynia|PL".
                    _skrot = TWynik[1] == "PAN"
                        ? DN[4] + "|" + DN[5]
                        : DN[1];

                    SqlSetCommand("select iksys.numer_kontr(:_skrot::varchar)");
                    SqlAddParameter("_skrot", _skrot);
                    SqlOpenQuery(0);
                    NR = ReadSelect(0);
                    SaveField("nr_kontr", NR[0]);
                    DN[0] = NR[0];
                } else if (idfirm == "RAB") {
                    // Joins skrot and kat_priorytet with "|" only when the numbering type is
                    // "RAB".
                    _skrot = TWynik[1] == "RAB"
                        ? DN[1] + "|" + DN[6]
                        : DN[1];

                    SqlSetCommand("select iksys.numer_kontr(:_skrot::varchar)");
                    SqlAddParameter("_skrot", _skrot);
                    SqlOpenQuery(0);
                    NR = ReadSelect(0);
                    SaveField("nr_kontr", NR[0]);
                    DN[0] = NR[0];
                } else if (idfirm == "SSW") {
                    _skrot = TWynik[1] == "NRSSW"
                        ? DN[1] + "|" + DN[6]
                        : DN[1];

                    SqlSetCommand("select iksys.numer_kontr(:_skrot::varchar)");
                    SqlAddParameter("_skrot", _skrot);
                    SqlOpenQuery(0);
                    NR = ReadSelect(0);
                    SaveField("nr_kontr", NR[0]);
                    DN[0] = NR[0];
                } else {
                    // Other firms always pass skrot alone as the key.
                    SqlSetCommand("select iksys.numer_kontr(:_skrot::varchar)");
                    SqlAddParameter("_skrot", DN[1]);
                    SqlOpenQuery(0);
                    NR = ReadSelect(0);
                    SaveField("nr_kontr", NR[0]);
                    DN[0] = NR[0];
                }
                b = IsEmpty(DN[2]) ? true : false;
                if (b) {
                    // nip takes the newly drawn number from DN[0], not skrot.
                    SaveField("nip", DN[0]);
                }
                if (IsEmpty(DN[3])) {
                    SaveField("nazwa1", DN[1]);
                }
            }
            TValue = ReadField2("nr_kontr");
            x = Length(TValue[0]);
            // There is no return here, so the nip check still runs and both messages can appear.
            if ((x != TWynik[0])) {
                ShowM("Niewłaściwa długość numeru kontrahenta (" + ToString(TWynik[0]) + ") - Popraw!!!", "Komunikat", 0, 3);
                result = false;
            }
            T = ReadField("nip");
            if (IsEmpty(T[0])) {
                ShowM("Proszę uzupełnić NIP", "Księgowość", 0, 3);
                PanelSetCurrentCell("KS01", "nip");
                result = false;
            }
        }
    }
}
