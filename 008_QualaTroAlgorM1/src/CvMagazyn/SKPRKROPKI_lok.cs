/*
 * Lists per-item stock for one warehouse, year and month in a grid, optionally narrowed by a
 * storage-location pattern typed into a toolbar field. A03 and A05 split callers by firm id, one
 * matching a single id and the other every other id, and both run A15. A15 builds a PostgreSQL
 * filter, passes it as text to the mg.kpr_kropki set-returning function, then fills the grid.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class SKPRKROPKI_lok : AlgorBase
    {
        public void A03()
        {
            if (idfirm != "WELBELOR") return;
            A15();
        }
        public void A05()
        {
            if (idfirm == "WELBELOR") return;
            A15();
        }
        public void A15()
        {
            TMg = ReadFieldMasterMaster("id_mg_magazyny");
            lokalizacja = GetToolStripValue("SKPRKROPKI", "SKPRKROPKI_lok");
            // A value starting with "+" means no location filter.
            if (StartsWith(lokalizacja, "+")) lokalizacja = "";
            lokalizacja = ReplaceAsci(lokalizacja, 92, 0);
            wh = "";
            if (Length(lokalizacja) > 0)
            {
                // Runs of "$" collapse to one "$" (".NET" reads "$$" as a literal "$"), so "A$$1"
                // becomes "A$1" and cannot close the "$$" quoting added below; single quotes are
                // doubled for the inner literal.
                string wzorzec = System.Text.RegularExpressions.Regex.Replace(lokalizacja.ToString().Replace("'", "''"), @"\$+", "$$");
                // "~*" is a case-insensitive regex match on the location label: "miejsce - opis",
                // or "regal-sektor-polka" when miejsce is empty.
                wh = @" slin.id_mg_lokalizacja in (select id from mg_lokalizacja where (case when coalesce(miejsce,'')<>'' then (miejsce ||coalesce(' - '||opis,''))	else coalesce(regal,'')||'-'||coalesce(sektor,'')||'-'||coalesce(polka,'')  end)~*'" + wzorzec + "')";
            }
            else wh = "true";

            fr = " mg.kpr_kropki(" + ToString(rok) + "::smallint,"+ ToString(mc) + "::smallint,"+ToString(TMg[0])+"::bigint" + ","+ ToString(ksiegi) + " :: smallint," + "$$" + wh + "$$::text) x (id BIGINT, magazyn CHARACTER VARYING, nazwa TEXT, jmiar CHARACTER VARYING, st_vat CHARACTER VARYING, stan NUMERIC, cena0 NUMERIC, nr_seryjny CHARACTER VARYING, d_waznosci DATE, ilosc NUMERIC, id_mg_magazyny BIGINT, id_mg_slin BIGINT, cena3 NUMERIC, id_kontr_perso BIGINT, id_mg_jmiar BIGINT, nazwa2 CHARACTER VARYING, id_mg_grupy BIGINT, data DATE, typdo CHARACTER VARYING, numer INTEGER, indek CHARACTER VARYING , id_mg_lokalizacja bigint,indek_eto character varying) ";
			
            // f_procent is stan as a percentage of ilosc, e.g. stan 5, ilosc 20 gives 25.00, and 0
            // when ilosc is 0.
            sel = "id, magazyn, indek, nazwa, jmiar, st_vat, stan, cena0, nr_seryjny, d_waznosci, ilosc, id_mg_magazyny, id_mg_slin, cena3, id_kontr_perso, id_mg_jmiar, nazwa2, id_mg_grupy, data, typdo, numer,case when ilosc<>0 then round(stan*100::numeric/ilosc,2) else  0 end as f_procent,id_mg_lokalizacja,indek_eto ";
			
            GridSelect(sel, fr, "", "", "", "", "magazyn, indek, id");
            GridFirstRec();
        }
    }
}
