/*
 * Prints one person's block of a benefit and sick-leave certificate form: A34 first runs a single
 * query for the person whose id is taken from k[9], then writes the name, address and PESEL into
 * the heading lines with DruP. Dotted lines in the remaining printed lines are blanks left to be
 * filled in by hand.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrMelvetec
{
    public partial class BHR11N1PDRU: ReportBase
    {
        
        public void A34()
        {
			
// The address subquery uses only rows of rodzaj '2' and takes the one with the latest d_od. The
// postal code is rebuilt without its dash as first two digits, dash, rest, so "12345" or "12-345"
// both give "12-345". The locality is printed before the street only when it differs,
// case-insensitively, from the post town. The "/flat" part becomes empty when nr_lokalu is null,
// because concatenating with null yields null.
s2=@"
            	select  p.nazwisko,p.imie,p.pesel,
            	(select  substring(replace(adm.kod_pocztowy,'-','') for 2)||'-'||substring(replace(adm.kod_pocztowy,'-','') from 3)||' '||adm.poczta||E'  '||
            				   	case when adm.ulica is null then coalesce(adm.miejscowosc,adm.poczta)||' '||adm.nr_domu||coalesce('/'||adm.nr_lokalu,'')
            				else
            					case when upper(adm.poczta)=upper(coalesce(adm.miejscowosc,adm.poczta)) then adm.ulica||' '||adm.nr_domu||coalesce(E'/'||adm.nr_lokalu,'')
            					else
            					coalesce(adm.miejscowosc,adm.poczta)||','||adm.ulica||' '||adm.nr_domu||coalesce(E'/'||adm.nr_lokalu,'')
            				end
            			end from
            		ka_adresy adm where id_ka_perso =p.id  and rodzaj='2' order by d_od  desc limit 1),
             	(select numer from ka_dokumenty WHERE id_ka_perso=p.id  order by id desc limit 1 ) as nr_dok
            	from	ka_perso p
            	where p.id=:idu
             ";
            SqlSetCommand(s2);
			// k[9] is bound as a long to :idu, so the query matches at most the one person with
			// that id.
			SqlAddParameterT<long>("idu",k[9]);
			SqlOpenQuery();
			GA=ReadSelect();

LineMove();
DruP("m01","------------------------------------------------------------------------------------------","","","","","","","","","","","","");
LineMove();
// GA is read by position in select-list order: 0 is surname, 1 is first name, 2 is PESEL, 3 is the
// formatted address.
DruP("m01","Stwierdza sie, że Pan(i):","",GA[0]+" "+GA[1],"","","","","","","","","","");
DruP("m01","Zam.:",GA[3],"","","","","","","","","","","");
DruP("m01","Pesel:",GA[2],"","","","","","","","","","","");
LineMove();
// Every DruP call here passes "m01" followed by the same number of string arguments, filling
// unused ones with empty strings.
DruP("m01","Ma prawo do zasiłku: ...............................................................................","","","","","","","","","","","","");
DruP("m01","....................................................................................................","","","","","","","","","","","","");
DruP("m01","- dalszego zasiłku za okres ...................................... do ..............................","","","","","","","","","","","","");
LineMove(2,1);
DruP("m01","Zaświadczenie o czasowej niezdolności do pracy  seria ............. nr ............. obejmuje okres ","","","","","","","","","","","","");
DruP("m01","od ........................ do ..................... Z okresu orzeczonego w powołanym zaświadczeniu ","","","","","","","","","","","","");
DruP("m01","wypłacono wynagrodzenie za okres od ..................... do ................... wg listy płatniczej","","","","","","","","","","","","");
DruP("m01","nr ............................................. z dnia.............................................","","","","","","","","","","","","");
LineMove(2,1);
DruP("m01","Zasiłek ............................. za okres od ........................ do ......................","","","","","","","","","","","","");
DruP("m01","na podstawie .......................................................................................","","","","","","","","","","","","");

        }
    }
}
