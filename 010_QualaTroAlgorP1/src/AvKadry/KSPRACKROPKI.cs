/*
 * Draws one person's postal address: A01 just runs A03, which reads the person id, queries the
 * address when the id is non-empty, and draws "ADRES:" in green followed by the address in blue,
 * or a run of spaces.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
    public class KSPRACKROPKI : AlgorBase
    {
        public void A01()
        {
            A03();
        }

        public void A03()
        {
            RefreshPcBox();
            this.T = ReadField("id");

            this.font1 = Tabl("Courier New", 10, 1);
            this.color = "0;125;0";
            this.color1 = "0;0;125";

            this.TAdres = Tabl("");

            // With an empty id no query runs, and TAdres stays the empty table built just above.
            if(!IsEmpty(T[0])){

                // The max over arrays led by d_od, compared as text, keeps one kind-2 address per
                // person; postcode 12345 becomes 12-345, and the locality is dropped when it
                // equals the post office.
                s1 = @"
            		SELECT coalesce(coalesce(adres[2],'')||'  '||coalesce(adres[3],'')||',  '||case when (upper(adres[3])=upper(adres[4])) then '' else adres[4]||' ' end||case when adres[5]='' then (case when (upper(adres[3])=upper(adres[4])) then adres[4] else ' ' end) else adres[5] end||' '||coalesce(adres[6],'')||case when trim(coalesce(adres[7],''))='' then '' else ' / '||coalesce(adres[7],'') end,'')
            		FROM ka_perso per
            		LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres FROM ka_adresy WHERE coalesce(rodzaj,'2')='2' GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            		WHERE per.id = :_id_perso
            		";
                SqlSetCommand(s1);
                SqlAddParameter("_id_perso", T[0]);
                SqlOpenQuery(0);
                TAdres = ReadSelect(0);

            }

            DrawString("ADRES:", "font1", color, 10, 10);

            if(this.IsSelect){
                DrawString(ToString(TAdres[0]), "font1", color1, 100, 10);
            } else {
                DrawString("                                                    ", "font1", color1, 100, 10);
            }



        }

    }
}
