/*
 * Runs a database valuation routine for the current year, month and ledger set in three variants
 * that share one flow: confirm with the user, pick a settlement kind from the SSWPRZEROB
 * dictionary, then call mg.skup_wycena_produktu_A. A50 and A00 pass false as the last argument.
 * A50 runs the call through SqlOpenDml with no closing message, while A00 opens it as a query and
 * reports completion. A01 passes true and shows the first value of the result.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMGPPZP2 : AlgorBase
    {
        public void A50()
        {
            // The base-class values rok, mc and ksiegi are copied into the fields that are bound
            // below as smallint parameters, so they must fit in a short.
            _rok = rok;
            _mc = mc;
            _ksiegi = ksiegi;
            rodz_dok = "";
            // Only a ShowM result of 6 continues; any other answer shows the cancellation notice
            // instead.
            KOM = ShowM("Czy chcesz przeprowadzić wycenę ?", "Magazyn", 4, 1);
            if (KOM == 6)
            {
                // Each row offers the entry code as the value and "code-description" as the
                // visible label, so code X with description Y shows as "X-Y" but returns X.
                sel = @"select  p.kods as v, p.kods||'-'||p.opis as k
            				from firma_slownik_poz p
            				left join firma_slownik s on s.id=p.id_firma_slownik where s.kods='SSWPRZEROB'";

                rodz_dok = MyInputBox("ComboBox", "Wybierz rodzaj rozliczenia.", "", sel);
                // Choosing Cancel or leaving the choice empty ends the method silently, without
                // the cancellation notice.
                if (rodz_dok == "Cancel" || IsEmpty(rodz_dok))
                    return;

                // The final false flag separates this call from the stock check in A01, which
                // passes true.
                SqlSetCommand("select mg.skup_wycena_produktu_A( :_rok::smallint, :_mc::smallint, :_ksiegi::smallint,:_rodz_dok::character varying,false::boolean)");
                SqlAddParameterT<short>("_rok", _rok);
                SqlAddParameterT<short>("_mc", _mc);
                SqlAddParameterT<short>("_ksiegi", _ksiegi);
                SqlAddParameterT<string>("_rodz_dok", rodz_dok);
                SqlOpenDml();
            }
            else
                ShowM("Anulowano", "Komunikat");
        }
        public void A00()
        {
            _rok = rok;
            _mc = mc;
            _ksiegi = ksiegi;
            rodz_dok = "";
            KOM = ShowM("Czy chcesz obliczyć wycenę produkcji ?", "Magazyn", 4, 1);
            if (KOM == 6)
            {
                sel = @"
            				select  p.kods as v,p.kods||'-'||p.opis as k
            				from firma_slownik_poz p
            				left join firma_slownik s on s.id=p.id_firma_slownik 
                            where s.kods='SSWPRZEROB'
            				";

                rodz_dok = MyInputBox("ComboBox", "Wybierz rodzaj rozliczenia.", "", sel);
                if (rodz_dok == "Cancel" || IsEmpty(rodz_dok))
                    return;

                SqlSetCommand("select mg.skup_wycena_produktu_A( :_rok::smallint, :_mc::smallint, :_ksiegi::smallint,:_rodz_dok::character varying,false::boolean)");
                SqlAddParameterT<short>("_rok", _rok);
                SqlAddParameterT<short>("_mc", _mc);
                SqlAddParameterT<short>("_ksiegi", _ksiegi);
                SqlAddParameterT<string>("_rodz_dok", rodz_dok);
                // Unlike A50, this opens the call through SqlOpenQuery and then confirms
                // completion to the user.
                SqlOpenQuery();
                ShowM("Obliczenie wyceny zakończone", "Magazyn");
            }
            else
                ShowM("Anulowano", "Komunikat");

        }
        public void A01()
        {
            _rok = rok;
            _mc = mc;
            _ksiegi = ksiegi;
            rodz_dok = "";
            KOM = ShowM("Czy chcesz sprawdzić stan zapasu ?", "Magazyn", 4, 1);
            if (KOM == 6)
            {
                sel = @"
            				select  p.kods as v, p.kods||'-'||p.opis as k
            				from firma_slownik_poz p
            				left join firma_slownik s on s.id=p.id_firma_slownik 
                            where s.kods='SSWPRZEROB'
            				";

                rodz_dok = MyInputBox("ComboBox", "Wybierz rodzaj rozliczenia.", "", sel);
                if (rodz_dok == "Cancel" || IsEmpty(rodz_dok))
                    return;
                SqlSetCommand("select mg.skup_wycena_produktu_A( :_rok::smallint, :_mc::smallint, :_ksiegi::smallint,:_rodz_dok::character varying,true::boolean)");
                SqlAddParameterT<short>("_rok", _rok);
                SqlAddParameterT<short>("_mc", _mc);
                SqlAddParameterT<short>("_ksiegi", _ksiegi);
                SqlAddParameterT<string>("_rodz_dok", rodz_dok);
                SqlOpenQuery();
                // Only the first column of the read row is used; if it is empty, no message
                // appears.
                T1 = ReadSelect();
                if (!IsEmpty(T1[0]))
                    ShowM("Stan zapasu " + rodz_dok + " wynosi: " + ToString(T1[0]), "Magazyn");
            }
            else
                ShowM("Anulowano", "Komunikat");
        }
    }
}
