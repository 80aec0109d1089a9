/*
 * Recomputes per-line and document totals for the rows shown in the PKPREJ2SPEC grid. The
 * register's netto_brutto flag decides whether prices are treated as net or gross, and each row's
 * totals are stored in view "Rpoz" keyed by row id. These are summed into "Rdow", then the current
 * row's and the document's totals are read back before algorithm 40 runs.
 */
using System;
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.DalmeLor
{
public partial class PKPREJ2SPEC : AlgorBase
{

public void A01()
    {
    // id zallelor_karty_drogowe
    object[] Mv = ReadFieldMaster("id");
    // A null netto_brutto, or a card whose group has no register, falls back to 'N', so prices are
    // treated as net.
    sel = @"
                    select coalesce(r.netto_brutto,'N')
                    from zallelor_karty_drogowe kd
                    join zallelor_karty_grupy gr on gr.id=kd.id_zallelor_karty_grupy
                    left join mg_rejestry r on r.id=gr.id_mg_rejestry
                     where kd.id = :_id_zallelor_karty_drogowe
                    ";
    SqlSetCommand(sel);
    // RE_ID_ZALLELOR_KARTY_DROGOWE
    SqlAddParameter("_id_zallelor_karty_drogowe", Mv[0]);
    SqlOpenQuery(0);
    NB = (Object[])ReadSelect(0);
    // WG CEN
    netto = NB[0] == "N";
    // zallelor_rejestrs_b_Refresh
    GridRefresh("PKPREJ2SPEC");
    DTVRemove("Rpoz");
    DTVRemove("Rdow");
    // TSUM
    Tsum = Tabl(0, 0, 0, 0, 0, 0, 0);
    // Zero row under key "-1" serves as the current row's totals when the grid has no rows.
    DTVAddTabl("Rpoz", "-1", "Tsum");
    RecCount2 = CountCP(0);
    for (int XP = 0; XP < RecCount2; XP++)
        {
        Rpoz = ReadCP(0, XP, "id", "ilosc", "cena1", "cena2", "id_sl_vat");
        // Both price slots take cena1, so Tsum[4..6] repeat Tsum[1..3].
        Rpoz[3] = Rpoz[2];
        Svat = GetDTP("sl_vat", Rpoz[4], "st_vat_n");
        Tsum = Tabl(0, 0, 0, 0, 0, 0, 0);
        Tsum[0] = Rpoz[1];
        if (netto)
            {
            // Net prices: quantity 2 at 50.00 with 23% VAT gives net 100.00, VAT 23.00, gross
            // 123.00.
            Tsum[1] = Round(Rpoz[1] * Rpoz[2], 2);
            Tsum[2] = Round(Rpoz[1] * Rpoz[2] * Svat[0] / 100, 2);
            Tsum[3] = Tsum[1] + Tsum[2];
            Tsum[4] = Round(Rpoz[1] * Rpoz[3], 2);
            Tsum[5] = Round(Rpoz[1] * Rpoz[3] * Svat[0] / 100, 2);
            Tsum[6] = Tsum[4] + Tsum[5];
            }
        else
            {
            Tsum[3] = Round(Rpoz[1] * Rpoz[2], 2);
            // Gross prices: VAT is extracted as rate/(1+rate); quantity 2 at 61.50 with 23% gives
            // gross 123.00, VAT 23.00, net 100.00.
            Tsum[2] = Round(Rpoz[1] * Rpoz[2] * (10000 * Svat[0] / 100m / (ToDecimal(1.0) + Svat[0] / 100m)) / 10000, 2);
            Tsum[1] = Tsum[3] - Tsum[2];
            Tsum[6] = Round(Rpoz[1] * Rpoz[3], 2);
            Tsum[5] = Round(Rpoz[1] * Rpoz[3] * (10000 * Svat[0] / 100m / (ToDecimal(1.0) + Svat[0] / 100m)) / 10000, 2);
            Tsum[4] = Tsum[6] - Tsum[5];
            }
        DTVAddTabl("Rpoz", ToString(Rpoz[0]), "Tsum");
        }
    // Adds every row's totals, including the "-1" zero row, into the single document row
    // "my_dowod".
    DTVSum("Rpoz", "Rdow", "my_dowod");
    // TPoz
    if (RecCount2 > 0)
        {
        Tid = ReadField("id");
        Tpoz = DTVTabl("Rpoz", ToString(Tid[0]));
        }
    else
        {
        Tpoz = DTVTabl("Rpoz", "-1");
        }
    // TVelsavik
    Tdow = DTVTabl("Rdow", "my_dowod");
    // dlugoscrzedu sprawdzam
    if (TablCount(Tpoz) > 0)
        {
        // wykonaj algor PKPREJ2SPEC
        RunAlgor("PKPREJ2SPEC", 40);
        }
    // Refreshes again so the grid shows whatever algorithm 40 changed.
    GridRefresh("PKPREJ2SPEC");
    }// funkcja


    }// klasa
    }//namespace
