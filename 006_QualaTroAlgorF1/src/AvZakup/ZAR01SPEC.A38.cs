/*
 * Loads the choices of a grid combo box for whichever of two fields KropkiField names. For either
 * field it reads the current id from a panel and builds a query listing the records used by
 * ks_faz_poz rows whose ks_faz has rok_fak equal to rok, plus the current id. It passes the query
 * to GridSetComboSelect only when that id is not empty.
 */
namespace QualaTro.Algor.F1.AvZakup
{
    using QualaTro.Algor;
    using System.Windows.Forms;

    public partial class ZAR01SPEC : AlgorBase
    {
        public void A38()
        {
            if (base.KropkiField == "id_st_stewi")
            {
                base.T = (object[]) base.ReadFieldPanel(new string[] { "KSSRODKI", "id" });
                // The <id> and <rok> placeholders are filled by plain text replacement below.
                base.s1 = @"
                  select id as v, nrinw as k,nazwa as o from st_stewi  
                    where 
                    id in (select id_st_stewi from ks_faz_poz p join ks_faz f on f.id=p.id_ks_faz where f.rok_fak=<rok>)
                           or id=<id>
               
                    ";
                base.s1 = Replace(base.s1, "<id>", ToString(base.T[0]));
                base.s1 = Replace(base.s1, "<rok>", base.ToString(base.rok));
                // The check uses T[0], so an empty panel id leaves the combo unchanged.
                if (!IsEmpty(base.T[0]))
                {
                    GridSetComboSelect("id_st_stewi", base.s1);
                }
            }
            if (base.KropkiField == "id_wp_ewidencja")
            {
                base.T = (object[]) base.ReadFieldPanel(new string[] { "KSWYPOSAZENIE", "id" });
                base.s1 = @"
                 select id as v, nr_inw as k,nazwa as o from wp_ewidencja 
                where 
                    id in (select id_wp_ewidencja from ks_faz_poz p join ks_faz f on f.id=p.id_ks_faz where f.rok_fak=<rok>)
                 or id=<id>
                    ";
                base.s1 = Replace(base.s1, "<id>", ToString(base.T[0]));
                base.s1 = Replace(base.s1, "<rok>", base.ToString(base.rok));
                if (!IsEmpty(base.T[0]))
                {
                    GridSetComboSelect("id_wp_ewidencja", base.s1);
                }
            }
        }
    }
}
