namespace QualaTro.Algor.M1.CvMagazyn
{
    using System;

    public class SKPRKROPKI_indeto : AlgorBase
    {
        public void A03()
        {
            if (base.idfirm != "WELBELOR")
            {
                return;
            }
            this.A15();
        }

        public void A05()
        {
            if (base.idfirm == "WELBELOR")
            {
                return;
            }
            this.A15();
        }

        public void A15()
        {
            base.TMg = base.ReadFieldMasterMaster(new string[] { "id_mg_magazyny" });
            dynamic eto = base.GetToolStripValue("SKPRKROPKI", "SKPRKROPKI_indeto");
            if (StartsWith(eto, "+"))
            {
                eto = "";
            }
            base.wh = "";
            eto = ReplaceAsci(eto, 92, 0);
            if (Length(eto) > 0)
            {
                base.wh = " replace(indek_eto,' ','') ~* '" + Convert.ToString((object)Replace(eto, " ", "")).Replace("'", "''") + "'";
            }
            else
            {
                base.wh = "true";
            }
            base.fr = " mg.kpr_kropki(" + ToString(base.rok) + "::smallint," + ToString(base.mc) + "::smallint," + ToString(base.TMg[0]) + "::bigint,";
            base.fr = base.fr + ToString(base.ksiegi) + " :: smallint) x (id BIGINT, magazyn CHARACTER VARYING, nazwa TEXT, jmiar CHARACTER VARYING, st_vat CHARACTER VARYING, stan NUMERIC, cena0 NUMERIC, nr_seryjny CHARACTER VARYING, d_waznosci DATE, ilosc NUMERIC, id_mg_magazyny BIGINT, id_mg_slin BIGINT, cena3 NUMERIC, id_kontr_perso BIGINT, id_mg_jmiar BIGINT, nazwa2 CHARACTER VARYING, id_mg_grupy BIGINT, data DATE, typdo CHARACTER VARYING, numer INTEGER, indek CHARACTER VARYING , id_mg_lokalizacja bigint,indek_eto character varying) ";
            base.sel = "id, magazyn, indek, nazwa, jmiar, st_vat, stan, cena0, nr_seryjny, d_waznosci, ilosc, id_mg_magazyny, id_mg_slin, cena3, id_kontr_perso, id_mg_jmiar, nazwa2, id_mg_grupy, data, typdo, numer," +
                             "case when ilosc<>0 then round(stan*100::numeric/ilosc,2) else " +
                             " 0 end as f_procent,id_mg_lokalizacja ,indek_eto";
            this.GridSelect(base.sel, base.fr, base.wh, "", "", "", "magazyn, indek, id");
            base.GridFirstRec();
        }
    }
}
