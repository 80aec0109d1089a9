/*
 * Draws an address line for the master record's person and, in one case, copies a start date into
 * a field. A01, A31 and A33 all delegate to A03, which reads the master's id_ka_perso, queries
 * that person's address, and draws the label "ADRES:" followed by the formatted address. A05 saves
 * the master's d_start into data_wp only when PosCP returns zero.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR11R : AlgorBase
    {

        public void A01()
        {
            A03();
        }

        public void A03()
        {
            RefreshPcBox();
            T = ReadFieldMaster("id_ka_perso");
            font1 = Tabl("Courier New", 10, 1);
            color = "0;125;0";
            color1 = "0;0;125";
            // Per person, the subquery keeps the address array that compares greatest, led by d_od
            // as text, among rows whose rodzaj is '2' or null; the postal code gets a dash after
            // two digits, so 12345 becomes 12-345.
            s1 = @"
            	SELECT coalesce(coalesce(adres[2],'')||'  '||coalesce(adres[3],'')||',  '||case when (upper(adres[3])=upper(adres[4])) then '' else adres[4]||' ' end||case when adres[5]='' then (case when (upper(adres[3])=upper(adres[4])) then adres[4] else ' ' end) else adres[5] end||' '||coalesce(adres[6],'')||case when trim(coalesce(adres[7],''))='' then '' else ' / '||coalesce(adres[7],'') end,'')
            	FROM ka_perso per
            	LEFT JOIN (SELECT id_ka_perso, max(ARRAY[d_od::text,substring(replace(kod_pocztowy,'-','') for 2)||'-'||substring(replace(kod_pocztowy,'-','') from 3),coalesce(poczta,''),coalesce(miejscowosc,''),coalesce(ulica,''),coalesce(nr_domu,''),coalesce(nr_lokalu,''),coalesce(kraj,'')]) AS adres FROM ka_adresy WHERE coalesce(rodzaj,'2')='2' GROUP BY id_ka_perso ) ad ON ad.id_ka_perso = per.id
            	WHERE per.id = :_id_perso
            	";
            SqlSetCommand(s1);
            SqlAddParameter("_id_perso", T[0]);
            SqlOpenQuery();
            TAdres = ReadSelect();
            DrawString("ADRES:", "font1", color, 10, 21);
            // Without IsSelect a blank string is drawn at 100, 10 rather than 100, 21.
            if (IsSelect)
                DrawString(ToString(TAdres[0]), "font1", color1, 100, 21);
            else
                DrawString("                                                    ", "font1", color1, 100, 10);
        }

        public void A05()
        {
            iRec = PosCP();
            if (iRec == 0)
            {
                D = ReadFieldMaster("d_start");
                SaveField("data_wp", D[0]);

            }
        }


        public void A31()
        {
            A03();
        }

        public void A33()
        {
            A03();
        }


    }
}
