/*
 * Builds one query over mg_zam_obce, its rows in mg_zam_obce_poz, mg_zam_rejestry and optionally
 * produkcja.wiazki_projekt, then binds the zam.id value and opens it.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;

namespace QualaTro.Report.M1.ProdukcjaRap
{
    public partial class BPRO01ZC1_OUT : ReportBase
    {
        public void A90()
        {
            // The LEFT JOIN keeps rows without a project; concatenation with a null project number
            // gives null, which coalesce turns into ''. The koszyk subquery returns at most one
            // value because of limit 1, and coalesce lets two null project names match.
            s1 = @"
            	SELECT
            		poz.lporz,coalesce(wp.nr_projekt||'-'||nr_projekt2,''),nr_klient,poz.nazwa_1,
            		(SELECT koszyk FROM produkcja.wiazki_koszyk k WHERE k.koszyk is not null and k.nr_klient=wp.nr_klient
            		and coalesce(k.nazwa_projektu,'')=coalesce(wp.nazwa_projektu,'') limit 1) as koszyk,
            		poz.ilosc_1::int,poz.fi_1,poz.x_1,poz.y_1,poz.z_1,poz.material_1,poz.obrobka_1,
            		case when ciecie then 'Tak' else '' end,case when kantowanie then 'Tak' else '' end,
            		case when obrobkacieplna then 'Tak' else '' end,case when szlifowanie then 'Tak' else '' end
             	FROM mg_zam_obce zam
            	JOIN mg_zam_rejestry rej ON zam.id_mg_zam_rejestry = rej.id
            	JOIN mg_zam_obce_poz poz ON poz.id_mg_zam_obce = zam.id
            	LEFT JOIN produkcja.wiazki_projekt wp ON wp.id=poz.id_wiazki_projekt
            	   	WHERE zam.id=:id
            		ORDER BY poz.lporz
                 ";
            SqlSetCommand(s1);
            SqlAddParameter("id", T[0]);
            SqlOpenQuery(0, null);
        }
    }
}
