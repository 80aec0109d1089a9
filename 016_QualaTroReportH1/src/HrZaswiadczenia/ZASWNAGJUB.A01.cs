/*
 * Prints one jubilee-gratuity decision for the person in the current row t. It builds the heading
 * and grant text from the name fields t[1] and t[2] and the year count t[7]. It then prints a
 * table of employment periods read by query s2 for that person, followed by the totals, the due
 * date t[6] and a signature placeholder. The nowa flag links successive calls: the first call
 * starts a new page only if nowa was already set, and every call sets it at the end, so each later
 * decision begins on a fresh page.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia {
    public partial class ZASWNAGJUB : ReportBase {
        public void A01() {
            if (this.nowa) {
                this.NowaStrona();
            }
            // jub and dz are kept in fields because the grant sentence, the totals row and the
            // due-date line all reuse them.
            this.jub = t[7];
            this.dz = t[6];
            // Every DruP call passes a layout key first and then seven column values. Unused
            // columns are filled with empty strings so each call keeps the same shape.
            this.DruP(new string[] {
                "p03", 
                "Dyrektor Firmy Przykładowej Sp. z o.o. w sprawie wypłaty", 
                "", 
                "", 
                "", 
                "", 
                "", 
                ""
            });
            this.DruP(new string[] {
                "p03", 
                "gratyfikacji jubileuszowej", 
                "", 
                "", 
                "", 
                "", 
                "", 
                ""
            });
            this.DruP("p03", (("Pan(i)  " + t[1]) + " ") + t[2], "", "", "", "", "", "");
            this.DruP(new string[] {
                "p03", 
                "", 
                "", 
                "", 
                "", 
                "", 
                "", 
                ""
            });
            this.DruP(new string[] {
                "p03", 
                "Na podst. Z.U.Z.P. dla pracowników Firmy Przykładowej Sp. z o.o. z dnia 29.02.2016", 
                "", 
                "", 
                "", 
                "", 
                "", 
                ""
            });
            this.DruP(new string[] {
                "p03", 
                "", 
                "przyznaję", 
                "", 
                "", 
                "", 
                "", 
                ""
            });
            this.DruP("p03", (((("Panu(i)  " + t[1]) + " ") + t[2]) + " gratyfikację jubileuszową za " + this.jub) + " lat pracy.", "", "", "", "", "", "");
            this.DruP(new string[] {
                "p03", 
                "", 
                "uzasadnienie", 
                "", 
                "", 
                "", 
                "", 
                ""
            });
            this.DruP("p03", ((("Na postawie zaświadczeń pracy ustalam, że Pan(i) " + t[1]) + " ") + t[2]) + " przepracował(a):", "", "", "", "", "", "");
            this.LineMove(1, "p01");
            // These two lines together form the table heading. The last three columns, years,
            // months and days, line up with sr[4], sr[5] and sr[6] in the rows below.
            this.DruP(new string[] {
                "p01", 
                "Lp.", 
                "Nazwa            ", 
                "Okres       ", 
                "Sposób rozwiązania", 
                "", 
                "Przepracowano", 
                ""
            });
            this.DruP(new string[] {
                "p02", 
                "  ", 
                "przedsiębiorstwa ", 
                "zatrudnienia", 
                "umowy o pracę", 
                "lat", 
                "mc", 
                "dni"
            });
            // The three parameters are bound before the query is opened in slot 1, which is the
            // slot SqlRead reads from.
            this.SqlSetCommand(this.s2);
            this.SqlAddParameter("_rok", this._roki);
            this.SqlAddParameter("_id_umowy", t[9]);
            this.SqlAddParameter("_id_perso", t[8]);
            this.SqlOpenQuery(1, null);
            // The counter is reset for each decision, so numbering restarts at 1 on every
            // certificate.
            this.l_p = 0;
            dynamic sr;
            while (this.SqlRead(1, out sr)) {
                // The counter also rises on leave rows, which never print it. For example, rows
                // employment, leave, employment print as numbers 1 and 3.
                this.l_p += 1;
                // A row with a non-empty sr[1] is an employment period and prints on two lines,
                // with sr[2] on the second. An empty sr[1] marks unpaid leave deducted from the
                // service time.
                if (sr[1] != "") {
                    this.DruP("p04", this.l_p, sr[0], sr[1], sr[3], sr[4], sr[5], sr[6]);
                    this.DruP("p05", "", "", sr[2], "", "", "", "");
                } else {
                    this.DruP("p06", "", "Okres urlopu bezpłatnego odliczony od czasu zatrudnienia", "", "", sr[4], sr[5], sr[6]);
                }
            }
            // The total shows only jub in the years column. It is not summed from the printed
            // rows.
            this.DruP("p06", "", "Razem:", "", "", this.jub, "", "");
            this.LineMove(1, "p01");
            this.DruP("p03", ("RAZEM okres " + this.jub) + " lat stanowiący podstawę do ustalenia prawa i wysokości gratyfikacji ", "", "", "", "", "", "");
            this.DruP(new string[] {
                "p03", 
                "jubileuszowej.", 
                "", 
                "", 
                "", 
                "", 
                "", 
                ""
            });
            this.DruP("p03", (("Gratyfikacja za " + this.jub) + " lat przypada na dzień ") + this.dz, "", "", "", "", "", "");
            // Five blank lines leave room above the date-and-signature line.
            this.LineMove(5, "p01");
            this.DruP(new string[] {
                "p03", 
                "\t\t", 
                "\t\t", 
                "\t", 
                "\t", 
                ".................", 
                "\t", 
                "\t"
            });
            this.DruP(new string[] {
                "p03", 
                "\t\t", 
                "\t\t", 
                "\t", 
                "\t", 
                "(data i podpis)", 
                "\t", 
                "\t"
            });
            // This is set here so that the next call's check at the top starts a new page.
            this.nowa = true;
        }
    }
}
