/*
 * Checks a record's link to another pl_bpeditb row against the master's storno flag. If the link
 * is valid, it copies that row's values into the current record, with amounts negated; each
 * rejected case sets result to false.
 */
using System;
using System.Linq;
namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN05S : AlgorBase
    {
        public void A09()
        {
            STORNO = ReadFieldMaster("storno");
            TId = ReadField("id","id_pl_bpeditb");
            // A storno master needs a linked row, and a non-storno master forbids one.
            if( STORNO[0] && IsEmpty(TId[1]) ){
                ShowM("Uzupełnij pole 'Wypłata korygowana'","Płace");
                result = false ;
            }
            else if( !STORNO[0] && !IsEmpty(TId[1]) ){
                ShowM("Tylko na liście korygującej można uzupełniać pole 'Wypłata korygowana'","Płace");
                result = false ;
            }
			else if( Equals(TId[0], TId[1]) )
			{
				// A row may not link to itself.
				ShowM("Nie wolno korygować bieżącego rekordu","Płace");
                result = false ;
			}
			else if( !IsEmpty(TId[1]) ){
				// Negating the amounts makes the copy cancel the linked row, e.g. a w_brutto of
				// 1000 is saved as -1000.
				SqlSetCommand("SELECT id_ka_umowa,(-1)*w_brutto,(-1)*w_netto,(-1)*dodat1,(-1)*dodat2,(-1)*dodat3,"+
			"(-1)*dodat4,(-1)*dodat5,(-1)*potr1,(-1)*potr2,(-1)*potr3,(-1)*potr4,(-1)*potr5,rodzaj_wypl from pl_bpeditb where id=:id_u limit 1"  ) ;
                SqlAddParameterT<Int64>("id_u", TId[1] ) ;
                SqlOpenQuery() ;
			    TUM = ReadSelect() ;
    
				// TUM indexes follow the SELECT column order, so 13 is rodzaj_wypl.
				SaveField("id_ka_umowa",TUM[0] , "w_brutto",TUM[1], "w_netto",TUM[2], "rodzaj_wypl",TUM[13]   );
				SaveField("dodat1",TUM[3], "dodat2",TUM[4], "dodat3",TUM[5], "dodat4",TUM[6], "dodat5",TUM[7] );
				SaveField("potr1",TUM[8], "potr2",TUM[9], "potr3",TUM[10], "potr4",TUM[11], "potr5",TUM[12] );
				}
        }
    }
}
