/*
 * Runs the hooks of the PRR02 order form: A00 prepares the panel, A04 and A09 check input before
 * an add or a save, and A11 refuses every row deletion, each refusing by setting result to false.
 * Two fields carry state between hooks: A00 sets open_panel_prr02 and A02 or A13 clears it, and
 * b_Wycena makes A09 switch to the pricing tab only on its first run after A00.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CalleMex {
public class PRR02 : QualaTro.Algor.AlgorBase {
private dynamic open_panel_prr02; 

private dynamic b_Wycena;
public void A00(){// '00 Zadeklaruj zmienne w panelu podręcznym
SaveView(":PRR02ID", 0);//---Clear ID--- ustal PRIMARY KEY
MoveObiectPanel("PRR02","BPRR02KONTR", "transport_telefon"); //'- BOK PRAWY  右侧面板
open_panel_prr02 = true;
    
SaveView(":PRR02SZ__rodzaj", true);
SaveView(":PRR02SZ__oczko", true);
SaveView(":PRR02SZ__ocynk", true);
SaveView(":PRR02SZ__nosny", true);
SaveView(":PRR02SZ__serrated", true);

b_Wycena = true;

}

public void A02()
{
//- Jezeli wywołano zamknięcie okna panelu podręcznego
// То можем считать, что форма панели закрыта 
open_panel_prr02 = false;
}

public void A03()
{
    MyMapsViewSpec();
    CheckRTF();
    
}


    
public void A04 () {
    rodz = GetToolStripValue("PRR02", "PRR02_rok_kal");
    // There is no return after this check, so the database check still runs and the user may see
    // both messages.
    if(rodz == "."){
        base.ShowM("Nie można dodawać zlecenia. Najpierw wybierz rok zlec.",  "Komunikat", 0, 2);     
        result = false;
    }
    
//   'Zlecenia można dodawać tylko w Bazie na terenie Kacice
    SqlSetCommand(" SELECT current_database()::text, (select setting FROM pg_settings where name='port')::text ", 0);
            
    SqlOpenQuery(0);
    BAZA = ReadSelect(0);
    // Adding is refused only when the database is edenz_kraty on port 5432; any other database or
    // port passes.
    if(BAZA[0] == "edenz_kraty" && BAZA[1] == "5432"){
        base.ShowM("Zlecenia może dodawać tylko Biuro w Kacicach",  "Komunikat", 0, 2); 
        result = false;
    }

    
}

public void A09(){
    if(b_Wycena){
        EnterTabPage("Faktura i wycena");
        b_Wycena = false;
    }

    //' 09 przed zapisaniem w menu, sprawdź poprawności Kraty
    T = ReadField("data_wykonania", "transport_nasz", "ulica");
    T1 = ReadFieldOld("data_wykonania");
    // The lock query runs only when data_wykonania changed, and both the new and old dates are
    // checked, so moving an order into or out of a blocked month is refused.
    if(!Equals(T[0], T1[0])){
    
        SqlSetCommand(" SELECT rmarchiw('M1'::text,:d1 ::date),rmarchiw('M1'::text,:d2::date)  ", 0);
        SqlAddParameterT<DateTime>( "d1", T[0]);
        SqlAddParameterT<DateTime>( "d2", T1[0]);
        SqlOpenQuery(0);
        TBloka = ReadSelect(0);
        if(TBloka[0] == true  || TBloka[1] ==  true ){
            base.ShowM("Zmiana daty niemożliwa miesiąc jest zablokowany w magazynie", "Zlecenia",  0, 2);     
            result = false;
        }
    }
    
    // T[1] is the transport_nasz flag, so an address in ulica is accepted only when that flag is
    // set.
    if(!T[1] && !IsEmpty(T[2]) ){
        base.ShowM("'Adres wysyłki' uzupełniamy tylko w przypadku wybrania rodzaju transportu 'Nasz do klienta'\nWykasuj adres lub popraw parametr Transport 'Nasz do klienta'",  "Kraty", 0, 2);
        result = false; 
    }
    
    DN = ReadField("data_zlec", "data_zadana", "data_potwierdzenia", "data_wykonania");

    // Empty dates are skipped, and the first two date checks return early, so at most one of those
    // two messages is shown.
    if(!IsEmpty(DN[1]) && DN[1]< DN[0] ){
        base.ShowM("Data żądana zlecenia nie może być wcześniejsza od daty zlecenia ", "Komunikat",  0, 3);     
        result = false; 
        return;
    }
    
    if( !IsEmpty(DN[2]) && DN[2]< DN[0] ){
        base.ShowM("Data potwierdzona zlecenia nie może być wcześniejsza od daty zlecenia ", "Komunikat",  0, 3);     
        result = false; 
         return;
   }
    
    if( !IsEmpty(DN[3]) && DN[3]< DN[0] ){
        base.ShowM("Data wykonania zlecenia nie może być wcześniejsza od daty zlecenia ", "Komunikat",  0, 3);     
        result = false;
    }

}


public void A11() {
//    '11 przed kasowaniem wiersza list.
        base.ShowM("Nie można kasować zleceń. Można anulować. Patrz Funkcje.", "Zlecenia",  0, 0);
        result = false; 
}


    
public void A13() {
    // The grid is refreshed only if the panel was still open and Combo is CBPRR02, but the flag is
    // cleared either way.
    if(open_panel_prr02 == true){
        if(Combo == "CBPRR02" ){
            GridRefresh("PRR02");//- Выполняет обновление таблицы
        }  
    } 

    open_panel_prr02 = false;

    
}//'13 close
}
}
