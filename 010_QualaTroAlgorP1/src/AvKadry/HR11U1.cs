/*
 * Event handlers for a contract grid that sits under an employee master record. Before continuing,
 * editing or deleting a contract, the handlers refuse the action when the employee or the newest
 * contract row carries a termination date: they show a message and set result to false. A09 warns
 * about contract dates and shows text returned by a database function, but never blocks. A99
 * builds the input form for a printout: date, report version, working time, payment day and print
 * options.
 */
using System;

//The namespace MUST be like this:

namespace QualaTro.Algor.P1.AvKadry
{
	public class HR11U1  : AlgorBase //dziedziczenie
    {
        public void A00()
        {
            // Hides the HR11PK tab as soon as the handler runs.
            HideTabs("HR11PK", true);
        }

        public void A01()
        {
            GridRefresh("HR11U1");        //odśwież
        }

        public void A04()
        {
            // The termination date comes from the master record, not from the contract row, so any
            // filled date blocks all further contracts.
            DEND = ReadFieldMaster("d_end_umowy");
            if (!IsEmpty(DEND[0]))
            {
                {
                    ShowM("Pracownik zwolniony - nie można kontynuować umów (sprawdź datę zwolnienia) ", "Komunikat", 0, 2);
                    // Clearing result together with the message is how the refusal is reported.
                    result = false;
                }
            }
        }

        public void A05()
        {
            // Only when PosCP(0) returns 0 is the master's start date copied into d_umowy; any
            // other value leaves d_umowy untouched.
            iRec = PosCP(0); 
            if (iRec == 0)
            {
                D = ReadFieldMaster("d_start"); 
                SaveField("d_umowy", D[0]); 
            }
        }

        public void A06()
        {
            // ReadField returns values in the order the names are given: index 0 is id_ka_umowy, 1
            // is d_od and 2 is id.
            T = ReadField("id_ka_umowy", "d_od","id");
            // Sorting by d_od descending with limit 1 means only the newest contract's termination
            // date decides. Older, ended contracts do not block.
            SqlSetCommand(@" SELECT d_end_umowy FROM ka_umowa WHERE id_ka_umowy=:_id ORDER BY d_od desc limit 1");
            SqlAddParameter("_id", T[0]);
            SqlOpenQuery(0);
            G = ReadSelect(0);
            // IsSelect is checked first so that a query with no rows never reaches the emptiness
            // test.
            if (IsSelect)
            {
                if (!IsEmpty(G[0]))
                {
                    ShowM("Pracownik zwolniony - nie można  poprawiać (sprawdź datę zwolnienia) ", "Komunikat",0,2);
                    result = false;
                }
            }
        }

        public void A09()
        {
            T = ReadField("id_ka_umowy", "d_od","id");
            TM = ReadFieldMaster("d_start");
            // Counts the other contracts with the same id_ka_umowy, leaving out the row being
            // saved by its own id.
            SqlSetCommand(@" SELECT coalesce(count(*),0) FROM ka_umowa WHERE id_ka_umowy=:id AND id<>:_id ");
            SqlAddParameter("id", T[0]);
            SqlAddParameter("_id", T[2]);
            SqlOpenQuery(0);
            G = ReadSelect(0); 
            // The warning shows only when no other contract exists and d_od differs from the
            // master start date. For example, with zero other rows, d_od 2 March and d_start 1
            // March, the message appears. The save still goes on because result is not changed.
            if ((G[0] == 0) && (T[1] != TM[0]) )
            {  
                //nie ma innej umowy ale nie wstawiono daty zatrudnienia
                ShowM("Data umowy od niezgodna z data zatrudnienia","Komunikat", 0, 2);
            }
            //sprawdxamy czy zalegle ewidencji
            SqlSetCommand(@" SELECT kadry.umowa_info(:_id_ka_umowy::bigint,:_d_od::date,:_id::bigint)");
            // The typed parameters match the explicit bigint and date casts in the call to
            // kadry.umowa_info.
            SqlAddParameterT<long>("_id_ka_umowy", T[0]);
            SqlAddParameterT<long>("_id", T[2]);
            SqlAddParameterT<DateTime>("_d_od", T[1]);
            SqlOpenQuery(0);
            G = ReadSelect(0);
            // An empty string from the function means there is nothing to report. Any other text
            // is shown as it is.
            if ((G[0] != ""))
            {
                ShowM(G[0], "Komunikat", 0, 2);
            }
        }

        public void A10()
        {
            GridRefresh("HR11U1");        //odśwież
        }

        public void A11()
        {
            T = ReadField("id_ka_umowy", "d_od","id");
            // Same newest-row check as A06, applied before a delete.
            SqlSetCommand(@" SELECT d_end_umowy FROM ka_umowa WHERE id_ka_umowy=:_id ORDER BY d_od desc limit 1");
            SqlAddParameter("_id", T[0]);
            SqlOpenQuery(0);
            G = ReadSelect(0);
            if (IsSelect)
            {
                if (!IsEmpty(G[0]))
                {
                    ShowM("Pracownik zwolniony - nie można  kasować (sprawdź datę zwolnienia) ", "Komunikat",0,2);
                    result = false;
                }
            }
        }

        public void A31()
        {
            GridRefresh("HR11U1");              //REFRESH GRID AFTER DATA SEND
        }

        public void A99()
        {
            // The company id is read first because it sets the default settlement period further
            // down.
            id_firm = IdFirm();                                             
            choiceList = "";                                             
            dropDownStyle = 0;                                           
            maskEdit = "";                                               
            widocznosc = 3;                                              
            varName = "kon";                                             
            fieldName = "aa.konto";                                  
            parName = "kkk";                                             
            maxLength = 100;
            numLength = 10; 
            dotLength = 0;                                               
            foreColor = "0;0;0";                                         
            backColor1 = "230;232;222";                                  
            backColor2 = "237;235;224";                                  
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            dat = Now();
            // Each call passes a control type, a name such as datap, a caption and a default
            // value. Here the date control defaults to the current time.
            WARS(this,"MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "datap","","", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dat, lessThen, greaterThen);


            // A ComboBox query must return two columns, v and k. This one lists the distinct item
            // codes from the dictionary whose code is DORAPORTU.
            wersja = "\r\n"
                   + "            \t\tselect distinct poz.kods as v, poz.opis as k\r\n"
                   + "            \t\tfrom ka_slownik_poz poz\r\n"
                   + "            \t\tjoin ka_slownik sl on sl.id = poz.id_ka_slownik and sl.kods = 'DORAPORTU'\r\n"
                   + "            \t\twhere poz.kods is not null\r\n"
                   + "            \t\torder by poz.kods\r\n"
                   + "            \t\t ";

            WARS(this, "ComboBox", maxLength, numLength, dotLength, wersja, 1, maskEdit, "punkt", "", "", 1, "Wersja punktu a", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);  


            // The two working-time text boxes use their own first background colour, "255;119;81",
            // instead of backColor1.
            WARS(this,"TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "czas_d", "", "", widocznosc, "Czas pracy dobowy", foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);
            WARS(this,"TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "norma_t", "", "", widocznosc, "Godzinna norma tygodniowa", foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);



            // A fixed two-option list built with UNION, so no table is read. Ordering by v puts
            // the options in alphabetical order.
            string wyplata  = "\r\n"
                   + "            \t\tselect 'dnia 10-go następnego' as v, 'dnia 10-go następnego' as k\r\n"
                   + "            \t\tunion\r\n"
                   + "            \t\tselect 'w ostatnim dniu' as v, 'w ostatnim dniu' as k\r\n"
                   + "            \t\torder by v\r\n"
                   + "            \t\t ";

            WARS(this, "ComboBox", maxLength, numLength, dotLength, wyplata, 1, maskEdit, "wypl", "", "", 1, "Wypłata", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);  

            // The checkboxes default to 0, which leaves them unticked.
            WARS(this,"CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke?", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            WARS(this,"CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nadliczb", "", "", 1, "Drukować informację o nadliczbówkach?", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

            il_mc = 3;
            // Company id "ZUP" gives a default settlement period of 4 months; any other company
            // gets 3.
            if (id_firm == "ZUP") {il_mc = 4;} else { il_mc = 3;}

            WARS(this,"TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "il_mc", "", "", 1, "Okres rozliczeniowy nadliczbówek w mc?", foreColor, backColor1, backColor2, gradientStyle, "=", il_mc, lessThen, greaterThen);
            WARS(this,"CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "info", "", "", 1, "Drukować informację na umowie na czas wykonania pracy ?", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

        }

	}
}
