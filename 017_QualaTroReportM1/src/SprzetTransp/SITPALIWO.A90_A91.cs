/*
 * A90 reads the report rows from the database function karty_drogowe for the chosen month and
 * year, filtered by WarSelekt. A91 sets the page and title flags, runs the NAGLOWEK1 header
 * algorithm and prints two rows of column headings.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITPALIWO : ReportBase
    {
        public void A90()
        {
            // karty_drogowe returns untyped records, so PostgreSQL needs this column definition
            // list after the alias x to know the result's names and types.
            s1 =
                @"select *
                    from karty_drogowe(:_rokKal::smallint,:_mcKal::smallint, 20::integer, :warselekt)
                           x( grupa character varying, opis character varying, nr_rejestracyjny character varying, dzien integer,
                              nazwisko  character varying, imie  character varying, praca numeric[], paliwo numeric[], ogrzewanie numeric[],
            			    sp_godz interval[],sr_zuz numeric[] )
                  ";

            // An empty selection becomes the literal true, so the function never receives an empty
            // condition.
            if (WarSelekt=="") { WarSelekt = "true"; }

            SqlSetCommand(s1);
            SqlAddParameter("_rokKal",rokKala);
            SqlAddParameter("_mcKal",mcKala);
            SqlAddParameter("warselekt",WarSelekt);
            SqlOpenQuery();
        }

        public void A91()
        {
            raport_strona=true;
            raport_move=true;
            raport_nazwa="ZST Rozliczenie paliwa";
            raport_selekcja=true;
            raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
            raport_nazwa_rm2="";
            RunAlgor("NAGLOWEK1");
            // Both heading arrays have 24 entries and pair up by position, so a column added here
            // must be added to the p22 row too.
            DruP(new string[] {"p21","Dz","Nazwisko","Imię","Stan L.","Stan L.","Jazda","Praca","Godz","Godz.","Godz.","Paliwo","Paliwo","Paliwo","Paliwo","Paliwo","Ogrzew.","Ogrzew.","Ogrzew.","Ogrzew.","Ogrzew.","Zuż.   ","Zuż.    ","Zuż.  "});
            DruP(new string[] {"p22","","",""," przed ","  po   "," km  ","  km ","efekt.","dojazd","grzanie","począt.","tankow.","zdane","koniec","zużycie","począt.","tankow.","zdane","koniec","zużycie","alg./km","alg./og.","alg./h"});
        }
    }
}
