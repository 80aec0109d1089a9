/*
 * Month-end cost settlement for one branch, run as a sequence of steps on a report class. A00
 * refuses to run in an archived month and otherwise sets the posting date and the shared `aaa`
 * value before it passes control to RunAlgor. A01 and A02 declare batches of rule rows through ZSP
 * under document series 92 and 93. A03–A06 close series 92, 93, 95 and 96 through PostgreSQL
 * functions in the `koszt` schema. A40 deletes documents of those four series, chosen from user
 * input. Within this class `aaa` is assigned only in A00, and every later step passes it to ZSINIT
 * or ZSDELSD.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.Koszty.Kosztypec
{
    #region Koszty pec
    /// <summary>
    /// Cost-settlement algorithm built on Algor.ReportBase, whose helpers (ZSINIT, ZSP, ZSDELSD,
    /// SqlSetCommand, ShowM and others) do the actual work. The public A-numbered methods are the
    /// steps, and the fields they share (`aaa`, `o`, `x`, `y`, `g`, `sm`) are declared outside this
    /// file.
    /// </summary>
    public class ROZKOSZTPEC : Algor.ReportBase
    {

        #region A00 rozliczenie kosztów pec
        /// <summary>
        /// Entry step. It checks the period, fixes the document date, and only then hands over to
        /// RunAlgor, so nothing is posted for an archived month.
        /// </summary>
        public void A00()
        {

            // All four period values are converted to ints up front. Only `_r` and `_m` take part
            // in the archive check below.
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);

            // The archive test runs on the `_r`/`_m` pair with the "F1" key. A true result stops
            // the whole run.
            TN = RMArchiw("F1", _r, _m); //msc archiwalne

            // The early return comes before `aaa` and the document date are set, so a blocked
            // month leaves both fields as they were.
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat");
                return;
            }

            // `aaa` is the value every later step hands to ZSINIT and ZSDELSD. Assigning it here
            // is what ties those steps to the current run.
            aaa = id_users_mc;
            d_ksi = Data();

            // The date taken from Data() is registered as "d_dowodu" before RunAlgor starts, so
            // the rows written by the following steps are initialised after this date is in place.
            ZSINIT("d_dowodu", d_ksi);

            // Control passes to RunAlgor with `r` converted to an int. A00 itself posts nothing.
            RunAlgor(ToInt(r));
        }
        #endregion
        #region metoda A01  zapisy safari pec

        /// <summary>
        /// Declares the series-92 rule rows, each passed to ZSP with the fixed pattern ("sw",
        /// source, "", 1, target, 2, source). The target keeps the source's trailing characters:
        /// for example "501xxxxxxxxxx111" goes to "781xxxxxxxxxx111", and "5381xxxxxxxxx111" goes
        /// to "7811xxxxxxxxx111".
        /// </summary>
        public void A01()
        {

            // Progress is shown for the whole batch. No try/finally surrounds the calls, so an
            // exception from any ZSP call skips ProgressStop.
            ProgressStart();

            // `aaa` and the branch value `o` are registered first, so every ZSP row below is
            // created under the same context.
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);

            // The series code "92" here matches the 'O92' code that A03 later closes.
            ZSINIT("sdowo", "92");
            ZSINIT("opis", "Przeniesienie kosztów 92"); //opis zapisów pobierany w pierwszej kolejności

            // Each source prefix gets its own block of ten rows with the same suffix list: 111,
            // 112, 113, 116, 117, 120, 2xx, 330, 820, 821. In this block, prefix 501 maps to
            // target prefix 781.
            ZSP("sw", "501xxxxxxxxxx111", "", 1, "781xxxxxxxxxx111", 2, "501xxxxxxxxxx111");
            ZSP("sw", "501xxxxxxxxxx112", "", 1, "781xxxxxxxxxx112", 2, "501xxxxxxxxxx112");
            ZSP("sw", "501xxxxxxxxxx113", "", 1, "781xxxxxxxxxx113", 2, "501xxxxxxxxxx113");
            ZSP("sw", "501xxxxxxxxxx116", "", 1, "781xxxxxxxxxx116", 2, "501xxxxxxxxxx116");
            ZSP("sw", "501xxxxxxxxxx117", "", 1, "781xxxxxxxxxx117", 2, "501xxxxxxxxxx117");
            ZSP("sw", "501xxxxxxxxxx120", "", 1, "781xxxxxxxxxx120", 2, "501xxxxxxxxxx120");
            ZSP("sw", "501xxxxxxxxxx2xx", "", 1, "781xxxxxxxxxx2xx", 2, "501xxxxxxxxxx2xx");
            ZSP("sw", "501xxxxxxxxxx330", "", 1, "781xxxxxxxxxx330", 2, "501xxxxxxxxxx330");
            ZSP("sw", "501xxxxxxxxxx820", "", 1, "781xxxxxxxxxx820", 2, "501xxxxxxxxxx820");
            ZSP("sw", "501xxxxxxxxxx821", "", 1, "781xxxxxxxxxx821", 2, "501xxxxxxxxxx821");

            // Prefix 521 also maps to 781, so the 501 and 521 blocks share one target prefix. From
            // 5381 onward each source prefix has its own target.
            ZSP("sw", "521xxxxxxxxxx111", "", 1, "781xxxxxxxxxx111", 2, "521xxxxxxxxxx111");
            ZSP("sw", "521xxxxxxxxxx112", "", 1, "781xxxxxxxxxx112", 2, "521xxxxxxxxxx112");
            ZSP("sw", "521xxxxxxxxxx113", "", 1, "781xxxxxxxxxx113", 2, "521xxxxxxxxxx113");
            ZSP("sw", "521xxxxxxxxxx116", "", 1, "781xxxxxxxxxx116", 2, "521xxxxxxxxxx116");
            ZSP("sw", "521xxxxxxxxxx117", "", 1, "781xxxxxxxxxx117", 2, "521xxxxxxxxxx117");
            ZSP("sw", "521xxxxxxxxxx120", "", 1, "781xxxxxxxxxx120", 2, "521xxxxxxxxxx120");
            ZSP("sw", "521xxxxxxxxxx2xx", "", 1, "781xxxxxxxxxx2xx", 2, "521xxxxxxxxxx2xx");
            ZSP("sw", "521xxxxxxxxxx330", "", 1, "781xxxxxxxxxx330", 2, "521xxxxxxxxxx330");
            ZSP("sw", "521xxxxxxxxxx820", "", 1, "781xxxxxxxxxx820", 2, "521xxxxxxxxxx820");
            ZSP("sw", "521xxxxxxxxxx821", "", 1, "781xxxxxxxxxx821", 2, "521xxxxxxxxxx821");

            // The four-digit prefixes 5381, 5382 and 5384 map to 7811, 7812 and 7814. The fourth
            // digit is carried over in the same way as the suffix.
            ZSP("sw", "5381xxxxxxxxx111", "", 1, "7811xxxxxxxxx111", 2, "5381xxxxxxxxx111");
            ZSP("sw", "5381xxxxxxxxx112", "", 1, "7811xxxxxxxxx112", 2, "5381xxxxxxxxx112");
            ZSP("sw", "5381xxxxxxxxx113", "", 1, "7811xxxxxxxxx113", 2, "5381xxxxxxxxx113");
            ZSP("sw", "5381xxxxxxxxx116", "", 1, "7811xxxxxxxxx116", 2, "5381xxxxxxxxx116");
            ZSP("sw", "5381xxxxxxxxx117", "", 1, "7811xxxxxxxxx117", 2, "5381xxxxxxxxx117");
            ZSP("sw", "5381xxxxxxxxx120", "", 1, "7811xxxxxxxxx120", 2, "5381xxxxxxxxx120");
            ZSP("sw", "5381xxxxxxxxx2xx", "", 1, "7811xxxxxxxxx2xx", 2, "5381xxxxxxxxx2xx");
            ZSP("sw", "5381xxxxxxxxx330", "", 1, "7811xxxxxxxxx330", 2, "5381xxxxxxxxx330");
            ZSP("sw", "5381xxxxxxxxx820", "", 1, "7811xxxxxxxxx820", 2, "5381xxxxxxxxx820");
            ZSP("sw", "5381xxxxxxxxx821", "", 1, "7811xxxxxxxxx821", 2, "5381xxxxxxxxx821");

            ZSP("sw", "5382xxxxxxxxx111", "", 1, "7812xxxxxxxxx111", 2, "5382xxxxxxxxx111");
            ZSP("sw", "5382xxxxxxxxx112", "", 1, "7812xxxxxxxxx112", 2, "5382xxxxxxxxx112");
            ZSP("sw", "5382xxxxxxxxx113", "", 1, "7812xxxxxxxxx113", 2, "5382xxxxxxxxx113");
            ZSP("sw", "5382xxxxxxxxx116", "", 1, "7812xxxxxxxxx116", 2, "5382xxxxxxxxx116");
            ZSP("sw", "5382xxxxxxxxx117", "", 1, "7812xxxxxxxxx117", 2, "5382xxxxxxxxx117");
            ZSP("sw", "5382xxxxxxxxx120", "", 1, "7812xxxxxxxxx120", 2, "5382xxxxxxxxx120");
            ZSP("sw", "5382xxxxxxxxx2xx", "", 1, "7812xxxxxxxxx2xx", 2, "5382xxxxxxxxx2xx");
            ZSP("sw", "5382xxxxxxxxx330", "", 1, "7812xxxxxxxxx330", 2, "5382xxxxxxxxx330");
            ZSP("sw", "5382xxxxxxxxx820", "", 1, "7812xxxxxxxxx820", 2, "5382xxxxxxxxx820");
            ZSP("sw", "5382xxxxxxxxx821", "", 1, "7812xxxxxxxxx821", 2, "5382xxxxxxxxx821");

            ZSP("sw", "5384xxxxxxxxx111", "", 1, "7814xxxxxxxxx111", 2, "5384xxxxxxxxx111");
            ZSP("sw", "5384xxxxxxxxx112", "", 1, "7814xxxxxxxxx112", 2, "5384xxxxxxxxx112");
            ZSP("sw", "5384xxxxxxxxx113", "", 1, "7814xxxxxxxxx113", 2, "5384xxxxxxxxx113");
            ZSP("sw", "5384xxxxxxxxx116", "", 1, "7814xxxxxxxxx116", 2, "5384xxxxxxxxx116");
            ZSP("sw", "5384xxxxxxxxx117", "", 1, "7814xxxxxxxxx117", 2, "5384xxxxxxxxx117");
            ZSP("sw", "5384xxxxxxxxx120", "", 1, "7814xxxxxxxxx120", 2, "5384xxxxxxxxx120");
            ZSP("sw", "5384xxxxxxxxx2xx", "", 1, "7814xxxxxxxxx2xx", 2, "5384xxxxxxxxx2xx");
            ZSP("sw", "5384xxxxxxxxx330", "", 1, "7814xxxxxxxxx330", 2, "5384xxxxxxxxx330");
            ZSP("sw", "5384xxxxxxxxx820", "", 1, "7814xxxxxxxxx820", 2, "5384xxxxxxxxx820");
            ZSP("sw", "5384xxxxxxxxx821", "", 1, "7814xxxxxxxxx821", 2, "5384xxxxxxxxx821");

            ZSP("sw", "523xxxxxxxxxx111", "", 1, "782xxxxxxxxxx111", 2, "523xxxxxxxxxx111");
            ZSP("sw", "523xxxxxxxxxx112", "", 1, "782xxxxxxxxxx112", 2, "523xxxxxxxxxx112");
            ZSP("sw", "523xxxxxxxxxx113", "", 1, "782xxxxxxxxxx113", 2, "523xxxxxxxxxx113");
            ZSP("sw", "523xxxxxxxxxx116", "", 1, "782xxxxxxxxxx116", 2, "523xxxxxxxxxx116");
            ZSP("sw", "523xxxxxxxxxx117", "", 1, "782xxxxxxxxxx117", 2, "523xxxxxxxxxx117");
            ZSP("sw", "523xxxxxxxxxx120", "", 1, "782xxxxxxxxxx120", 2, "523xxxxxxxxxx120");
            ZSP("sw", "523xxxxxxxxxx2xx", "", 1, "782xxxxxxxxxx2xx", 2, "523xxxxxxxxxx2xx");
            ZSP("sw", "523xxxxxxxxxx330", "", 1, "782xxxxxxxxxx330", 2, "523xxxxxxxxxx330");
            ZSP("sw", "523xxxxxxxxxx820", "", 1, "782xxxxxxxxxx820", 2, "523xxxxxxxxxx820");
            ZSP("sw", "523xxxxxxxxxx821", "", 1, "782xxxxxxxxxx821", 2, "523xxxxxxxxxx821");

            ZSP("sw", "531xxxxxxxxxx111", "", 1, "783xxxxxxxxxx111", 2, "531xxxxxxxxxx111");
            ZSP("sw", "531xxxxxxxxxx112", "", 1, "783xxxxxxxxxx112", 2, "531xxxxxxxxxx112");
            ZSP("sw", "531xxxxxxxxxx113", "", 1, "783xxxxxxxxxx113", 2, "531xxxxxxxxxx113");
            ZSP("sw", "531xxxxxxxxxx116", "", 1, "783xxxxxxxxxx116", 2, "531xxxxxxxxxx116");
            ZSP("sw", "531xxxxxxxxxx117", "", 1, "783xxxxxxxxxx117", 2, "531xxxxxxxxxx117");
            ZSP("sw", "531xxxxxxxxxx120", "", 1, "783xxxxxxxxxx120", 2, "531xxxxxxxxxx120");
            ZSP("sw", "531xxxxxxxxxx2xx", "", 1, "783xxxxxxxxxx2xx", 2, "531xxxxxxxxxx2xx");
            ZSP("sw", "531xxxxxxxxxx330", "", 1, "783xxxxxxxxxx330", 2, "531xxxxxxxxxx330");
            ZSP("sw", "531xxxxxxxxxx820", "", 1, "783xxxxxxxxxx820", 2, "531xxxxxxxxxx820");
            ZSP("sw", "531xxxxxxxxxx821", "", 1, "783xxxxxxxxxx821", 2, "531xxxxxxxxxx821");

            ZSP("sw", "540xxxxxxxxxx111", "", 1, "784xxxxxxxxxx111", 2, "540xxxxxxxxxx111");
            ZSP("sw", "540xxxxxxxxxx112", "", 1, "784xxxxxxxxxx112", 2, "540xxxxxxxxxx112");
            ZSP("sw", "540xxxxxxxxxx113", "", 1, "784xxxxxxxxxx113", 2, "540xxxxxxxxxx113");
            ZSP("sw", "540xxxxxxxxxx116", "", 1, "784xxxxxxxxxx116", 2, "540xxxxxxxxxx116");
            ZSP("sw", "540xxxxxxxxxx117", "", 1, "784xxxxxxxxxx117", 2, "540xxxxxxxxxx117");
            ZSP("sw", "540xxxxxxxxxx120", "", 1, "784xxxxxxxxxx120", 2, "540xxxxxxxxxx120");
            ZSP("sw", "540xxxxxxxxxx2xx", "", 1, "784xxxxxxxxxx2xx", 2, "540xxxxxxxxxx2xx");
            ZSP("sw", "540xxxxxxxxxx330", "", 1, "784xxxxxxxxxx330", 2, "540xxxxxxxxxx330");
            ZSP("sw", "540xxxxxxxxxx820", "", 1, "784xxxxxxxxxx820", 2, "540xxxxxxxxxx820");
            ZSP("sw", "540xxxxxxxxxx821", "", 1, "784xxxxxxxxxx821", 2, "540xxxxxxxxxx821");

            ZSP("sw", "538xxxxxxxxxx111", "", 1, "785xxxxxxxxxx111", 2, "538xxxxxxxxxx111");
            ZSP("sw", "538xxxxxxxxxx112", "", 1, "785xxxxxxxxxx112", 2, "538xxxxxxxxxx112");
            ZSP("sw", "538xxxxxxxxxx113", "", 1, "785xxxxxxxxxx113", 2, "538xxxxxxxxxx113");
            ZSP("sw", "538xxxxxxxxxx116", "", 1, "785xxxxxxxxxx116", 2, "538xxxxxxxxxx116");
            ZSP("sw", "538xxxxxxxxxx117", "", 1, "785xxxxxxxxxx117", 2, "538xxxxxxxxxx117");
            ZSP("sw", "538xxxxxxxxxx120", "", 1, "785xxxxxxxxxx120", 2, "538xxxxxxxxxx120");
            ZSP("sw", "538xxxxxxxxxx2xx", "", 1, "785xxxxxxxxxx2xx", 2, "538xxxxxxxxxx2xx");
            ZSP("sw", "538xxxxxxxxxx330", "", 1, "785xxxxxxxxxx330", 2, "538xxxxxxxxxx330");
            ZSP("sw", "538xxxxxxxxxx820", "", 1, "785xxxxxxxxxx820", 2, "538xxxxxxxxxx820");
            ZSP("sw", "538xxxxxxxxxx821", "", 1, "785xxxxxxxxxx821", 2, "538xxxxxxxxxx821");

            ZSP("sw", "551xxxxxxxxxx111", "", 1, "786xxxxxxxxxx111", 2, "551xxxxxxxxxx111");
            ZSP("sw", "551xxxxxxxxxx112", "", 1, "786xxxxxxxxxx112", 2, "551xxxxxxxxxx112");
            ZSP("sw", "551xxxxxxxxxx113", "", 1, "786xxxxxxxxxx113", 2, "551xxxxxxxxxx113");
            ZSP("sw", "551xxxxxxxxxx116", "", 1, "786xxxxxxxxxx116", 2, "551xxxxxxxxxx116");
            ZSP("sw", "551xxxxxxxxxx117", "", 1, "786xxxxxxxxxx117", 2, "551xxxxxxxxxx117");
            ZSP("sw", "551xxxxxxxxxx120", "", 1, "786xxxxxxxxxx120", 2, "551xxxxxxxxxx120");
            ZSP("sw", "551xxxxxxxxxx2xx", "", 1, "786xxxxxxxxxx2xx", 2, "551xxxxxxxxxx2xx");
            ZSP("sw", "551xxxxxxxxxx330", "", 1, "786xxxxxxxxxx330", 2, "551xxxxxxxxxx330");
            ZSP("sw", "551xxxxxxxxxx820", "", 1, "786xxxxxxxxxx820", 2, "551xxxxxxxxxx820");
            ZSP("sw", "551xxxxxxxxxx821", "", 1, "786xxxxxxxxxx821", 2, "551xxxxxxxxxx821");

            ZSP("sw", "560xxxxxxxxxx111", "", 1, "787xxxxxxxxxx111", 2, "560xxxxxxxxxx111");
            ZSP("sw", "560xxxxxxxxxx112", "", 1, "787xxxxxxxxxx112", 2, "560xxxxxxxxxx112");
            ZSP("sw", "560xxxxxxxxxx113", "", 1, "787xxxxxxxxxx113", 2, "560xxxxxxxxxx113");
            ZSP("sw", "560xxxxxxxxxx116", "", 1, "787xxxxxxxxxx116", 2, "560xxxxxxxxxx116");
            ZSP("sw", "560xxxxxxxxxx117", "", 1, "787xxxxxxxxxx117", 2, "560xxxxxxxxxx117");
            ZSP("sw", "560xxxxxxxxxx120", "", 1, "787xxxxxxxxxx120", 2, "560xxxxxxxxxx120");
            ZSP("sw", "560xxxxxxxxxx2xx", "", 1, "787xxxxxxxxxx2xx", 2, "560xxxxxxxxxx2xx");
            ZSP("sw", "560xxxxxxxxxx330", "", 1, "787xxxxxxxxxx330", 2, "560xxxxxxxxxx330");
            ZSP("sw", "560xxxxxxxxxx820", "", 1, "787xxxxxxxxxx820", 2, "560xxxxxxxxxx820");
            ZSP("sw", "560xxxxxxxxxx821", "", 1, "787xxxxxxxxxx821", 2, "560xxxxxxxxxx821");

            ZSP("sw", "570xxxxxxxxxx111", "", 1, "788xxxxxxxxxx111", 2, "570xxxxxxxxxx111");
            ZSP("sw", "570xxxxxxxxxx112", "", 1, "788xxxxxxxxxx112", 2, "570xxxxxxxxxx112");
            ZSP("sw", "570xxxxxxxxxx113", "", 1, "788xxxxxxxxxx113", 2, "570xxxxxxxxxx113");
            ZSP("sw", "570xxxxxxxxxx116", "", 1, "788xxxxxxxxxx116", 2, "570xxxxxxxxxx116");
            ZSP("sw", "570xxxxxxxxxx117", "", 1, "788xxxxxxxxxx117", 2, "570xxxxxxxxxx117");
            ZSP("sw", "570xxxxxxxxxx120", "", 1, "788xxxxxxxxxx120", 2, "570xxxxxxxxxx120");
            ZSP("sw", "570xxxxxxxxxx2xx", "", 1, "788xxxxxxxxxx2xx", 2, "570xxxxxxxxxx2xx");
            ZSP("sw", "570xxxxxxxxxx330", "", 1, "788xxxxxxxxxx330", 2, "570xxxxxxxxxx330");
            ZSP("sw", "570xxxxxxxxxx820", "", 1, "788xxxxxxxxxx820", 2, "570xxxxxxxxxx820");
            ZSP("sw", "570xxxxxxxxxx821", "", 1, "788xxxxxxxxxx821", 2, "570xxxxxxxxxx821");

            ZSP("sw", "583xxxxxxxxxx111", "", 1, "789xxxxxxxxxx111", 2, "583xxxxxxxxxx111");
            ZSP("sw", "583xxxxxxxxxx112", "", 1, "789xxxxxxxxxx112", 2, "583xxxxxxxxxx112");
            ZSP("sw", "583xxxxxxxxxx113", "", 1, "789xxxxxxxxxx113", 2, "583xxxxxxxxxx113");
            ZSP("sw", "583xxxxxxxxxx116", "", 1, "789xxxxxxxxxx116", 2, "583xxxxxxxxxx116");
            ZSP("sw", "583xxxxxxxxxx117", "", 1, "789xxxxxxxxxx117", 2, "583xxxxxxxxxx117");
            ZSP("sw", "583xxxxxxxxxx120", "", 1, "789xxxxxxxxxx120", 2, "583xxxxxxxxxx120");
            ZSP("sw", "583xxxxxxxxxx2xx", "", 1, "789xxxxxxxxxx2xx", 2, "583xxxxxxxxxx2xx");
            ZSP("sw", "583xxxxxxxxxx330", "", 1, "789xxxxxxxxxx330", 2, "583xxxxxxxxxx330");
            ZSP("sw", "583xxxxxxxxxx820", "", 1, "789xxxxxxxxxx820", 2, "583xxxxxxxxxx820");
            ZSP("sw", "583xxxxxxxxxx821", "", 1, "789xxxxxxxxxx821", 2, "583xxxxxxxxxx821");
            

            // These thirteen rows use one general pattern per source prefix and target the 711–719
            // range instead of the 781–789 range. They are written after all the suffix-specific
            // rows.
            ZSP("sw", "501xxxxxxxxxxxxx", "", 1, "711xxxxxxxxxxxxx", 2, "501xxxxxxxxxxxxx");
            ZSP("sw", "521xxxxxxxxxxxxx", "", 1, "711xxxxxxxxxxxxx", 2, "521xxxxxxxxxxxxx");
            ZSP("sw", "5381xxxxxxxxxxxx", "", 1, "7111xxxxxxxxxxxx", 2, "5381xxxxxxxxxxxx");
            ZSP("sw", "5382xxxxxxxxxxxx", "", 1, "7112xxxxxxxxxxxx", 2, "5382xxxxxxxxxxxx");
            ZSP("sw", "5384xxxxxxxxxxxx", "", 1, "7114xxxxxxxxxxxx", 2, "5384xxxxxxxxxxxx");
            ZSP("sw", "523xxxxxxxxxxxxx", "", 1, "712xxxxxxxxxxxxx", 2, "523xxxxxxxxxxxxx");
            ZSP("sw", "531xxxxxxxxxxxxx", "", 1, "713xxxxxxxxxxxxx", 2, "531xxxxxxxxxxxxx");
            ZSP("sw", "540xxxxxxxxxxxxx", "", 1, "714xxxxxxxxxxxxx", 2, "540xxxxxxxxxxxxx");
            ZSP("sw", "538xxxxxxxxxxxxx", "", 1, "715xxxxxxxxxxxxx", 2, "538xxxxxxxxxxxxx");
            ZSP("sw", "551xxxxxxxxxxxxx", "", 1, "716xxxxxxxxxxxxx", 2, "551xxxxxxxxxxxxx");
            ZSP("sw", "560xxxxxxxxxxxxx", "", 1, "717xxxxxxxxxxxxx", 2, "560xxxxxxxxxxxxx");
            ZSP("sw", "570xxxxxxxxxxxxx", "", 1, "718xxxxxxxxxxxxx", 2, "570xxxxxxxxxxxxx");
            ZSP("sw", "583xxxxxxxxxxxxx", "", 1, "719xxxxxxxxxxxxx", 2, "583xxxxxxxxxxxxx");

            // Closes the progress display opened at the start of A01.
            ProgressStop();

        }
        #endregion

        #region A02 zapisy safari  93

        /// <summary>
        /// Declares the series-93 rows. Sources matching 400xx–409xx, the
        /// 70x/72x/73x/74x/75x/77x/870 patterns and 490 are sent to 861. The 781–789 and 711–719
        /// patterns produced by A01 are sent to 490.
        /// </summary>
        public void A02()
        {

            ProgressStart();

            // The same `aaa` and `o` context as in A01 is registered before the rows are declared.
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o); //filia

            ZSINIT("sdowo", "93");
            ZSINIT("opis", "Przeniesienia kosztów 93");

            ZSP("sw", "400xx", "", 1, "861", 2, "400xx");
            ZSP("sw", "401xx", "", 1, "861", 2, "401xx");
            ZSP("sw", "402xx", "", 1, "861", 2, "402xx");
            ZSP("sw", "403xx", "", 1, "861", 2, "403xx");
            ZSP("sw", "404xx", "", 1, "861", 2, "404xx");
            ZSP("sw", "405xx", "", 1, "861", 2, "405xx");
            ZSP("sw", "406xx", "", 1, "861", 2, "406xx");
            ZSP("sw", "407xx", "", 1, "861", 2, "407xx");
            ZSP("sw", "408xx", "", 1, "861", 2, "408xx");
            ZSP("sw", "409xx", "", 1, "861", 2, "409xx");

            // The "701" and "702" sources use a fifteen-character pattern, one character shorter
            // than the sixteen-character patterns used for the 78x and 71x groups.
            ZSP("sm", "701xxxxxxxxxxxx", "", 2, "861", 1, "701xxxxxxxxxxxx");
            ZSP("sm", "702xxxxxxxxxxxx", "", 2, "861", 1, "702xxxxxxxxxxxx");
            // Each target prefix produced by A01 (781–789 here, 711–719 below) is passed on to the
            // single pattern "490".
            ZSP("sw", "781xxxxxxxxxxxxx", "", 1, "490", 2, "781xxxxxxxxxxxxx");
            ZSP("sw", "782xxxxxxxxxxxxx", "", 1, "490", 2, "782xxxxxxxxxxxxx");
            ZSP("sw", "783xxxxxxxxxxxxx", "", 1, "490", 2, "783xxxxxxxxxxxxx");
            ZSP("sw", "784xxxxxxxxxxxxx", "", 1, "490", 2, "784xxxxxxxxxxxxx");
            ZSP("sw", "785xxxxxxxxxxxxx", "", 1, "490", 2, "785xxxxxxxxxxxxx");
            ZSP("sw", "786xxxxxxxxxxxxx", "", 1, "490", 2, "786xxxxxxxxxxxxx");
            ZSP("sw", "787xxxxxxxxxxxxx", "", 1, "490", 2, "787xxxxxxxxxxxxx");
            ZSP("sw", "788xxxxxxxxxxxxx", "", 1, "490", 2, "788xxxxxxxxxxxxx");
            ZSP("sw", "789xxxxxxxxxxxxx", "", 1, "490", 2, "789xxxxxxxxxxxxx");

            ZSP("sw", "711xxxxxxxxxxxxx", "", 1, "490", 2, "711xxxxxxxxxxxxx");
            ZSP("sw", "712xxxxxxxxxxxxx", "", 1, "490", 2, "712xxxxxxxxxxxxx");
            ZSP("sw", "713xxxxxxxxxxxxx", "", 1, "490", 2, "713xxxxxxxxxxxxx");
            ZSP("sw", "714xxxxxxxxxxxxx", "", 1, "490", 2, "714xxxxxxxxxxxxx");
            ZSP("sw", "715xxxxxxxxxxxxx", "", 1, "490", 2, "715xxxxxxxxxxxxx");
            ZSP("sw", "716xxxxxxxxxxxxx", "", 1, "490", 2, "716xxxxxxxxxxxxx");
            ZSP("sw", "717xxxxxxxxxxxxx", "", 1, "490", 2, "717xxxxxxxxxxxxx");
            ZSP("sw", "718xxxxxxxxxxxxx", "", 1, "490", 2, "718xxxxxxxxxxxxx");
            ZSP("sw", "719xxxxxxxxxxxxx", "", 1, "490", 2, "719xxxxxxxxxxxxx");


            // Prefix 720 gets an "sw" row. Prefix 721 gets an "sm" row with a longer pattern.
            ZSP("sw", "720xx", "", 1, "861", 2, "720xx");
            ZSP("sm", "721xxxxxxxxxxxx", "", 2, "861", 1, "721xxxxxxxxxxxx");

            // "739xx" appears twice, once as "sm" and once as "sw", so both kinds of row exist for
            // that prefix.
            ZSP("sm", "739xx", "", 2, "861", 1, "739xx");
            ZSP("sw", "739xx", "", 1, "861", 2, "739xx");
            ZSP("sw", "740xx", "", 1, "861", 2, "740xx");
            // The 741 group is split by sub-pattern, and every row in it is an "sm" row. Some
            // sub-patterns are short (such as "74140"), others are long (such as
            // "74142xxxxxxxxxx").
            ZSP("sm", "7410x", "", 2, "861", 1, "7410x");
            ZSP("sm", "7411x", "", 2, "861", 1, "7411x");
            ZSP("sm", "7412x", "", 2, "861", 1, "7412x");
            ZSP("sm", "74140", "", 2, "861", 1, "74140");
            ZSP("sm", "74142xxxxxxxxxx", "", 2, "861", 1, "74142xxxxxxxxxx");
            ZSP("sm", "74143", "", 2, "861", 1, "74143");
            ZSP("sm", "74150xxxxxxxxxx", "", 2, "861", 1, "74150xxxxxxxxxx");
            ZSP("sm", "74170xxxxxxxxxx", "", 2, "861", 1, "74170xxxxxxxxxx");
            ZSP("sm", "74180", "", 2, "861", 1, "74180");
            ZSP("sm", "74190", "", 2, "861", 1, "74190");

            ZSP("sw", "750xx", "", 1, "861", 2, "750xx");
            ZSP("sm", "751xx", "", 2, "861", 1, "751xx");

            ZSP("sw", "770xx", "", 1, "861", 2, "770xx");
            ZSP("sm", "771xx", "", 2, "861", 1, "771xx");

            ZSP("sw", "870xx", "", 1, "861", 2, "870xx");

            // The row that moves "490" to 861 comes after every row above that names "490" as its
            // target.
            ZSP("sm", "490", "", 2, "861", 1, "490");

            ZSP("sm", "751xxxxxxxxxxxxx", "", 2, "861", 1, "751xxxxxxxxxxxxx");
            ProgressStop();

        }
        #endregion

        #region A03 Zamknięcie kosztów 92
        /// <summary>
        /// Closes series 92. Unlike A01, it builds no rows and sends one function call to the
        /// database.
        /// </summary>
        public void A03()
        {

            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o); //filia

            // The series code "92" is registered to match the 'O92' literal passed to the function
            // below.
            ZSINIT("sdowo", "92");

            // `koszt.zamkniecie` receives the code 'O92' plus the named parameters :rok and
            // :ksiegi, each cast to int2 (PostgreSQL smallint). This method assigns no value to
            // either parameter.
            SqlSetCommand(" SELECT koszt.zamkniecie('O92'::character varying,:rok::int2,:ksiegi::int2)");
            // SqlOpenDml executes the statement that was just set. It must follow SqlSetCommand,
            // since the command text is held between the two calls.
            SqlOpenDml();

            ProgressStop();
        }
        #endregion

        #region A04 Zamknięcie kosztów 93
        /// <summary>
        /// Same as A03 but for series 93, which A02 fills.
        /// </summary>
        public void A04()
        {

            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o); //filia

            ZSINIT("sdowo", "93");

            // The only differences from A03 are the code 'O93' and the series "93" registered
            // above.
            SqlSetCommand(" SELECT koszt.zamkniecie('O93'::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();

            ProgressStop();
        }
        #endregion

        #region A05 Zamknięcie kosztów K95 - rozliczenie kosztów kalkulacja
        /// <summary>
        /// Closes series 95 through `koszt.zamkniecie_kal` instead of `koszt.zamkniecie`, passing
        /// the code 'K95'.
        /// </summary>
        public void A05()
        {

            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o); //filia

            ZSINIT("sdowo", "95");

            // The rok/ksiegi arguments and the int2 casts are the same as in A03 and A04. Only the
            // function name and the 'K95' code differ.
            SqlSetCommand(" SELECT koszt.zamkniecie_kal('K95'::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();

            ProgressStop();
        }
        #endregion

        #region A06 Zamknięcie kosztów K96 - onstal kosztów na inwestycje
        /// <summary>
        /// Closes series 96 the same way as A05, with the code 'K96' and series "96".
        /// </summary>
        public void A06()
        {

            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o); //filia

            ZSINIT("sdowo", "96");

            // Same function as A05. 'K96' is the only argument that differs.
            SqlSetCommand(" SELECT koszt.zamkniecie_kal('K96'::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();

            ProgressStop();
        }
        #endregion

        #region A40 Kasowanie dowodu w sd 92,93
        /// <summary>
        /// Deletes cost documents through ZSDELSD. An empty answer removes all four series (92, 93,
        /// 95, 96), and a single code removes only that series. Any other input deletes nothing.
        /// </summary>
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o); //filia

            // `x` is cleared so the input box opens with an empty default rather than a value left
            // from an earlier call.
            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");

            // The literal "Cancel" is the cancel signal from MyInputBox. It is checked before the
            // emptiness test, so cancelling never triggers the delete-all branch.
            if (x == "Cancel") return;

            // An empty answer deletes all four series in the order 92, 93, 95, 96, then shows one
            // summary message.
            if (IsEmpty(x))
            {
                ZSDELSD(aaa, "92");
                ZSDELSD(aaa, "93");
                ZSDELSD(aaa, "95");
                ZSDELSD(aaa, "96");

                sm = "Wszystkie dowody kosztowe zostały skasowane";
                ShowM(sm, "Komunikat",0);
            }
            else if (!IsEmpty(x) && x != "Cancel")
            {
                // By this point `x` is non-empty and not "Cancel". Trimming lets, for example, "
                // 93 " become "93" and pass the check below.
                y = Trim(x);

                // Only the exact codes "92", "93", "95" and "96" are accepted. For example, "93"
                // passes and deletes series 93, while "91" or "9 3" fails and deletes nothing.
                g = (y == "92" || y == "93" || y == "95" || y == "96");
                if (g==true)
                {
                    ZSDELSD(aaa, y);
                    sm = "Dowody sd= " + y + " zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                }
                else
                {
                    // Rejected codes only produce this message, which says only cost documents can
                    // be deleted. ZSDELSD is not called.
                    ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0,2);
                }

            }

        }
        #endregion
        /// <summary>
        /// Empty override of the base-class Init hook: this class prepares nothing at
        /// initialisation, and its fields get their values in A00 and A40.
        /// </summary>
        public override void Init()
        {
        }
    }
    #endregion
}
