/*
 * A20 prints the closing block of an invoice. When j is 0, it first takes the total R from the FAK
 * summary table, formats it with a mask and the currency suffix, and spells it out in words. It
 * then reads an order number from mg_sprzedaz. Two passes of a loop (ix 0 and 1) print the VAT and
 * FAK summaries, the amount due, the signature rows and the supplier and order numbers. Last, for
 * an ORYGINAŁ with druk_przelew set, A50 runs, on a new page if poz_y has reached 200.
 */
namespace QualaTro.Report.M1.MgFakturaSql
{
    using System;
    using QualaTro.Algor;

    public partial class GFAKTURASQL : ReportBase
    {
        public void A20()
        {
            base.TZamOK = false;
            // f is true when the invoice number contains "KR". Together with c_lang "ANJ", it
            // controls the currency suffix below and the FAK_J print in the loop.
            base.f = this.Contains(base.TKlient["nr_faktury"], "KR");
            if (base.j == 0)
            {
                if (base.c_lang == "ANJ" && base.f)
                {
                    // This must run before DTVSum and DTVRead, because c_razem is the row key they
                    // use.
                    base.c_razem = base.c_razem + " " + base.symbw;
                }
                this.DTVSum("VAT", "FAK", base.c_razem);
                this.DTVSum("VAT_J", "FAK_J", base.c_razem_j);
                if (base.TKlient["netto_brutto"] == "N")
                {
                    // Net-mode invoices take column 5 of the c_razem row. Gross-mode invoices take
                    // column 2.
                    base.R = this.DTVRead("FAK", base.c_razem, 5);
                    if (base.a_wers == "N_ZW")
                    {
                        // The N_ZW variant also reads columns 6, 2 and 4. Column 6 is spelled with
                        // euro and cent words, the other two with Slownie.
                        base.R_netto_wal = this.DTVRead("FAK", base.c_razem, 6);
                        base.R_netto_zl = this.DTVRead("FAK", base.c_razem, 2);
                        base.R_vat_zl = this.DTVRead("FAK", base.c_razem, 4);
                        base.slownie_netto_wal = this.SlownieW(base.R_netto_wal, " euro ", "cent");
                        base.slownie_netto_zl = this.Slownie(base.R_netto_zl);
                        base.slownie_vat_zl = this.Slownie(base.R_vat_zl);
                    }
                }
                else if (base.TKlient["netto_brutto"] == "B")
                {
                    base.R = this.DTVRead("FAK", base.c_razem, 2);
                }
                // If netto_brutto is neither "N" nor "B", R is not assigned here. An empty R
                // becomes 0 before it is formatted and spelled.
                if (this.IsEmpty(base.R))
                {
                    base.R = 0;
                }
                base.maska = "####### ### ##0.00;-####### ### ##0.00;0.00";
                base.format = this.Format(base.R, base.maska) + base.c_pln;
                // When c_zwal is "Z", Slownie spells R. Otherwise SlownieW spells it with symbw
                // and "/100".
                if (base.c_zwal == "Z")
                {
                    base.slownie = this.Slownie(base.R);
                }
                else
                {
                    base.slownie = this.SlownieW(base.R, base.symbw, "/100");
                }
            }
            // The query returns the sale's konto only when the newest nf_cnf row has idfirm 'VIN'
            // and the trimmed konto is non-empty. In every other case it returns 'NIE', and that
            // value is skipped at print time.
            string cmd = " select case when (select idfirm from iksys.nf_cnf order by id desc limit 1  ) = 'VIN' then (SELECT coalesce(case when length(trim(konto)) > 0 then konto else null end ,'NIE') FROM mg_sprzedaz WHERE id=:idd) ELSE 'NIE' END ";
            base.SqlSetCommand(cmd, 0);
            this.SqlAddParameter("idd", base.TKlient["id"]);
            base.SqlOpenQuery(0, null);
            base.TZam = (object[])this.ReadSelect(0);
            // TZamOK was reset to false at the start, so it is true only if this select succeeded.
            base.TZamOK = base.IsSelect;

            for (int ix = 0; ix <= 1; ix++)
            {
                this.AutoMin(ix);
                // The VAT summary uses layout p15, or p16 when druk_rab is set. Without druk_vat,
                // one line is skipped instead.
                if (base.TKlient["druk_vat"])
                {
                    if (!base.TKlient["druk_rab"])
                    {
                        this.DTVDru("VAT", "p15", "tpv");
                    }
                    else
                    {
                        this.DTVDru("VAT", "p16", "tpv");
                    }
                }
                else
                {
                    this.LineMove(1, 1);
                }
                this.DTVDru("FAK", base.p34, "tpr");
                if (base.c_lang == "ANJ" && base.f)
                {
                    this.DTVDru("FAK_J", base.p34, "tpo");
                }
                // With bTermp set, A27 prints the payment part. Otherwise the amount due is
                // printed with format and its spelled-out form.
                if (base.bTermp)
                {
                    this.A27();
                }
                else
                {
                    this.LineMove(1, "e02");
                    this.DruP("e02", base.c_razem_do_zaplaty, base.format);
                    this.DruY("e03", base.c_slownie + " :", base.slownie);
                    // For N_ZW, a blank line and a heading come before the three spelled net and
                    // VAT amounts.
                    if (base.a_wers == "N_ZW")
                    {
                        this.DruY(new object[]
                        {
                            "e03",
                            ""
                        });
                        this.DruY(new object[]
                        {
                            "e03",
                            "Do zapłaty"
                        });
                        this.DruY("e03", "Netto w EUR :", base.slownie_netto_wal);
                        this.DruY("e03", "Netto w PLN :", base.slownie_netto_zl);
                        this.DruY("e03", "Vat w PLN   :", base.slownie_vat_zl);
                    }
                }
                // abcNADRUK is set to "B" before the first A71 call and to "C" before the second.
                base.abcNADRUK = "B";
                this.A71();
                // A10 runs only on the second pass, and only when il_rek_poza_vat is positive.
                if (ix == 1 && base.il_rek_poza_vat > 0)
                {
                    this.A10();
                }
                this.LineMove(4, "p11");
                this.DruP("u04", "", "                                       ", base.sporz_name, base.TKlient["nazwisko"]);
                this.DruP("u04", "", "._____________________________________.", base.sporz_kres, ".______________________________________.");
                this.DruP("u04", "", base.c_podpis_nabywca1, base.sporz_opis, base.c_podpis_sprzedawca1);
                this.DruP("u04", "", base.c_podpis_nabywca2, "", base.c_podpis_sprzedawca2);
                this.DruP("u04", "", base.c_podpis_nabywca3, "", base.c_podpis_sprzedawca3);
                base.abcNADRUK = "C";
                this.A71();
                this.LineMove(2, "e01");
                // "NIE" means no supplier number, so nothing is printed for it.
                if (base.TKlient["n_opis"] != "NIE")
                {
                    this.DruP("e01", "Nr dostawcy:", base.TKlient["n_opis"]);
                }
                if (base.TZamOK)
                {
                    if (base.TZam[0] != "NIE")
                    {
                        this.DruP("e01", "Nr zamówienia:", base.TZam[0]);
                    }
                }
            }
            // The position after both passes decides the page break. Below 200, A50 prints on the
            // current page. Otherwise a new page comes first. Copies print no transfer.
            base.poz_y = this.GetPosY();
            if (base.TKlient["druk_przelew"])
            {
                if (base.poz_y < 200)
                {
                    if (base.orgkop == "ORYGINAŁ")
                    {
                        this.A50();
                        return;
                    }
                }
                else if (base.orgkop == "ORYGINAŁ")
                {
                    this.NowaStrona(true);
                    this.A50();
                }
            }
        }
    }
}
