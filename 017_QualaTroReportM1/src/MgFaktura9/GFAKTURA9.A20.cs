/*
 * Prints the closing part of the invoice. When j is 0 it adds the VAT table into the FAK totals,
 * picks the amount due, formats it and spells it out in words. It then looks up a value from
 * mg_sprzedaz once and runs a two-pass loop that prints the VAT and FAK tables, the amount due,
 * the signature block and the supplier and order numbers. Fields set earlier, such as format,
 * slownie and TZam, are read inside the loop, so the j==0 block and the query must run first.
 * Last, for the original copy with transfer printing on, it calls A50.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9
{
    public partial class GFAKTURA9 : ReportBase
    {
        public void A20()
        {
            TZamOK = false;
            // f is true when the invoice number contains "KR". Together with c_lang "ANJ" it
            // controls the symbw suffix and the printing of the FAK_J table.
            f = Contains(TKlient["nr_faktury"], "KR");
            // When j is not 0 the totals are not summed again, and format and slownie keep
            // whatever values they already hold when the loop prints them.
            if (j == 0)
            {
                if (c_lang == "ANJ" && f)
                {
                    // The suffix is added to the key before summing, so FAK is both written and
                    // read under the suffixed key.
                    c_razem = c_razem + " " + symbw;
                }
                DTVSum("VAT", "FAK", c_razem);
                DTVSum("VAT_J", "FAK_J", c_razem_j);
                // Column 5 of the FAK row is used for "N" and column 2 for "B". Any other value
                // leaves R as it was, and an empty R becomes 0 below.
                if (TKlient["netto_brutto"] == "N")
                {
                    R = DTVRead("FAK", c_razem, 5);
                    if (a_wers == "N_ZW")
                    {
                        // The N_ZW variant reads columns 6, 2 and 4 and spells each out, the first
                        // with euro/cent units, for the extra lines printed after the amount in
                        // words.
                        R_netto_wal = DTVRead("FAK", c_razem, 6);
                        R_netto_zl = DTVRead("FAK", c_razem, 2);
                        R_vat_zl = DTVRead("FAK", c_razem, 4);
                        slownie_netto_wal = SlownieW(R_netto_wal, " euro ", "cent");
                        slownie_netto_zl = Slownie(R_netto_zl);
                        slownie_vat_zl = Slownie(R_vat_zl);
                    }
                }
                else if (TKlient["netto_brutto"] == "B")
                {
                    R = DTVRead("FAK", c_razem, 2);
                }
                if (IsEmpty(R))
                {
                    R = 0;
                }
                // The mask has three sections, for positive, negative and zero values.
                maska = "####### ### ##0.00;-####### ### ##0.00;0.00";
                format = Format(R, maska) + c_pln;
                // Złoty invoices are spelled with Slownie, except language ANE, which sets symbw
                // to EUR and uses SlownieW with a /100 fraction. Other currencies always use
                // SlownieW with the current symbw.
                if (c_zwal == "Z")
                {
                    if (c_lang == "ANE")
                    {
                        symbw = "EUR";
                        slownie = SlownieW(R, symbw, "/100");
                    }
                    else
                    {
                        slownie = Slownie(R);
                    }
                }
                else
                {
                    slownie = SlownieW(R, symbw, "/100");
                }
            }
            // The query returns this sale's konto only when the newest nf_cnf row has idfirm 'VIN'
            // and konto is not blank. Otherwise it returns 'NIE', the marker the loop checks
            // before printing the order number.
            SqlSetCommand(" select case when (select idfirm from iksys.nf_cnf order by id desc limit 1  ) = 'VIN' then (SELECT coalesce(case when length(trim(konto)) > 0 then konto else null end ,'NIE') FROM mg_sprzedaz WHERE id=:idd) ELSE 'NIE' END ", 0);
            SqlAddParameter("idd", TKlient["id"]);
            SqlOpenQuery(0, null);
            TZam = (object[])ReadSelect(0);
            // TZamOK records whether the read returned a row, and TZam[0] is read only when it is
            // true.
            TZamOK = IsSelect;
            // The body runs twice. bf is passed to AutoMin, and A10 runs only on the second pass.
            for (int bf = 0; bf < 2; bf++)
            {
                AutoMin(bf);
                // druk_rab chooses the p15 or p16 layout of the VAT table. With druk_vat off, the
                // table is replaced by one line of spacing.
                if (TKlient["druk_vat"])
                {
                    if (!TKlient["druk_rab"])
                    {
                        DTVDru("VAT", "p15", "tpv");
                    }
                    else
                    {
                        DTVDru("VAT", "p16", "tpv");
                    }
                }
                else
                {
                    LineMove(1, 1);
                }
                DTVDru("FAK", p34, "tpr");
                if (c_lang == "ANJ" && f)
                {
                    DTVDru("FAK_J", p34, "tpo");
                }
                // When bTermp is set, A27 prints the amount-due block. Otherwise the formatted
                // total and the spelled amount from above are printed.
                if (bTermp)
                {
                    A27();
                }
                else
                {
                    LineMove(1, "e02");
                    DruP("e02", c_razem_do_zaplaty, format);
                    DruY("e03", c_slownie + " :", slownie);
                    if (a_wers == "N_ZW")
                    {
                        DruY(new object[] { "e03", "" });
                        DruY(new object[] { "e03", "Do zapłaty" });
                        DruY("e03", "Netto w EUR :", slownie_netto_wal);
                        DruY("e03", "Netto w PLN :", slownie_netto_zl);
                        DruY("e03", "Vat w PLN   :", slownie_vat_zl);
                    }
                }
                // abcNADRUK is set before each A71 call, "B" here and "C" after the signature
                // block, so A71 reads it as shared state.
                abcNADRUK = "B";
                A71();
                if (bf == 1 && il_rek_poza_vat > 0)
                {
                    A10();
                }
                // Four empty u04 rows leave space above the signature lines.
                DruP(new string[] { "u04", "", "", "", "" });
                DruP(new string[] { "u04", "", "", "", "" });
                DruP(new string[] { "u04", "", "", "", "" });
                DruP(new string[] { "u04", "", "", "", "" });
                DruP("u04", "", "                                       ", sporz_name, TKlient["nazwisko"]);
                DruP("u04", "", "._____________________________________.", sporz_kres, ".______________________________________.");
                DruP("u04", "", c_podpis_nabywca1, sporz_opis, c_podpis_sprzedawca1);
                DruP("u04", "", c_podpis_nabywca2, "", c_podpis_sprzedawca2);
                DruP("u04", "", c_podpis_nabywca3, "", c_podpis_sprzedawca3);
                abcNADRUK = "C";
                A71();
                LineMove(2, "e01");
                // A value of "NIE" in n_opis suppresses the "Nr dostawcy" line.
                if (TKlient["n_opis"] != "NIE")
                {
                    DruP("e01", "Nr dostawcy:", TKlient["n_opis"]);
                }
                if (TZamOK)
                {
                    if (TZam[0] != "NIE")
                    {
                        DruP("e01", "Nr zamówienia:", TZam[0]);
                    }
                }
            }
            poz_y = GetPosY();
            if (TKlient["druk_przelew"])
            {
                // The original copy calls A50 on the same page when the position is below 200, and
                // after NowaStrona(true) otherwise. Copies skip A50.
                if (poz_y < 200)
                {
                    if (orgkop == "ORYGINAŁ")
                    {
                        A50();
                        return;
                    }
                }
                else
                {
                    if (orgkop == "ORYGINAŁ")
                    {
                        NowaStrona(true);
                        A50();
                    }
                }
            }
        }
    }
}
