using System;

namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZR01PZ : AlgorBase
    {
        public void A01()  //$ddekret zak.wew.rozch. pow. z mag.,zak.wew.pz fakt. z mag. zakup,zak.wew. pozost. pz z mag. zakup
        {
            // Reads the id of the current ZR01 panel record; T[0] is that id for the whole method,
            // and line 31 relies on it being convertible to a long.
            T = (object[])ReadFieldPanel("ZR01", "id");
            SaveView(":ZR01ID", T[0]);
            GridRefresh("ZR01PZ");
            GridRefresh("ZR01PZFZ");
            GridRefresh("ZR01PZPOZ");
            RefreshCounters("ZR01PZ");
            this.A20();
            this.A03();
            // Runs the receipt list query only when at least one dekret_mg_fz link exists, so an
            // invoice without linked receipts keeps the plain refreshed grid.
            SqlSetCommand(" SELECT exists (SELECT 1 FROM dekret_mg_fz WHERE id_ks_faz=:_id) ", 0);
            SqlAddParameterT<long>("_id", T[0]);
            SqlOpenQuery(0, null);   // Otwarcie TSD (wyjściowa) #0 
            dynamic[] v = ReadSelect(0);
            if (v[0])
            {
                if (!IsEmpty(T[0]))
                {
                    sel =
                        "id,id_mg_magazyny,id_mg_dowody,numer,data,zlepr,id_kontr_perso,id_na_zlec_naprawy,id_zallelor_slurz,rok,mc,rok_kal,mc_kal,opera,id_ks_faz,(select sum(round(ilosc*cena0,2)) from mg_velsavik_pozycje where id_mg_velsavik=mg_velsavik.id) as f_sumpz,ksiegi,(select magazyn from mg_magazyny where id=id_mg_magazyny) as f_mg";
                    // The id is inlined as a long rather than bound as a parameter.
                    wh = " id in (select id_mg_velsavik  from dekret_mg_fz where id_ks_faz=" + Convert.ToInt64((object)T[0]) + ")";
                    GridSelect("ZR01PZ", sel, " mg_velsavik ", wh, "", "", "", " rok_kal,mc_kal,numer ");
                }
            }
        }
        public void A02()  //$przywrócenie stanu zakładek zak.wew.rozch. pow. z mag.,zak.wew.pz fakt. z mag. zakup,zak.wew. pozost. pz z mag. zakup
        {
            T = (object[])ReadFieldPanel("ZR01", "id");
            GridRefresh("ZR01", T[0]);
        }       // A02
    }
}
