/*
 * Each branch handles one picker field: it reads the chosen id from that field's lookup panel,
 * builds a combo query, and fills the query's placeholders by plain text replacement. The query
 * lists entries used by warehouse documents of the current period, plus the chosen entry. It is
 * set on the grid column only when an id was chosen. The invoice branch filters by rokKal and
 * mcKal, while the other branches filter by rok and mc.
 */
using System.Linq;
using System.Windows;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.NorvoMex {
    public partial class MR01 : AlgorBase {
        public void A38 () {
            if (KropkiField=="id_ks_faz") {
            T=ReadFieldPanel("MGFAZKROPKI","id");
            // When nr_dowodu is null the label falls back to "LP:" plus rok_fak and lp_fak. The OR
            // keeps the chosen invoice listed even if no document in the period uses it.
            s1=@"
                    select * from (
                            select id as v, coalesce(nr_dowodu,'LP:'||rok_fak||'/'||lp_fak) as k,
                            id_kontr_perso as id_kontr_perso from ks_faz 
                        ) x where v in (select id_ks_faz from mg_velsavik where rok_kal=:rokKal and mc_kal=:mcKal)
                        or v = <id>
                    ";
            s1=Replace(s1,"<id>",ToString(T[0]));
            // The ":rokKal" and ":mcKal" markers are replaced as text, not bound as parameters.
            s1=Replace(s1,":rokKal",ToString(rokKal));
            s1=Replace(s1,":mcKal",ToString(mcKal));
            if (!IsEmpty(T[0])) {GridSetComboSelect("id_ks_faz",s1);}
            }
            if (KropkiField=="id_projekt") {
            T=ReadFieldPanel("PROJEKT","id");
            // nr_projekt is padded to four digits, so project 7 with nr_projekt2 2 shows as
            // ".../0007.2" after the year and register.
            s1=@"
                  select  p.id  as v,rok_kal||'/'||r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2 as k 
                    from produkcja.projekt p 
                    left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr 
                    where p.id in  (select id_projekt from mg_velsavik where rok=<rok> and mc=<mc> and id_projekt is not null)
                        or p.id = <id>
                    ";

            s1=Replace(s1,"<id>",ToString(T[0]));
            s1=Replace(s1,"<rok>",ToString(rok));
            s1=Replace(s1,"<mc>",ToString(mc));
            // The combo query is replaced only when a project was chosen. Otherwise the column
            // keeps its previous query.
            if (!IsEmpty(T[0])) {GridSetComboSelect("id_projekt",s1);}
            }
            if (KropkiField=="id_mg_zam_obce") {
            T=ReadFieldPanel("MZAMOBKROPKI","id");
            s1=@"
                 select z.id as v, rejestr||' '||numer::text||'/'||z.rok_kal as k from  mg_zam_obce z  left join mg_zam_rejestry r on r.id=z.id_mg_zam_rejestry
                        where z.id in (select  id_mg_zam_obce from mg_velsavik where rok=<rok> and mc=<mc> and id_mg_zam_obce is not null)
                        or z.id = <id>
                    ";

            s1=Replace(s1,"<id>",ToString(T[0]));
            s1=Replace(s1,"<rok>",ToString(rok));
            s1=Replace(s1,"<mc>",ToString(mc));
            if (!IsEmpty(T[0])) {GridSetComboSelect("id_mg_zam_obce",s1);}
            }
            if (KropkiField=="id_mg_zam_wlasne") {
            T=ReadFieldPanel("MZAMWLKROPKI","id");
            s1=@"
                select * from (
                    select z.id as v, rejestr||' '||numer::text||'/'||z.rok_kal as k from
                mg_zam_wlasne z
                left join mg_zam_rejestry r on r.id=z.id_mg_zam_rejestry
                  ) x  where v in (select id_mg_zam_wlasne from mg_velsavik where rok=<rok> and mc=<mc>)
                        or v = <id>
                    ";

            s1=Replace(s1,"<id>",ToString(T[0]));
            s1=Replace(s1,"<rok>",ToString(rok));
            s1=Replace(s1,"<mc>",ToString(mc));
            if (!IsEmpty(T[0])) {GridSetComboSelect("id_mg_zam_wlasne",s1);}
            }
        }
    }
        }
