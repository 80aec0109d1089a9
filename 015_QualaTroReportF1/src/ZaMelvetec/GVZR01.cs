/*
 * Builds the "Rejestracja faktur" invoice register report. A00 sets up the columns and report name
 * and runs the query in A90. It then calls the heading method A91 once while selekcja is true, and
 * passes 91 and 92 to Header and Footer. A92 prints the closing band with kon_rap, which A00 sets
 * to "Koniec raportu" only as its last step.
 */
namespace QualaTro.Report.F1.ZaMelvetec
{
    using System.Windows.Forms;
    using QualaTro.Algor;

    public partial class GVZR01 : ReportBase
    {

        /// <summary>
        /// Queries one row per invoice from whatever the :select token stands for, which must
        /// supply the alias xxx. All dates come back as dd.mm.yyyy text, and rows are sorted by
        /// lp_fak.
        /// </summary>
        public void A90()
        {
            this.s1 = @"
                    SELECT
			xxx.lp_fak::varchar,
			to_char(xxx.d_wplywu,'dd.mm.yyyy'::text),
			xxx.id_kontr_perso::varchar,
			xxx.nr_dowodu,
			to_char(xxx.d_dowodu,'dd.mm.yyyy'::text),
			xxx.id_mg_spzap::varchar,
			to_char(xxx.term_p,'dd.mm.yyyy'::text),
			xxx.k_netto,
			xxx.k_vat,
			xxx.kwota,
			case when xxx.zlepr='Z' then coalesce(prac.imie,'')
			     when xxx.zlepr='P'then  coalesce(prac.imie,'')
			     when xxx.zlepr='K'then coalesce(kontr.nazwa1,' ')
				end						as nazwa1,
			case when xxx.zlepr='Z' then coalesce(prac.nazwisko,'')
			     when xxx.zlepr='P'then  coalesce(prac.nazwisko,'')
			     when xxx.zlepr='K'then coalesce(kontr.nazwa2,' ')
				end						as nazwa2,
			nazwa3 as nazwa3,
			kod as kod,
			coalesce(miejsce,poczta) as miejsce,
			ulica,
			nr_kontr as nr,
			case when xxx.zlepr='Z' then coalesce(prac.nip,'')
			     when xxx.zlepr='P'then  coalesce(prac.nip,'')
			     when xxx.zlepr='K'then coalesce(kontr.nip,' ')
				end						as nip,
			case when xxx.zlepr='Z' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
			     when xxx.zlepr='P'then  coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
			     when xxx.zlepr='K'then coalesce(kontr.skrot,' ')
				end						as skrot,
			spo.spzap as spzap,
			kope.kp as kp,
			xxx.anul,
			coalesce(rej.rejestr,''),
			xxx.lp_rej,
			xxx.opis,
			coalesce(kontr.miejsce,'') as miejscowosc,
			to_char(xxx.d_sprzedazy,'dd.mm.yyyy'::text) as d_sprzedazy
	    FROM :select
		LEFT JOIN kontr_perso kope ON xxx.id_kontr_perso=kope.id
		LEFT JOIN kontr ON kope.id_kontr=kontr.id
		LEFT JOIN ka_perso prac ON kope.id_perso=prac.id
		LEFT JOIN mg_spzap spo ON spo.id=xxx.id_mg_spzap
		LEFT JOIN ks_rejestry rej ON rej.id=xxx.id_ks_rejestry
        ORDER BY xxx.lp_fak
            ";

            SqlSetCommand(s1);

            SqlOpenQuery();
        }





        public void A91()
        {


            // Sets the report title and flags, runs the NAGLOWEK1 algorithm, then prints the
            // pocz_rap band and the two-line column heading.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Rejestracja faktur";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK1");

            this.DruP("p07", this.pocz_rap);
            this.LineMove(1, 2);


            // Each heading call passes 14 texts, one for each column p00 to p13 set up in A00. The
            // n02 band holds the upper words and n01 the lower ones.
            this.DruP(
            "n02", "Lp.", "KP", "Data  ", "NIP - Skrót", "Numer  ", "Data   ", "Sp.", "Termin   ", "Kwota", "%  ", "VAT", "Razem", "Opis", "Data     "
            );
            this.DruP(
            "n01", "   ", "  ", "wpływu", "           ", "faktury", "faktury", "pł ", "płatności", "netto", "VAT", "   ", "     ", "    ", "sprzedaży");

        }


        public void A92()
        {
            this.DruP("p08", this.kon_rap);
        }





        public void A00()
        {
            // The third argument is true for Lp. through Razem and false only for Opis and Data
            // sprzedaży.
            this.ColumnHide("p00,P00,n00", "Lp.", true);
            this.ColumnHide("p01,P01,n01", "KP", true);
            this.ColumnHide("p02,P02,n02", "Data wpływu", true);
            this.ColumnHide("p03,P03,n03", "NIP - skrót", true);
            this.ColumnHide("p04,P04,n04", "Numer faktury", true);
            this.ColumnHide("p05,P05,n05", "Data faktury", true);
            this.ColumnHide("p06,P06,n06", "Sposób płatności", true);
            this.ColumnHide("p07,P07,n07", "Termin płatności", true);
            this.ColumnHide("p08,P08,n08", "Kwota netto", true);
            this.ColumnHide("p09,P09,n09", "% VAT", true);
            this.ColumnHide("p10,P10,n10", "Kwota VAT", true);
            this.ColumnHide("p11,P11,n11", "Razem", true);
            this.ColumnHide("p12,P12,n12", "Opis", false);
            this.ColumnHide("p13,P13,n13", "Data sprzedaży", false);


            // pocz_rap must be set before A91 runs so the heading shows "Początek raportu". It is
            // cleared after the heading is printed.
            this.pocz_rap = "Początek raportu";
            this.kon_rap = "";



            this.raport = "GVZR01";


            this.A90();
            this.selekcja = true;
            this.A91();
            this.selekcja = false;


            this.Header(raport, 91);
            this.Footer(raport, 92);

            // Creates a template of 16 empty strings.
            this.t1 = this.Tabl("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");

            this.pocz_rap = "";
            // Both the sort order and the accumulation tables are built from 0 before being passed
            // to SqlSorti.
            this.TOrder = this.Tabl(0);

            this.TKumul = this.Tabl(0);

            this.SqlSorti("t", this.TOrder, this.TKumul);

            this.kon_rap = "Koniec raportu";
        }



    }


}
