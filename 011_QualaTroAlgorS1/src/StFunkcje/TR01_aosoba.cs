/*
 * Loads st_stewi rows into a grid through GridSelect, sorted by nrinw. The filter joins two
 * combo-box conditions, an optional match on a person's text, and a where_oddzial check.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.S1.StFunkcje
{
    public class TR01_aosoba : AlgorBase 
    {
        public void A05()
        {
            c = ReadCombo("CBST");
            x = ReadCombo("CBRODZST");
            osoba = GetToolStripValue("TR01", "TR01_aosoba");
            // Quotes are removed because the text is spliced straight into an SQL literal below,
            // where a quote would end the string early.
            osoba = osoba.Replace("'", "");
            if (osoba.Length > 0)
            {
                // DISTINCT ON with this ordering keeps one st_stdow row per st_stewi id, the one
                // with the latest d_dowodu (ties go to the highest id). The text is then matched
                // case-insensitively against that row's person code and description.
                wh = " id IN (select w.id_st_stewi from "+
    "(select distinct  on (sdow.id_st_stewi) sdow.id_st_stewi as id_st_stewi, "+ 
    " o.kods||'-'||o.opis as opis "+ 
	"from st_stdow sdow "+
    "join st_osoba o on sdow.id_st_osoba=o.id "+
	"where sdow.id_st_osoba is not null "+
	"order by sdow.id_st_stewi,sdow.d_dowodu  DESC,sdow.id desc ) "+
	"w where w.opis ilike '%"+osoba+"%' ) ";
            }
            else
            {
                // With no text, "true" keeps the AND chain below valid.
                wh = "  true ";
            }
           
            wh = c + " and "+ x + " and "+wh+" and where_oddzial(oddzial::text,oddzial()::text) ";
            pola = " id,nrinw,id_st_rodzs,id_st_kst,grupa,nazwa,nrinw_2,id_st_wlas,nowy,analityka,powie,stam2,pdsni,prpod,ilosc,kodkr,b_dat1p,b_war1p,b_datli,nr_fabryczny,b_liczyc,p_liczyc,b_staww"+
            ",p_staww,b_wspml,p_wspml,b_staw30,p_staw30,b_id_st_trybodp,p_id_st_trybodp,b_wspmd,p_wspmd,b_id_st_metodl,p_id_st_metodl,b_stawml,p_stawml,b_rok_od,b_mc_od,p_rok_od,p_mc_od,b_rok_do,b_mc_do,p_rok_do,p_mc_do,"+
            "b_sezon01,b_sezon02,b_sezon03,b_sezon04,b_sezon05,b_sezon06,b_sezon07,b_sezon08,b_sezon09,b_sezon10,b_sezon11,b_sezon12, "+
            "p_sezon01,p_sezon02,p_sezon03,p_sezon04,p_sezon05,p_sezon06,p_sezon07,p_sezon08,p_sezon09,p_sezon10,p_sezon11,p_sezon12,opis,pozabil, case when b_datli is not null then 11 else null end as icolor,"+
            "dataf,sciezka,nr_dzialki,wojewodztwo,powiat,gmina,obreb,miejscowosc,'' :: text as f_T00,'' :: text as f_T01,'' :: text as  f_T02,oddzial,"+
            "kst_old ,sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8,nr_rej,blok_inwent,id_st_dysponent,id_st_pokoj ";
            GridSelect(pola, "st_stewi", wh, "", "", "", "nrinw");
        }
    }
}
