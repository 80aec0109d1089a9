/*
 * Prepares a protocol printout for one specification row. A90 reads the company data into TFirma,
 * then opens the specification query on the same slot 0. A91 draws the page header and A92 draws
 * the page footer. A00 passes raportShort with the numbers 90, 91 and 92 to RunAlgor, Header and
 * Footer, resets lp and flaga, and starts SqlSorti with single-zero order and cumulation arrays.
 */
using System.Linq;
using QualaTro.Algor;
using QualaTro.Report.B1.ProtokolPec;

namespace QualaTro.Report.B1.ProtokolPec
{
	public partial class PROTOKOLPEC : ReportBase
	{
        public void A90()
        {
		SqlSetCommand(@"SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,miejsc FROM iksys.v_firma1 ");SqlOpenQuery(0);	
		// TFirma must be read here because query slot 0 is reopened below. The SQL selects the row
		// whose id matches :DR01GSPEC.id and turns rodzaj 'C' into the partial-protocol wording
		// and any other value into the final wording. A missing representative or contractor shows
		// as a dash line. Its sum column adds wartosc_p of the same protocol's rows dated before
		// this one, or 0.00 if there are none.
		TFirma=(object[])ReadSelect(0);s1=@"
            	SELECT
            			case when rodzaj='C' then 'częściowego' else 'końcowego' end,
            			coalesce(etap::text,''),
            			coalesce(to_char(data,'dd.mm.yyyy'::text),''),
            			coalesce(nr_umowy,'') as umowa,
            			coalesce(to_char(d_umowy,'dd.mm.yyyy'::text),''),
            			coalesce(termin_umowny,''),
            			coalesce(przedmiot_odb,''),
            			coalesce(to_char(d_realizacji_od,'dd.mm.yyyy'::text),''),
            			coalesce(to_char(d_realizacji_do,'dd.mm.yyyy'::text),''),
            			coalesce(reprezentant1,'-----------------'),
            			coalesce(reprezentant2,'-----------------'),
            			coalesce(reprezentant3,'-----------------'),
            			coalesce(reprezentant4,'-----------------'),
            			coalesce(trim(kon.nazwa1),'')||' '||coalesce(trim(kon.nazwa2),'')||' '||coalesce(trim(per.nazwisko),'')||' '||coalesce(trim(per.imie),'')  as nazwa,
            			coalesce(ulica,'')||', '||coalesce(kod,'')||' '||coalesce(poczta) as adres,
            			coalesce(wykonawca1,'-----------------'),
            			coalesce(wykonawca2,'-----------------'),
            			coalesce(wykonawca3,'-----------------'),
             			coalesce(wykonawca4,'-----------------'),
            			coalesce(to_char(sp.data_odb,'dd.mm.yyyy'::text),''),
            			coalesce(wartosc_p,0),
            			(select coalesce(sum(wartosc_p),0.00) from ks_protokol_spec where id_ks_protokol = sp.id_ks_protokol and data < sp.data),
            			coalesce(kwota_umo,0) as wartosc_um,
            			coalesce(to_char(sp.data_u,'dd.mm.yyyy'::text),''),
            			coalesce(usterki,''),
            			coalesce(sp.uwagi,'')
            	FROM ks_protokol_spec sp
            	JOIN ks_protokol pr ON pr.id = sp.id_ks_protokol
            	LEFT JOIN kontr_perso k_p ON k_p.id = pr.id_kontr_perso AND  k_p.kp::text = pr.zlepr
                 LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text
                 LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)
            	LEFT JOIN ks_umowy um ON um.id = pr.id_ks_umowy
            	WHERE sp.id = :DR01GSPEC.id
            		";
			// Opening slot 0 again replaces the company result set, so the specification row is
			// the data left open.
			SqlSetCommand(s1);
            SqlOpenQuery(0);
        }

        public void A91()
        {
		DruP(new string[] { "s04","____________________________________________________________________________________FO-003-611 Wyd.2 z dnia 08.09.2010"});
		// Rule under the header text, from x 5 to 205 at y 15.
		Draw(new object[] { "LIN",5,15,205,15,0,0,0,1 });
        }

        public void A92()
        {
		Draw(new object[] { "LIN",5,285,205,285,0,0,0,1 });
		// The page number sits at y 287, just below the footer rule at y 285.
		Draw(new object[] { "NRS","Strona + | Strona +/ *","Times New Roman",8,0,0,0,0,180,287,0 });
		Draw(new object[] { "STR","* niepotrzebne skreślić","Times New Roman",8,1,0,0,0,5,287,0 });
        }

        public void A00()
        {
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            Footer(raportShort, 92);
		lp=0;
            flaga=true;
            // Both arrays hold a single 0 and are passed to SqlSorti with the name "t".
            TOrder=Tabl(new object[]{0});
            TKumul=Tabl(new object[]{0});
		SqlSorti("t",TOrder,TKumul);
        }
    }
}
