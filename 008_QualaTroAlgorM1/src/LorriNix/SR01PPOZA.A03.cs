/*
 * Draws a panel of quantity, net, VAT and gross totals in four columns: one position, a whole
 * document at two price levels, and every document linked to a sales record. A03 first fills every
 * value slot with zeros. It then reads ids from the current record, its master and the master's
 * master, and stops if any is empty. Otherwise three aggregate queries run one after another
 * through the shared SqlSetCommand, SqlAddParameter, SqlOpenQuery and ReadSelect sequence, each
 * result kept in its own field. Labels are drawn next, and then the formatted totals on the same
 * coordinates as the zeros.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;
using Microsoft.CSharp;
namespace QualaTro.Algor.M1.LorriNix


{
    public partial class SR01PPOZA : AlgorBase
    {

        /// <summary>
        /// Values sit on one grid: column x steps by 150 (200, 350, 500, 650) and rows step by 15
        /// from y 180 to 225. The zeros and the real totals use the same grid, so a change to one
        /// set of coordinates must be made to the other as well.
        /// </summary>
        public void A03()
        {

            RefreshPcBox();

            font = Tabl("Verdana", 9, 0);
            font1 = Tabl("Verdana", 11, 0);
            font2 = Tabl("Verdana", 10, 0);

            // Colours are written as three semicolon-separated components. The field color, used
            // for every value below, starts equal to color0, which the labels use too.
            color0 = "64;0;64";
            color1 = "0;32;128";
            color2 = "48;128;16";
            color3 = "0;0;0";
            color_red = "255;0;0";
            color_blue = "0;0;255";
            color = color0;

            // maska keeps four decimals and is used only for the quantity row; maska2 keeps two
            // decimals for the net, VAT and gross rows.
            maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";

            // The zeros go in before any id is checked, so every slot is still filled if the
            // method returns early. In each column the quantity slot sits 16 to the right of the
            // money slots.
            DrawString((Format(0d, maska)), "font", color, 200, 180, 1);
            DrawString((Format(0d, maska2)), "font", color, 184, 195, 1);
            DrawString((Format(0d, maska2)), "font", color, 184, 210, 1);
            DrawString((Format(0d, maska2)), "font", color, 184, 225, 1);

            DrawString((Format(0d, maska)), "font", color, 350, 180, 1);
            DrawString((Format(0d, maska2)), "font", color, 334, 195, 1);
            DrawString((Format(0d, maska2)), "font", color, 334, 210, 1);
            DrawString((Format(0d, maska2)), "font", color, 334, 225, 1);

            DrawString((Format(0d, maska)), "font", color, 500, 180, 1);
            DrawString((Format(0d, maska2)), "font", color, 484, 195, 1);
            DrawString((Format(0d, maska2)), "font", color, 484, 210, 1);
            DrawString((Format(0d, maska2)), "font", color, 484, 225, 1);

            DrawString((Format(0d, maska)), "font", color, 650, 180, 1);
            DrawString((Format(0d, maska2)), "font", color, 634, 195, 1);
            DrawString((Format(0d, maska2)), "font", color, 634, 210, 1);
            DrawString((Format(0d, maska2)), "font", color, 634, 225, 1);

            // TPo comes from the current record, TGr from its master and TFa from the master's
            // master; only element 0 of each is used.
            TGr = ReadFieldMaster("id");
            TPo = ReadField("id");
            TFa = ReadFieldMasterMaster("id");

            // A missing id ends the method before the queries and before the headings are drawn,
            // so the panel then shows only the bare zeros, with no labels.
            if (IsEmpty(TGr[0])) return;
            if (IsEmpty(TPo[0])) return;
            if (IsEmpty(TFa[0])) return;

            // Quantity per row is ilosc_przel when id_mg_przeliczniki is set, else ilosc. With
            // netto_brutto 'N' prices are net: for quantity 2 at price 10 and a rate of 23, net is
            // 20.00, VAT is 20*0.23 = 4.60 and gross is 24.60. Otherwise prices are gross: for
            // quantity 2 at 12.30, gross is 24.60, VAT is 24.60*0.23/1.23 = 4.60 and net is
            // 24.60-4.60 = 20.00. The first four columns use cena1; the _rab columns repeat the
            // same formulas on cena2.
            s1 = @"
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
            	";
            SqlSetCommand(s1);
            // TGr holds the document id, matching the filter poz.id_mg_velsavik.
            SqlAddParameter("id_d", TGr[0]);
            SqlOpenQuery();
            // TSum holds, in order, quantity, then net, VAT and gross on cena1, then net, VAT and
            // gross on cena2, indices 0 to 6.
            TSum = ReadSelect();

            // These are the same cena2 formulas as the _rab part of s1, filtered by poz.id to a
            // single position. TSumPoz therefore holds quantity, net, VAT and gross at indices 0
            // to 3.
            s2 = @"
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
            SqlSetCommand(s2);
            // The position id comes from the current record, not from its master.
            SqlAddParameter("idd", TPo[0]);
            SqlOpenQuery();
            TSumPoz = ReadSelect();

            // The filter sits on the sales join rather than the document join. The sums therefore
            // cover every document whose id_mg_sprzedaz matches, and every position in those
            // documents.
            s3 = @"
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
            SqlSetCommand(s3);
            // The sales id comes from the master's master record.
            SqlAddParameter("id_s", TFa[0]);
            SqlOpenQuery();
            TSumFa = ReadSelect();

            maska = "####### ### ##0.0000;-####### ### ##0.0000;0.0000";
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";



            // Headings and row labels are drawn only after all three ids were found and the
            // queries ran.
            DrawString("Wartość pozycji:", "font", color0, 100, 160);
            DrawString("Wartość przed rabatem:", "font", color0, 220, 160);
            DrawString("Wartość po rabacie:", "font", color0, 400, 160);
            DrawString("Wartość faktury:", "font", color0, 580, 160);

            DrawString("Ilość:", "font", color0, 10, 180);
            DrawString("Netto:", "font", color0, 10, 195);
            DrawString("Vat:", "font", color0, 10, 210);
            DrawString("Brutto:", "font", color0, 10, 225);

            // The first column shows the single position's cena2 totals from s2.
            DrawString((Format((TSumPoz[0]), maska)), "font", color, 200, 180, 1);
            DrawString((Format((TSumPoz[1]), maska2)), "font", color, 184, 195, 1);
            DrawString((Format((TSumPoz[2]), maska2)), "font", color, 184, 210, 1);
            DrawString((Format((TSumPoz[3]), maska2)), "font", color, 184, 225, 1);

            // The second column uses the cena1 totals of the whole document, TSum indices 1 to 3.
            DrawString((Format((TSum[0]), maska)), "font", color, 350, 180, 1);
            DrawString((Format((TSum[1]), maska2)), "font", color, 334, 195, 1);
            DrawString((Format((TSum[2]), maska2)), "font", color, 334, 210, 1);
            DrawString((Format((TSum[3]), maska2)), "font", color, 334, 225, 1);

            // The third column reuses the document quantity TSum[0], because both price levels
            // come from the same sum of quantities; its money rows are the cena2 totals at indices
            // 4 to 6.
            DrawString((Format((TSum[0]), maska)), "font", color, 500, 180, 1);
            DrawString((Format((TSum[4]), maska2)), "font", color, 484, 195, 1);
            DrawString((Format((TSum[5]), maska2)), "font", color, 484, 210, 1);
            DrawString((Format((TSum[6]), maska2)), "font", color, 484, 225, 1);

            // The last column shows the totals from s3 for all documents of the sales record, in
            // the same index layout as TSumPoz.
            DrawString((Format((TSumFa[0]), maska)), "font", color, 650, 180, 1);
            DrawString((Format((TSumFa[1]), maska2)), "font", color, 634, 195, 1);
            DrawString((Format((TSumFa[2]), maska2)), "font", color, 634, 210, 1);
            DrawString((Format((TSumFa[3]), maska2)), "font", color, 634, 225, 1);
        }

    }
}
