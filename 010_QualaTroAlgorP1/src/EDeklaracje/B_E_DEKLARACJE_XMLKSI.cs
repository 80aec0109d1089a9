/*
 * Runs an address-list query for the selected row, or for the form's id field when nothing is
 * selected, then opens the rows in Excel under a label carrying the second field.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.EDeklaracje
{
    public class B_E_DEKLARACJE_XMLKSI : AlgorBase
    {

        public void A00()
        {


            st = GridSelRow();
            T = ReadField("id","okres_rozliczeniowy_1");
            if(IsEmpty(st)) st = ToString(T[0]);  					//tymczasowe rozwiązanie kłopotów z nieprzerzutowaniem pozycji
            // The column list after x types the function's rows; names are joined with a space and
            // sorted by surname, then first name.
            s2 = @"
               		select nazwisko||' '||imie as nazwisko_imie,adres,kod,poczta 
                    from place.e_pit_excel(':_st'::text )
           			x ( nazwisko character varying, imie character varying, rodzaj character varying, d_od date, ulica text, nr_domu text, nr_lokalu text, miejscowosc text, kod text, poczta text, kraj text, adres text )
                    order by nazwisko,imie            
";
			// Doubling quotes keeps them inside the text literal: O'Neil becomes O''Neil.
			s2 = s2.Replace(":_st", Convert.ToString((object)st).Replace("'", "''"));

            // The command must be set before the query opens.
            SqlSetCommand(s2);
			SqlOpenQuery();
			OpenExcel("ksiazka_adresowa.xls", "", "'Książka adresowa e deklaracje:'" + ToString(T[1]) + ";'");
        }



    }
}
