/*
 * Prepares the data for the interest-note report in one pass. It first loads the print-text rows
 * for the current wersja into the NADRUK view and reads the company header row and the output
 * path. It then assembles the main query over interest-note positions from a template string. The
 * sort expression is chosen by sort_com, and the template is narrowed to the grid's selected
 * notes. Each query is finished with before the next is set, since all but the company query share
 * slot 0, and the last query is left open there.
 */
namespace QualaTro.Report.F1.FiNotaodset
{
    using QualaTro.Algor;
    using System;

    public partial class BFR04DRU0 : ReportBase
    {
        public void A90()
        {
            // Rows are ordered by pozycja and then lporz, and only descriptions of rodz 'O' whose
            // wersja matches are taken; a null wersja is compared as ''.
            base.s1 = "\r\n" +
                    "            \t\tSELECT pozycja,\r\n" +
                    "                             coalesce(nadruk,''),\r\n" +
                    "                             case when coalesce(bold,false)= false then 0 else 1 end,\r\n" +
                    "                             coalesce(lporz,0),\r\n" +
                    "                             p.id \r\n" + "            \t\tFROM ks_opisy_druk_poz p\r\n" +
                    "            \t\tleft join ks_opisy_druk o on o.id=p.id_ks_opisy_druk\r\n" +
                    "            \t\tWHERE o.rodz='O' and coalesce(wersja,'') = :_wersja\r\n" +
                    "            \t\tORDER BY pozycja,p.lporz\r\n" + "            \t";
            this.SqlSetCommand(base.s1);
            this.SqlAddParameterT<string>("_wersja", base.wersja);
            base.SqlOpenQuery(0);
            // The layout rows are moved into the NADRUK view before slot 0 is reused for the firma
            // query below.
            base.DTVSqlLoad("NADRUK", 4);
            // ilREK holds the number of NADRUK rows whose column 2 compares equal to "A".
            base.ilREK = base.DTVCount("NADRUK", 2, "==", "A");
            // The company row goes through slot 6, so it is read without touching slot 0.
            base.SqlSetCommand(" SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,coalesce(opis,''),druk_stop FROM iksys.v_firma1 ", 0);
            base.SqlOpenQuery(6);
            base.TFirma = (object[]) base.ReadSelect(6);
            base.TPath = base.GetPath(0);
            // When the first path is empty, the path stored under "pathEports" is used instead.
            if (this.IsEmpty(base.TPath))
            {
                base.TPath = base.GetPath("pathEports");
            }
            base.SqlSetCommand(" SELECT nazwa_kontr_roz FROM firma LIMIT 1 ", 0);
            base.SqlOpenQuery(0);
            base.NAZKON = (object[]) base.ReadSelect(0);
            // Only the first column of the single firma row is kept, and it is pasted into the SQL
            // text below as an expression inside rpad.
            base.nazkon = base.NAZKON[0];
            // The word sortuj and the condition 1=1 in this template are placeholders that are
            // replaced further down, so neither may be renamed in the string.
            base.s2 = "\r\n" +
                    "                     select lpad(coalesce(kon.nip,''),16,' ')||lpad(coalesce(xxx.numer,'')::text,20,' ') as srt,\r\n" +
                    "                            array[replace(coalesce(kon.nazwa1,per.nazwisko,''),',',''),replace(coalesce(kon.nazwa2,per.imie,''),',',''),replace(coalesce(kon.nazwa3,''),',',''),coalesce(kon.kod,adr.kod_pocztowy,''),replace(coalesce(kon.poczta,kon.miejsce,adr.poczta,''),',',' '),replace(coalesce(kon.ulica,kon.miejsce,adr.ulica||' '||adr.nr_domu||coalesce('/'||adr.nr_lokalu,''),''),',',' '),coalesce(kon.nr_kontr,''),xxx.zlepr,xxx.id_kontr_perso::text]::text[],\r\n"+
"             \t           poz.nr_dowodu,\r\n"+
"                            poz.d_dowodu,\r\n"+
"                            poz.term_p,\r\n"+
"                            poz.d_zaplaty,\r\n"+
"                            poz.kwota as saldo,\r\n"+
"                            poz.dni_zwloki,\r\n"+
"                            poz.k_odsetek,\r\n"+
"                            0,\r\n"+
"                            0.00,\r\n"+
"            \t           0.00,\r\n"+
"            \t           0.00,\r\n"+
"            \t           poz.konto,\r\n"+
"            \t           sortuj,\r\n"+
"                            rpad( " + base.nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,''),15,'0') as naz_kon,\r\n"+
"                            poz.kwota,\r\n"+
"                            coalesce(xxx.numer,''::text) as numer,\r\n"+
"                            coalesce(poz.status,false) as bloka,\r\n"+
"            \t\t\t rpad(coalesce(kon.nip,''),15,' ') as nip,\r\n"+
"                         coalesce(odb.nazwa1,''),\r\n"+
"            \t\t\t coalesce(odb.nazwa2,''),\r\n"+
"            \t\t\t coalesce(odb.kod,''),\r\n"+
"            \t\t\t coalesce(odb.poczta,odb.miejsce),\r\n"+
"            \t\t\t coalesce(odb.ulica,''),\r\n"+
"                         coalesce(xxx.opis_alg,'') as opis_alg,\r\n"+
"\r\n"+
"            \t\t\t coalesce(xxx.d_dowodu,xxx.data) as d_dowodu,\r\n"+
"                         coalesce(xxx.term_p,xxx.d_dowodu,xxx.data) as termin,\r\n"+
"                         poz.procent,\r\n"+
"                         xxx.id_sl_bank\r\n"+
"             from ks_notaods_poz poz\r\n"+
"             left join :select            on xxx.id=poz.id_ks_notaods\r\n" +
"             LEFT JOIN kontr_perso    k_p ON k_p.id = xxx.id_kontr_perso AND  k_p.kp::text = xxx.zlepr\r\n" +
"             LEFT JOIN kontr          kon ON kon.id = k_p.id_kontr AND  k_p.kp::text = 'K'::text\r\n" +
"             LEFT JOIN ka_perso       per ON per.id = k_p.id_perso AND (k_p.kp::text = 'P'::text OR k_p.kp::text = 'Z'::text)\r\n" +
"             \t\tLEFT JOIN\r\n" +
"            \t\t( select distinct on (id_kontr) id_kontr,nazwa1,nazwa2,kod,poczta,miejsce,ulica\r\n" +
"            \t\t\t\t from  kontr_odbiorcy where typ='O'  order by id_kontr,id ) odb\r\n" +
"            \t\t ON odb.id_kontr=kon.id\r\n" +
"             left join (select distinct on (id_ka_perso) * from ka_adresy adr\r\n" +
"            \t\t\t\t\twhere adr.rodzaj='2'  order by id_ka_perso,d_od DESC) adr on adr.id_ka_perso=per.id\r\n" +
"             where xxx.id is not null and poz.id_ks_waluta is null and 1=1\r\n" +
"             order by sort,poz.id\r\n" + "                    ";
            // An empty sortg or sortf is set to "1".
            base.sortg = this.IsEmpty(base.sortg) ? "1" : base.sortg;
            base.sortf = this.IsEmpty(base.sortf) ? "1" : base.sortf;
            // The default key pads the note number to 10 characters; ORDER BY sort in the template
            // needs this alias.
            base.sortuj = " rpad(xxx.numer::text,10,' ') as sort";
            // Each option puts fixed-width fields in front of the default key, so the key compares
            // field by field. With option 2 the key is 10 characters of nr_kontr, 30 of the nazkon
            // expression, 15 of nip and 10 of numer, 65 in all, and TKumul becomes 55. Any other
            // value keeps only the numer key and leaves TKumul as it was.
            if (base.sort_com == 1)
            {
                base.sortuj = " rpad( " + base.nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + base.sortuj;
                base.TKumul = base.Tabl(new object[] { 45 });
            }
            if (base.sort_com == 2)
            {
                base.sortuj = " rpad(coalesce(kon.nr_kontr,per.nr_pridep,''),10,' ')||rpad( " + base.nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + base.sortuj;
                base.TKumul = base.Tabl(new object[] { 55 });
            }
            if (base.sort_com == 3)
            {
                base.sortuj = " lpad(coalesce(xxx.numer)::text,10,'0')||rpad( " + base.nazkon + " ,30,'0' )||rpad(coalesce(kon.nip,per.nip,''),15,' ')||" + base.sortuj;
                base.TKumul = base.Tabl(new object[] { 55 });
            }
            base.s2 = this.Replace(base.s2, "sortuj", base.sortuj);
            base.st = base.GridSelRow();
            // An empty selection leaves 1=1 in place, so every note that has a header row and no
            // currency is printed.
            if (!this.IsEmpty(base.st))
            {
                base.s2 = this.Replace(base.s2, "1=1", " xxx.id in (" + base.st + ")");
            }
            this.SqlSetCommand(base.s2);
            base.SqlOpenQuery(0);
        }
    }
}
