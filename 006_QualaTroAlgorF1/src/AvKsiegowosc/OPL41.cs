/*
 * Checks run for the OPL41 record: A04 and A06 set result to false after showing a message when a
 * precondition fails, while A09 only shows a notice.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class OPL41 : AlgorBase
    {
        public void A04()
        {
            rodz= GetToolStripValue("OPL41","OPL41_zlew");
            // A "." value counts as no selection.
            if(rodz=="."){ShowM("Wybierz najpierw zlewnie ","Komunikat");result=false;}
        }
        public void A06()
        {
// W przypadku pracownika zapobiega wykonaniu procedury jeżeli zamknięto już okres rozliczeniowy
           SqlSetCommand(
              @" select coalesce(is_service,false) from iksys.users where osoba=:osoba ", 0
           );
           SqlOpenQuery(0, null);
           OS=ReadSelect(0);
           // Only non-service users are checked; coalesce turns a missing flag into false, so such
           // users are checked too.
           if(!OS[0])
           {
              T=ReadField("rok_ksi");
              if(!IsEmpty(T[0])){ShowM("Rekord został zablokowany przez księgowość - Możliwe jest tylko anulowanie poprzez funkcję <Anuluj opłatę>","Komunikat");result=false;}
           }
        }
        public void A09()
        {
            T=ReadField("oplata_rok","reklamacja");
            // The IsEmpty test comes first, so T[1] is used as a boolean only when it holds a
            // value.
            if(!IsEmpty(T[1]) && T[1])//Pokaż informację zaznaczenie przy checkboxie wymusza zaksięgowanie reklamacji
            ShowM("Zaznaczenie parametru <Reklamacja> spowoduje, że informacja będzie zaksięgowana bez względu na kwotę","Komunikat");
        }
    }
}
