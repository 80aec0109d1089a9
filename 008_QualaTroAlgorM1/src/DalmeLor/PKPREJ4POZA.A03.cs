/*
 * Shows quantity, net, VAT and gross totals for one item row, for the whole document that row
 * belongs to, and for every document of the linked sale. A03 first draws zeros into a grid of four
 * columns and four rows. It then reads three ids: from the current record, its master and the
 * master's master. Only when all three are non-empty does it run three aggregate queries, keep
 * their rows in TSumPoz, TSum and TSumFa, and draw headers, row labels and values at the same
 * coordinates as the zeros. The fonts, colors and masks set at the start are fields that the later
 * drawing calls read.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.DalmeLor
{
    public partial class PKPREJ4POZA:
    AlgorBase
{
    public void A03()
    {
        base.RefreshPcBox();
        // Each font is built from a name, a point size and 0. Every DrawString in this method
        // passes the name "font", so these calls use the size-9 base font.
        base.font = base.Tabl(new object[]
        {
            "Verdana",
            9,
            0
        });
        this.font1 = base.Tabl(new object[]
        {
            "Verdana",
            11,
            0
        });
        this.font2 = base.Tabl(new object[]
        {
            "Verdana",
            10,
            0
        });
        // Colors are "red;green;blue" strings. Headers and labels pass color0 directly, and values
        // pass this.color, which is set to color0 here, so both draw in the same color.
        this.color0 = "64;0;64";
        this.color1 = "0;32;128";
        this.color2 = "48;128;16";
        this.color3 = "0;0;0";
        this.color_red = "255;0;0";
        this.color_blue = "0;0;255";
        this.color = this.color0;
        // Each mask has three semicolon-separated sections, for positive, negative and zero
        // values. maska gives four decimals and is used for quantities. maska2 gives two decimals
        // and is used for money, so Format(0.0, maska2) takes the zero section and yields "0.00".
        this.maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
        this.maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
        // Placeholder grid. Each column has a quantity at y=180 and net, VAT and gross at y=195,
        // 210 and 225. Quantities sit 16 pixels right of the money cells (200 vs 184, 350 vs 334,
        // and so on). Headers and labels are drawn only inside the innermost if, so a record with
        // any empty id shows just these unlabeled zeros.
        DrawString(Format(0.0, this.maska), "font", this.color, 200, 180, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 184, 195, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 184, 210, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 184, 225, 1);
        DrawString(Format(0.0, this.maska), "font", this.color, 350, 180, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 334, 195, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 334, 210, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 334, 225, 1);
        DrawString(Format(0.0, this.maska), "font", this.color, 500, 180, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 484, 195, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 484, 210, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 484, 225, 1);
        DrawString(Format(0.0, this.maska), "font", this.color, 650, 180, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 634, 195, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 634, 210, 1);
        DrawString(Format(0.0, this.maska2), "font", this.color, 634, 225, 1);
        // TGr[0] is the document id bound into the first query. TPo[0] is the item-row id for the
        // second. TFa[0], the master-master's id_mg_sprzedaz, is the sale id for the third.
        this.TGr = this.ReadFieldMaster(new string[]
        {
            "id"
        });
        this.TPo = this.ReadField(new string[]
        {
            "id"
        });
        this.TFa = this.ReadFieldMasterMaster(new string[]
        {
            "id_mg_sprzedaz"
        });
        // Each id is checked in turn. If any first element is empty, no query runs and nothing
        // beyond the zero grid is drawn.
        if (!IsEmpty(this.TGr[0]))
        {
            if (!IsEmpty(this.TPo[0]))
            {
                if (!IsEmpty(this.TFa[0]))
                {
                    // Totals for all rows of one document, returned as seven columns: quantity,
                    // then net, VAT and gross from cena1, then the same three from cena2. A row's
                    // quantity is ilosc_przel when id_mg_przeliczniki is set, otherwise ilosc.
                    // When netto_brutto is 'N', prices are taken as net: 2 × 50 at 23% gives net
                    // 100, VAT 23, gross 123. Otherwise prices are taken as gross and VAT is
                    // extracted as price × rate/(100+rate): 2 × 61.5 gives gross 123, VAT 23, net
                    // 100. Rounding to two places is applied to the sums, not to each row.
                    this.s1 = "\r\n            \t\tSELECT\r\n            \t\t\tsum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end),\r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena1*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto,\r\n            \r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1 * vat.st_vat_n/100.0),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena1*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat,\r\n            \r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1 * vat.st_vat_n/100.0),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1),2) end as brutto,\r\n            \r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto_rab,\r\n            \r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat_rab,\r\n            \r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2) end as brutto_rab\r\n            \r\n            \t\t\tFROM mg_velsavik_pozycje poz\r\n            \t\t\tJOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id AND poz.id_mg_velsavik =:id_d\r\n            \t\t\tJOIN sl_vat vat ON poz.id_sl_vat = vat.id\r\n            \t\t\tJOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id\r\n            \t\t\tGROUP BY sprz.netto_brutto\r\n            \t;";
                    // All three queries go through index 0. Each one is set, gets its parameter
                    // bound by name without the colon, is opened and is read into its own field
                    // before the next command replaces it.
                    SqlSetCommand(this.s1);
                    SqlAddParameter("id_d", this.TGr[0]);
                    base.SqlOpenQuery(0, null);
                    this.TSum = this.ReadSelect(0);
                    // Same cena2 net, VAT and gross expressions as the last three columns of the
                    // first query, but limited to the single row whose poz.id equals :idd. It
                    // returns four columns: quantity, net, VAT, gross.
                    this.s2 = "\r\n            \t\t\tSELECT\r\n            \t\t\tsum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end),\r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto_rab,\r\n            \r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat_rab,\r\n            \r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end* poz.cena2),2) end as brutto_rab\r\n            \r\n            \t\t\tFROM mg_velsavik_pozycje poz\r\n            \t\t\tJOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id AND poz.id=:idd\r\n            \t\t\tJOIN sl_vat vat ON poz.id_sl_vat = vat.id\r\n            \t\t\tJOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id\r\n            \t\t\tGROUP BY sprz.netto_brutto\r\n            \t";
                    SqlSetCommand(this.s2);
                    SqlAddParameter("idd", this.TPo[0]);
                    base.SqlOpenQuery(0, null);
                    this.TSumPoz = this.ReadSelect(0);
                    // No document filter here. The join keeps every document whose id_mg_sprzedaz
                    // matches :id_s, so the four columns sum cena2 rows across all documents of
                    // that sale.
                    this.s3 = "\r\n            \t\t\tSELECT\r\n            \t\t\tsum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end),\r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto_rab,\r\n            \r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat_rab,\r\n            \r\n            \t\t\tCASE WHEN sprz.netto_brutto = 'N' THEN\r\n            \t\t\tround(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)\r\n            \t\t\t\tELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2) end as brutto_rab\r\n            \r\n            \t\t\tFROM mg_velsavik_pozycje poz\r\n            \t\t\tJOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id\r\n            \t\t\tJOIN sl_vat vat ON poz.id_sl_vat = vat.id\r\n            \t\t\tJOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id AND sprz.id=:id_s\r\n            \t\t\tGROUP BY sprz.netto_brutto\r\n            \t";
                    SqlSetCommand(this.s3);
                    SqlAddParameter("id_s", this.TFa[0]);
                    base.SqlOpenQuery(0, null);
                    this.TSumFa = this.ReadSelect(0);
                    this.maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
                    this.maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
                    // Column headers on y=160. They are placed left of the value columns, which
                    // are right-hand-aligned at x 184/200, 334/350, 484/500 and 634/650.
                    DrawString("Wartość pozycji:", "font", this.color0, 100, 160);
                    DrawString("Wartość przed rabatem:", "font", this.color0, 220, 160);
                    DrawString("Wartość po rabacie:", "font", this.color0, 400, 160);
                    DrawString("Wartość faktury:", "font", this.color0, 580, 160);
                    // Row labels at x=10, on the same y values as the grid rows: quantity 180, net
                    // 195, VAT 210, gross 225.
                    DrawString("Ilość:", "font", this.color0, 10, 180);
                    DrawString("Netto:", "font", this.color0, 10, 195);
                    DrawString("Vat:", "font", this.color0, 10, 210);
                    DrawString("Brutto:", "font", this.color0, 10, 225);
                    // First column: the single row's totals from the second query, indexes 0 to 3.
                    DrawString(Format(this.TSumPoz[0], this.maska), "font", this.color, 200, 180, 1);
                    DrawString(Format(this.TSumPoz[1], this.maska2), "font", this.color, 184, 195, 1);
                    DrawString(Format(this.TSumPoz[2], this.maska2), "font", this.color, 184, 210, 1);
                    DrawString(Format(this.TSumPoz[3], this.maska2), "font", this.color, 184, 225, 1);
                    // Second column: the document's quantity and its cena1-based net, VAT and
                    // gross, TSum indexes 0 to 3.
                    DrawString(Format(this.TSum[0], this.maska), "font", this.color, 350, 180, 1);
                    DrawString(Format(this.TSum[1], this.maska2), "font", this.color, 334, 195, 1);
                    DrawString(Format(this.TSum[2], this.maska2), "font", this.color, 334, 210, 1);
                    DrawString(Format(this.TSum[3], this.maska2), "font", this.color, 334, 225, 1);
                    // Third column shows the same document quantity, TSum[0], again. Its money
                    // rows take the cena2-based columns 4 to 6 of the first query.
                    DrawString(Format(this.TSum[0], this.maska), "font", this.color, 500, 180, 1);
                    DrawString(Format(this.TSum[4], this.maska2), "font", this.color, 484, 195, 1);
                    DrawString(Format(this.TSum[5], this.maska2), "font", this.color, 484, 210, 1);
                    DrawString(Format(this.TSum[6], this.maska2), "font", this.color, 484, 225, 1);
                    // Fourth column: the whole sale's quantity and cena2-based totals from the
                    // third query, indexes 0 to 3.
                    DrawString(Format(this.TSumFa[0], this.maska), "font", this.color, 650, 180, 1);
                    DrawString(Format(this.TSumFa[1], this.maska2), "font", this.color, 634, 195, 1);
                    DrawString(Format(this.TSumFa[2], this.maska2), "font", this.color, 634, 210, 1);
                    DrawString(Format(this.TSumFa[3], this.maska2), "font", this.color, 634, 225, 1);
                }
            }
        }
    }
}
}
