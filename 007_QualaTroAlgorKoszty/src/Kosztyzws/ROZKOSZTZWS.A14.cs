/*
 * Prompts for an overtime rate and, unless the entry is cancelled, empty or zero, passes it with
 * the year and month to the koszt.zwse database function.
 */
namespace QualaTro.Algor.Koszty.Kosztyzws
{
    public partial class ROZKOSZTZWS : ReportBase
    {
        public void A14()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "79");
            ZSINIT("opis", "rozliczenie nadgodzin");
            x = 0m;
            x = MyInputBox("Currency", "Podaj  stawkę  za nadgodziny", "0.0", ".");
            // Cancel or an empty entry returns before the conversion, so no query runs.
            if ( x == "Cancel" || IsEmpty(x))
            {
                return;
            }    ;
            x = ToDecimal(x);
            Show("Stawka= " + ToString(x));
            if (x != ToDecimal(0d))
            {
                SqlSetCommand("select koszt.zwse(:_rok::int2,:_mc::int2,2::int2,:_par::text)", 0);
                SqlAddParameter("_rok", _rok);
                SqlAddParameter("_mc", _mc);
                // The rate is bound as a string to match the ::text cast in the call.
                SqlAddParameterT<string>("_par", x);
                SqlOpenDml();
            }
        }
    }
}
