/*
 * Copies selected ks_przelew rows into new records through the database function
 * replic.copy_record, overriding chosen columns in each copy. A00 first requires a positive record
 * count, then branches on the active panel name, ZR05 or ZR06, and does nothing for any other
 * panel. Each branch asks for confirmation, gathers the selected ids, prompts for two dates and a
 * marker, and runs one parameterised SQL statement. Both branches then refresh the ZR05 grid.
 */
using System;

namespace QualaTro.Algor.F1.ZaFunkcje
{
    /// <summary>
    /// Przelywy Bieżące - Kopiuj do przelewów
    /// </summary>
    public class BZR05K : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il != null && il > 0)
            {
                pn = PanelName();                
                if (pn == "ZR05")
                {
                    y = ShowM("Czy przekopiować zaznaczone przelewy bieżące ?", "Zakup", 4, 1);
                    if (y != null && y == 6)
                    {
                        T = (object[])ReadFieldPanel("ZR05", "id");
                        st = GridSelRow("ZR05");
                        // When no selected rows are returned, the first id read from the panel is
                        // used instead, so T must hold at least one element.
                        if (IsEmpty(st)) st = ToString(T[0]);
                        // Three fields are shown with defaults data1, data2 and "1", and the
                        // answers come back joined by "|@|".
                        KmC = MyInputBox("DateTimePicker|@|DateTimePicker|@|TextBox", "Termin płatności|@|Data przelewu|@|Znacznik:", data1 + "|@|" + data2 + "|@|" + "1", "");
                        c = "|@|";
                        if (KmC != null && KmC != "Cancel")
                        {                            
                            // The separator is swapped for one character so SplitToTabl can split
                            // on it; for example "a|@|b|@|1" becomes "a«b«1", giving TKmC of a, b
                            // and 1.
                            KmC = Replace(KmC, c, "«");
                            TKmC = SplitToTabl(KmC,"«");
                            // Column names and values are paired by position, seven each, so both
                            // arrays must change together. Each copy takes new dates and status
                            // (null becomes ''), zeroed amounts and empty biala_lista fields.
                            s1 = @"
            			select replic.copy_record('ks_przelew'::character varying, id,
                            array['term_p','d_przelewu','status','kwota','przelew_vat','biala_lista_data','biala_lista_status']::character varying[], 
                            array[:_term_p,:_d_przelewu,coalesce(:_status,''),0.00,0.00,'','']::character varying[])
            			from ks_przelew
            			where id in (" + st + ")";
                            SqlSetCommand(s1);
                            // Parameters are bound after SqlSetCommand, by names matching the :_
                            // placeholders.
                            SqlAddParameterT<DateTime>("_term_p", TKmC[0]);
                            SqlAddParameterT<DateTime>("_d_przelewu", TKmC[1]);
                            SqlAddParameterT<string>("_status", TKmC[2]);
                            SqlOpenDml();
                            GridRefreshMyForm("ZR05");
                        }
                    }
                } else {
                    if (pn == "ZR06")
                    {
                        y = ShowM("Czy przekopiować zaznaczone przelewy z archiwum do przelewów bieżących ?", "Zakup", 4, 1);
                        if (y != null && y == 6)
                        {
                            T = (object[])ReadFieldPanel("ZR06", "id");
                            st = GridSelRow("ZR06");
                            if (IsEmpty(st)) st = ToString(T[0]);
                            KmC = MyInputBox("DateTimePicker|@|DateTimePicker|@|TextBox", "Termin płatności|@|Data przelewu|@|Znacznik:", data1 + "|@|" + data2 + "|@|" + "1", "");
                            c = "|@|";
                            if (KmC != null && KmC != "Cancel")
                            {
                                KmC = Replace(KmC, c, "«");
                                TKmC = SplitToTabl(KmC,"«");
                                // Unlike the ZR05 query, this one also sets stat to true and
                                // icolor to 3, keeping both arrays at nine entries.
                                s1 = @"
            			select replic.copy_record('ks_przelew'::character varying, id,
                            array['term_p','d_przelewu','status','stat','icolor','kwota','przelew_vat','biala_lista_data','biala_lista_status']::character varying[], 
                            array[:_term_p,:_d_przelewu,coalesce(:_status,''),true::boolean,3,0.00,0.00, '', '' ]::character varying[])
            			from ks_przelew
            			where id in (" + st + ")";
                                SqlSetCommand(s1);
                                SqlAddParameterT<DateTime>("_term_p", TKmC[0]);
                                SqlAddParameterT<DateTime>("_d_przelewu", TKmC[1]);
                                SqlAddParameterT<string>("_status", TKmC[2]);
                                SqlOpenDml();
                                // The ZR05 grid is refreshed here, not ZR06.
                                GridRefreshMyForm("ZR05");
                            }
                        }
                    }
                }
            }            
        }
    }
}
