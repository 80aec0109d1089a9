/*
 * Checks the machine-group fields of an order-register panel. It reads the register id, two
 * machine groups and the record id, looks up the register code, and applies group rules that
 * depend on whether that code is STA. It then asks a database function whether the group change is
 * allowed. Each failed check shows a message and sets result to false, and later checks still run,
 * so several messages can appear.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MelvaRia
{
    public partial class PRO01ZAMN1 : AlgorBase
    {
        public void A09()
        {
			// TGr follows the order of the field names: 0 is the register id, 1 is group 1, 2 is
			// group 2 and 3 is the record id.
			TGr = ReadFieldPanel("PRO01ZAMN1","id_mg_zam_rejestry","maszyna","maszyna2","id");
            SqlSetCommand(@" SELECT rejestr FROM mg_zam_rejestry WHERE id = :_id_mg_zam_rejestry ",0);
            SqlAddParameterT<long>("_id_mg_zam_rejestry", TGr[0]);
            SqlOpenQuery(0);
            Rej = ReadSelect(0);
            if (Rej[0] == "STA") {
                if (IsEmpty(TGr[1])) 
                {
                    ShowM("Dla rejestru zamówień STA należy wybrać właściwą grupę maszyn !!");
					result = false;
                }
                // Group 2 is compared with group 1 only when group 1 is set.
                if (!IsEmpty(TGr[1]) && Equals(TGr[1], TGr[2]))
                {
                    ShowM("'Grupa maszyn 2' nie może być taka sama jak 'Grupa maszyn 1'!!");
					result = false;
                }
            }
            else
            {
                // A register other than STA must have both groups empty.
                if (!IsEmpty(TGr[1]) || !IsEmpty(TGr[2]))
                {
                    ShowM("Dla rejestru zamówień "+Rej[0]+ " nie wybieramy grup maszyn !!");
                    result = false;
                }
            }
			
			//============================= 11/12/2011 - Sprawdzanie czy mozna zmieniac grupe maszyn >>
            SqlSetCommand("SELECT produkcja.zmiana_maszyn_zam(:_id::bigint, :_maszyna::text, :_maszyna2::text) ",0); 
            SqlAddParameterT<long>("_id", TGr[3]);
            SqlAddParameterT<string>("_maszyna", TGr[1]);
            SqlAddParameterT<string>("_maszyna2", TGr[2]);
            SqlOpenQuery(0);
            KOM = ReadSelect(0);
            // Any non-empty text from the function is shown as the reason the change is refused.
            if(KOM[0]!="")
            {
                ShowM("Zmiana grupy maszyn niedozwolona!\n Uzupełnij przed dokonaniem zmiany właściwe czasy!\n :)\n" + ToString(KOM[0]));
                result = false;
            }
            // 11/12/2011 - Sprawdzanie czy mozna zmieniac grupe maszyn <<
        }
    }
}
