/*
 * Draws a four-column summary of quantity and net, VAT and gross amounts. Zero placeholders are
 * drawn first. Once the master, current and master-master records all supply ids, three SQL
 * aggregates are run and their results are drawn at the same coordinates. The queries total one
 * position, every position of the enclosing document, and every position tied to the sale, with
 * formulas that switch on whether the sale's prices are net ('N') or gross. State lives in fields
 * of the partial class, and each query runs in the order SqlSetCommand, SqlAddParameter,
 * SqlOpenQuery, ReadSelect.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.DalmeLor
{
    public partial class PKPREJ3POZA : AlgorBase
    {
        /// <summary>
        /// Each query result is read by index, so the column order in the SELECT lists must match
        /// the indexes used in the DrawString calls at the end.
        /// </summary>
        public void A03()
        {
            RefreshPcBox();
            font = Tabl("Verdana", 9, 0);
            font1 = Tabl("Verdana", 11, 0);
            font2 = Tabl("Verdana", 10, 0);
            // Colors are kept as "R;G;B" strings, and color points at color0, so labels and values
            // share one color.
            color0 = "64;0;64";
            color1 = "0;32;128";
            color2 = "48;128;16";
            color3 = "0;0;0";
            color_red = "255;0;0";
            color_blue = "0;0;255";
            color = color0;

            // maska gives quantities four decimals and maska2 gives money two. The three
            // semicolon-separated sections are laid out as positive, negative and zero.
            maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";

            // Placeholder block for four columns: quantity at y 180, then net, VAT and gross at
            // 195, 210 and 225. In each column the quantity sits 16 px right of the money values,
            // for example 200 against 184.
            DrawString(Format(0.00, maska), "font", color, 200, 180, 1);
            DrawString(Format(0.00, maska2), "font", color, 184, 195, 1);
            DrawString(Format(0.00, maska2), "font", color, 184, 210, 1);
            DrawString(Format(0.00, maska2), "font", color, 184, 225, 1);

            DrawString(Format(0.00, maska), "font", color, 350, 180, 1);
            DrawString(Format(0.00, maska2), "font", color, 334, 195, 1);
            DrawString(Format(0.00, maska2), "font", color, 334, 210, 1);
            DrawString(Format(0.00, maska2), "font", color, 334, 225, 1);

            DrawString(Format(0.00, maska), "font", color, 500, 180, 1);
            DrawString(Format(0.00, maska2), "font", color, 484, 195, 1);
            DrawString(Format(0.00, maska2), "font", color, 484, 210, 1);
            DrawString(Format(0.00, maska2), "font", color, 484, 225, 1);

            DrawString(Format(0.00, maska), "font", color, 650, 180, 1);
            DrawString(Format(0.00, maska2), "font", color, 634, 195, 1);
            DrawString(Format(0.00, maska2), "font", color, 634, 210, 1);
            DrawString(Format(0.00, maska2), "font", color, 634, 225, 1);

            // TGr is the master record's id, TPo is the current record's id, and TFa is the sale
            // id taken from the master's master. Each is read by its first element.
            TGr = ReadFieldMaster("id");
            TPo = ReadField("id");
			TFa = ReadFieldMasterMaster("id_mg_sprzedaz");

            // If any id is empty, the method stops before running a query, so only the zero
            // placeholders stay on screen.
            if (IsEmpty(TGr[0 ])) return;
            if (IsEmpty(TPo[0 ])) return;
			if (IsEmpty(TFa[0 ])) return;

            // This query sums every position of the document with id TGr. Quantity uses
            // ilosc_przel when a converter id is set and ilosc otherwise. Columns 1-3 price by
            // cena1 and columns 4-6 by cena2. Net prices ('N'), quantity 2, cena 100, rate 23: net
            // 200, VAT 46, gross 246. Gross prices, quantity 1, cena 123, rate 23: VAT
            // 123*0.23/1.23 = 23, net 100, gross 123. Each figure is rounded on its own, so gross
            // may differ from net plus VAT by a cent.
            s1 =
            		@"
            		SELECT
            			sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end),
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena1*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto,

            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena1*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat,

            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena1),2) end as brutto,

            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto_rab,

            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat_rab,

            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2) end as brutto_rab

            			FROM mg_velsavik_pozycje poz
            			JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id AND poz.id_mg_velsavik =:id_d
            			JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            			JOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id
            			GROUP BY sprz.netto_brutto
            	;";

                // The named parameter id_d binds to the :id_d placeholder in s1, which limits
                // positions to the master document.
                SqlSetCommand(s1);
                SqlAddParameter("id_d", TGr[0 ]);
                SqlOpenQuery();
                TSum = ReadSelect();

                // Same cena2 formulas as s1 but filtered to a single position (poz.id = :idd). It
                // returns only quantity, net, VAT and gross, at indexes 0-3.
                s2 =
                		@"
            			SELECT
            			sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end),
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto_rab,

            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat_rab,

            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end* poz.cena2),2) end as brutto_rab

            			FROM mg_velsavik_pozycje poz
            			JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id AND poz.id=:idd
            			JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            			JOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id
            			GROUP BY sprz.netto_brutto
            	";

            // TPo supplies the current position id, so the first column reflects the selected row
            // only.
            SqlSetCommand(s2);
			SqlAddParameter("idd", TPo[0 ]);
			SqlOpenQuery();
			TSumPoz = ReadSelect();

            // Totals cena2 amounts over every position of every document whose sale is TFa. The
            // filter sits on the sale join, not on the document, so the figures can cover more
            // than the master document alone.
            s3 =  @"
            			SELECT
            			sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end),
            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) - sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as netto_rab,

            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end*cena2*(vat.st_vat_n/100.0/(1.0+(vat.st_vat_n/100.0)))),2) end as vat_rab,

            			CASE WHEN sprz.netto_brutto = 'N' THEN
            			round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2) + sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2 * vat.st_vat_n/100.0),2)
            				ELSE round(sum(case when poz.id_mg_przeliczniki is null then poz.ilosc else poz.ilosc_przel end * poz.cena2),2) end as brutto_rab

            			FROM mg_velsavik_pozycje poz
            			JOIN mg_velsavik velsavik ON poz.id_mg_velsavik = velsavik.id
            			JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            			JOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id AND sprz.id=:id_s
            			GROUP BY sprz.netto_brutto
            	";

                // Results land in TSumFa with the same four-column layout as TSumPoz.
                SqlSetCommand(s3);
                SqlAddParameter("id_s", TFa[0 ]);
                SqlOpenQuery();
                TSumFa = ReadSelect();

                maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
                maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";

                // Header x positions (100, 220, 400, 580) stand apart from the value x positions
                // (184-200, 334-350, 484-500, 634-650). Moving a column means changing both.
                DrawString("Wartość pozycji:", "font", color0, 100, 160);
                DrawString("Wartość przed rabatem:", "font", color0, 220, 160);
                DrawString("Wartość po rabacie:", "font", color0, 400, 160);
                DrawString("Wartość faktury:", "font", color0, 580, 160);

                DrawString("Ilość:", "font", color0, 10, 180);
                DrawString("Netto:", "font", color0, 10, 195);
                DrawString("Vat:", "font", color0, 10, 210);
                DrawString("Brutto:", "font", color0, 10, 225);

                // Column one takes TSumPoz, the selected position after discount, using indexes
                // 0-3 of s2.
                DrawString(Format(TSumPoz[0], maska), "font", color, 200, 180, 1);
                DrawString(Format(TSumPoz[1], maska2), "font", color, 184, 195, 1);
                DrawString(Format(TSumPoz[2], maska2), "font", color, 184, 210, 1);
                DrawString(Format(TSumPoz[3], maska2), "font", color, 184, 225, 1);

                // Column two takes quantity plus the cena1 net, VAT and gross from s1 (indexes
                // 0-3), the values before discount.
                DrawString(Format(TSum[0], maska), "font", color, 350, 180, 1);
                DrawString(Format(TSum[1], maska2), "font", color, 334, 195, 1);
                DrawString(Format(TSum[2], maska2), "font", color, 334, 210, 1);
                DrawString(Format(TSum[3], maska2), "font", color, 334, 225, 1);

                // Column three reuses the s1 quantity at index 0 but takes the cena2 amounts at
                // indexes 4-6. Reordering the s1 SELECT would shift these.
                DrawString(Format(TSum[0], maska), "font", color, 500, 180, 1);
                DrawString(Format(TSum[4], maska2), "font", color, 484, 195, 1);
                DrawString(Format(TSum[5], maska2), "font", color, 484, 210, 1);
                DrawString(Format(TSum[6], maska2), "font", color, 484, 225, 1);

				// Column four takes TSumFa, the sale-wide cena2 totals from s3, using indexes 0-3.
				DrawString(Format(TSumFa[0], maska), "font", color, 650, 180, 1);
                DrawString(Format(TSumFa[1], maska2), "font", color, 634, 195, 1);
                DrawString(Format(TSumFa[2], maska2), "font", color, 634, 210, 1);
                DrawString(Format(TSumFa[3], maska2), "font", color, 634, 225, 1);
        }
    }
}
