/*
 * Asks the user to confirm adding a new pay component, then reads the form values and checks that
 * the four required ones are filled in. It passes all seven values to the database function
 * place.dodanie_nowego_skladnika. A first result column equal to "0" counts as success: the user
 * is told, the form is closed and the AP03 grid is refreshed. Any other result shows a failure
 * message.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    public class BAP03O : AlgorBase
    {
        public void A00()
        {
            // Everything below runs only when this confirmation call returns 6. Any other answer
            // leaves the method without reading or saving anything.
            y = ShowM("Czy dodać nowy składnik płacowy z podanymi parametrami ?", "Administracja", 4, 1);
            if (y == 6)
            { 
                _rodzaj = GetValue("rodzaj"); 
                var cb = GetValue("cbox"); 
                _nazwa = GetValue("nazwa"); 
                var kol = GetValue("kolumna"); 
                var zu=GetValue("zus"); 
                var kc=GetValue("kch"); 
                var pd=GetValue("pd"); 
                // Every check runs even after an earlier one fails, so the user gets one message
                // per missing field. The zus, kch and pd values are not checked and are passed on
                // as read.
                bool dosql = true; 
                if( IsEmpty(_rodzaj) ) 
                { 
                    ShowM("Nie wybrano rodzaju składnika", "Komunikat",0,2); 
                    dosql=false; 
                } 
                if( IsEmpty(cb) ) 
                { 
                    ShowM("Nie wybrano rodzaju formularza na którym składnik będzie widoczny", "Komunikat", 0, 2); 
                    dosql = false; 
                } 
                if( IsEmpty(_nazwa) ) 
                { 
                    ShowM("Nie określono nazwy składnika", "Komunikat", 0, 2); 
                    dosql = false; 
                } 
                if( IsEmpty(kol) ) 
                { 
                    ShowM("Nie określono w której kolumnie na pasku będzie drukowany składnik", "Komunikat", 0, 2); 
                    dosql = false; 
                }

                if (dosql ) 
                {
                    // Each value is bound as a string to the named placeholder of the same purpose
                    // in the SELECT.
                    SqlSetCommand("SELECT place.dodanie_nowego_skladnika(:rodz,:cb,:naz,:kol,:zu,:kc,:pod)", 0); 
                    SqlAddParameterT<string>("rodz", _rodzaj); 
                    SqlAddParameterT<string>("cb", cb); 
                    SqlAddParameterT<string>("naz", _nazwa); 
                    SqlAddParameterT<string>("kol", kol); 
                    SqlAddParameterT<string>("zu", zu); 
                    SqlAddParameterT<string>("kc", kc); 
                    SqlAddParameterT<string>("pod", pd); 
                    SqlOpenQuery();T=(object[])ReadSelect();
                    // Only the first column of the returned row decides which message is shown.
                    if (T[0] == "0") 
                    { 
                        ShowM("Dopisanie nowego składnika zakończone", "Administracja",0,0); 
                        CloseSpec(); 
                        GridRefresh("AP03"); 
                    } 
                    else 
                        ShowM("Dopisanie nie powiodło się", "Administracja",0,2); 
                } 
            }
        }
    }
}
