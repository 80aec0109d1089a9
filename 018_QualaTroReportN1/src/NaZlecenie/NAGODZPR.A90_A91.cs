/*
 * Loads repair-order hours for the chosen calendar month from the database function
 * mg.zlecenia_napraw and prepares the report header. A90 picks the query by grup, fills the
 * rokKala, mcKala and WarSelekt parameters and opens the query. A91 sets the report header fields,
 * then runs the NAGLOWEK1 algorithm and prints p04.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaZlecenie
{
    public partial class NAGODZPR : ReportBase
    {
        /// <summary>
        /// Builds and opens the data query; the only difference between branches is the integer
        /// group passed as the function's third argument.
        /// </summary>
        public void A90()
        {
            // grup is compared as text. "3" and "4" pass their own number, while "2" and any other
            // value, including an empty one, fall to group 2.
            if (grup.ToString()=="3")
            {
                // The x(...) column list gives the types of the record set the function returns;
                // the select then casts the integer arrays to numeric[].
                this.s1 = @"
                	        select rejestr,nazwisko,
			 imie,
			      ilosc_godz::numeric[],
			 s_ilosc_godz::numeric[],
			      nr_prac_prk,
			 numer,ilosc_godz_pos::numeric[],
			 ilosc_godz_doodbioru::numeric[]
			from mg.zlecenia_napraw(:_rokKal::smallint, :_mcKal::smallint, 3::integer, :warselekt)
                      	     x( rejestr character varying,nazwisko character varying
			 ,imie character varying
			 ,ilosc_godz integer[], s_ilosc_godz integer[]
			 ,nr_prac_prk character varying,numer character varying
			 ,ilosc_godz_pos integer[],ilosc_godz_doodbioru integer[])";            
            }
            else if (grup.ToString()=="2")
            {
                this.s1 = @"
            	        select rejestr,nazwisko,
			 imie,
			      ilosc_godz::numeric[],
			 s_ilosc_godz::numeric[],
			      nr_prac_prk,
			 numer,ilosc_godz_pos::numeric[],
			 ilosc_godz_doodbioru::numeric[]
			   from mg.zlecenia_napraw(:_rokKal::smallint, :_mcKal::smallint, 2::integer, :warselekt)
		        x( rejestr character varying,nazwisko character varying
			,imie character varying, ilosc_godz integer[]
			,s_ilosc_godz integer[], nr_prac_prk character varying
			,numer character varying
			,ilosc_godz_pos integer[],ilosc_godz_doodbioru integer[])";
            
            }
            else if (grup.ToString()=="4")
            {
                this.s1 =@"
            	        select rejestr,nazwisko,
			 imie,
			      ilosc_godz::numeric[],
			 s_ilosc_godz::numeric[],
			      nr_prac_prk,
			 numer,ilosc_godz_pos::numeric[],
			 ilosc_godz_doodbioru::numeric[]
			   from mg.zlecenia_napraw(:_rokKal::smallint, :_mcKal::smallint, 4::integer, :warselekt)
		        x( rejestr character varying,nazwisko character varying
			,imie character varying, ilosc_godz integer[]
			,s_ilosc_godz integer[], nr_prac_prk character varying
			,numer character varying,ilosc_godz_pos integer[]
			,ilosc_godz_doodbioru integer[])";
            
            }
            else 
            {
                this.s1 = @"
            	        select rejestr,nazwisko,
			 imie,
			      ilosc_godz::numeric[],
			 s_ilosc_godz::numeric[],
			      nr_prac_prk,
			 numer,ilosc_godz_pos::numeric[],
			 ilosc_godz_doodbioru::numeric[]
			   from mg.zlecenia_napraw(:_rokKal::smallint, :_mcKal::smallint, 2::integer, :warselekt)
		        x( rejestr character varying,nazwisko character varying
			,imie character varying, ilosc_godz integer[]
			,s_ilosc_godz integer[], nr_prac_prk character varying
			,numer character varying
			,ilosc_godz_pos integer[],ilosc_godz_doodbioru integer[])";
            }
            
            // An empty filter becomes the SQL literal true, so :warselekt lets every row through
            // instead of passing an empty string.
            if (WarSelekt=="")
            {
            	WarSelekt = "true";
            }
            // The command must be set before its parameters are added and the query opened.
            SqlSetCommand(s1);
            SqlAddParameter("_rokKal",rokKala);
            SqlAddParameter("_mcKal", mcKala);
            SqlAddParameter("warselekt", WarSelekt);
            SqlOpenQuery();

        }
        
        
        /// <summary>
        /// Sets page, move and selection flags and the title before NAGLOWEK1 runs, then prints p04
        /// and moves the line.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "ZUK-W Czas przepracowany";
            raport_selekcja = true;
            // The second title line holds the month and year of the same period that A90 queries.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1");
            DruT("p04", TTN);
            LineMove(1,1);
        }

}
}
