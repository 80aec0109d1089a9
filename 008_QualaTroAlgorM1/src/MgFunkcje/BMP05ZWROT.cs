/*
 * Confirms a return for the current record, asks for a quantity, and sends the id and quantity to
 * the database function mg.zwrot_do_rozchodu, showing its reply.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{
    using System.Dynamic;
    using System.Windows.Forms;
using QualaTro.Algor;

public class BMP05ZWROT : AlgorBase
{
     public void A00()
        {
     T = (object[])ReadField(new string[] { "nazwa", "id" });
        if (!IsEmpty(T[1]))
        {
        y = ShowM("Czy chcesz dokonać zwrotu \n" + T[0], "Magazyn", 4, 1);
        if (y == 6)
        {
        ilosc = 0m;
        ilosc = MyInputBox("Currency","Podaj ilość do zwrotu","",".");
        // Stops before any database call if the input was cancelled or left empty.
        if (ilosc == "Cancel" || IsEmpty(ilosc))
            return;
        // The quantity is sent as text; only the id is cast to bigint.
        SqlSetCommand(" SELECT mg.zwrot_do_rozchodu(:_id:: bigint, :_il::text)");
        SqlAddParameterT<long>("_id", T[1]);
        SqlAddParameterT<string>("_il", ilosc);
        SqlOpenQuery();
        KOM = (object[])ReadSelect();
        // A reply is shown only when its first column is not empty.
        if (KOM[0] != "")
           ShowM(KOM[0],"Komunikat",0,2) ;
        }
        }
     }
}    
}
