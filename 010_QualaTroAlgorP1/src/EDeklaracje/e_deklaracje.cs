/*
 * Adjusts the declarations grid screen to the declaration type read from the view. A00 hides
 * buttons and columns according to substrings of that type and to whether the current database
 * user is a service user. A16 checks panels before they open, and A36 labels and shows period and
 * master-field columns from the newest configuration of the type and kind. A03 and A13 only
 * refresh counters and the grid. The methods share fields such as typ and TYP0, which A00 and A36
 * each fill again from the view before using them.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.EDeklaracje
{
	public class E_DEKLARACJE : AlgorBase
	{
		public void A00()
		{
            // typ is cleared first and then set from the first element of the ":typ_deklaracji"
            // view value. Every check below is a substring test, so one type can fall into several
            // blocks.
            typ = "";
            TYP0 = ReadView(":typ_deklaracji");
            typ = ToString(TYP0[0]);
            // VAT, JPK and the two PIT variants lose the e-mail, book, label, list and UPO
            // controls. A type such as "PIT-4R" also contains "PIT", so the PIT blocks further
            // down hide more for it.
            if (Contains(typ, "VAT") || Contains(typ, "JPK") || Contains(typ, "PIT-4R") || Contains(typ, "PIT-8AR"))
            {
                HideButton("B_E_DEKLARACJE_EMAIL",true);
                HideButton("B_E_DEKLARACJE_EMAIL1",true);
                HideButton("B_E_DEKLARACJE_EMAIL2",true);
                HideButton("B_E_DEKLARACJE_PRINT_KSIA",true);
                HideButton("B_E_DEKLARACJE_PRINT_NAKLEJKI",true);
                HideButton("B_E_DEKLARACJE_PRINT_LISTA",true);
                HideButton("B_E_DEKLARACJE_WERK",true);
                HideButton("B_E_DEKLARACJE_PRINT_UPO2",true);
                HideButton("B_E_DEKLARACJE_KSIAZKA_ADD",true);
                HideButton("B_E_DEKLARACJE_KSIAZKA_DEL",true);
                HideButton("B_E_DEKLARACJE_PRINT_DEKL2",true);              
                HideColumn("email_pit",true);
                HideColumn("email_wyslane",true);
                HideColumn("email_potwierdzone",true);
                HideColumn("dzial",true);
                HideColumn("ksiazka",true);
            }

            // Every JPK type, including JPK-V7, hides its print, show, UPO and book controls here.
            if (Contains(typ, "JPK"))
            {
                HideButton("B_E_DEKLARACJE_PRINT_DEKL",true);
                HideButton("B_E_DEKLARACJE_SHOW_DEKL",true);
                HideButton("B_E_DEKLARACJE_PRINT_DEKL2",true);
                HideButton("B_E_DEKLARACJE_PRINT_UPO",true);
                HideButton("B_E_DEKLARACJE_KSI",true);
                HideButton("B_E_DEKLARACJE_KSIAZKA_ADD",true);
                HideButton("B_E_DEKLARACJE_KSIAZKA_DEL",true);
                HideButton("B_E_DEKLARACJE_WER",true);
                HideButton("B_E_DEKLARACJE_PRINT_UPO2",true);
                HideButton("B_E_DEKLARACJE_PRINT_KSIA",true);
                HideColumn("data_druk",true);
                HideColumn("ksiazka",true);
                HideColumn("dzial",true);
            }
            // This block must stay after the JPK block because it shows PRINT_DEKL and KSI again.
            // For "JPK-V7M" the JPK block first hides both buttons and this block then shows them,
            // while ATTACHMENTS stays hidden.
            if (Contains(typ, "JPK-V7")) 
            {
                HideButton("B_E_DEKLARACJE_ATTACHMENTS",true);
                HideButton("B_E_DEKLARACJE_PRINT_DEKL",false);
                HideButton("B_E_DEKLARACJE_KSI",false);
            }

            // This test needs the hyphen, so a type containing "VAT" without "VAT-" only gets the
            // first block's hides.
            if (Contains(typ, "VAT-") || Contains(typ, "PIT"))
            {
                HideButton("B_E_DEKLARACJECSV",true);
                HideButton("B_E_DEKLARACJE_WERK",true);
                HideButton("B_E_DEKLARACJE_PRINT_NIPTEST",true);
                HideButton("B_E_DEKLARACJE_NIP",true);
            }

            // Any PIT or IFT type also loses KSI here, on top of the CSV, WERK, NIP test and NIP
            // buttons.
            if (Contains(typ, "IFT") || Contains(typ, "PIT"))
            {
                HideButton("B_E_DEKLARACJECSV",true);
                HideButton("B_E_DEKLARACJE_WERK",true);
                HideButton("B_E_DEKLARACJE_PRINT_NIPTEST",true);
                HideButton("B_E_DEKLARACJE_NIP",true);
                HideButton("B_E_DEKLARACJE_KSI",true);
            }

            if (Contains(typ, "IFT"))
            {
                HideButton("B_E_DEKLARACJECSV",true);
                HideButton("B_E_DEKLARACJE_WERK",true);
                HideButton("B_E_DEKLARACJE_WER",true);
                HideButton("B_E_DEKLARACJE_PRINT_DEKL2",true);                  
            }

            // SFJ and SFS hide almost every action, including GENERUJ and help. "ilosc" and
            // "kartka" are passed to both HideColumn and HideButton.
            if (Contains(typ, "SFJ") || Contains(typ, "SFS"))
            {
                HideButton("B_E_DEKLARACJE_GENERUJ",true);
                HideButton("B_E_DEKLARACJE_ATTACHMENTS",true);
                HideButton("B_E_POMOC",true);
                HideButton("B_E_DEKLARACJECSV",true);
                HideButton("B_E_DEKLARACJE_WERK",true);
                HideButton("B_E_DEKLARACJE_PRINT_NIPTEST",true);
                HideButton("B_E_DEKLARACJE_NIP",true);
                HideButton("B_E_DEKLARACJE_KSI",true);
                HideButton("B_E_DEKLARACJE_PRINT_DEKL",true);
                HideButton("B_E_DEKLARACJE_SHOW_DEKL",true);
                HideButton("B_E_DEKLARACJE_PRINT_DEKL2",true);
                HideButton("B_E_DEKLARACJE_PRINT_UPO",true);
                HideButton("B_E_DEKLARACJE_KSI",true);
                HideButton("B_E_DEKLARACJE_KSIAZKA_ADD",true);
                HideButton("B_E_DEKLARACJE_KSIAZKA_DEL",true);
                HideButton("B_E_DEKLARACJE_WER",true);
                HideButton("B_E_DEKLARACJE_PRINT_UPO2",true);
                HideButton("B_E_DEKLARACJE_PRINT_KSIA",true);
                HideButton("E_DEKLARACJE_ilosc",true);
                HideColumn("ilosc",true);
                HideColumn("kartka",true);
                HideButton("ilosc",true);
                HideButton("kartka",true);
                HideButton("B_E_DEKLARACJE_PRINT_NAKLEJKI",true);
                HideButton("B_E_DEKLARACJE_PRINT_LISTA",true);
                HideColumn("data_druk",true);
                HideColumn("ksiazka",true);
                HideColumn("dzial",true);
                HideColumn("email_pit",true);
                HideColumn("email_wyslane",true);
                HideColumn("email_potwierdzone",true);
            }
            // This check runs for every type. When is_service for current_user is false, the
            // server-side test send and UPO buttons are hidden.
            SqlSetCommand(" select is_service from iksys.users where user_name=current_user ");
            SqlOpenQuery();
            OS = ReadSelect();
            if (!OS[0])
            {
                HideButton("B_E_DEKLARACJE_SERVER_TEST_SEND",true);
                HideButton("B_E_DEKLARACJE_SERVER_TEST_GETUPO",true);
            }
        }

        public void A03()
        {
            // A03 only refreshes the counters of E_DEKLARACJE.
            RefreshCounters("E_DEKLARACJE");

        }

        public void A16()
        {
            // A16 chooses its action by SpecPanelName. Setting result to false is how the panel
            // opening is refused.
            if (SpecPanelName == "E_DEKLARACJE_SPEC")
            {
                // The count is taken for the id of the current record, bound as the _id parameter
                // instead of pasted into the SQL text.
                R = ReadField("id");
                SqlSetCommand(" select count(*) from e_deklaracje_spec where id_e_deklaracje=:_id ");
                SqlAddParameter("_id", R[0]);
                SqlOpenQuery();
                VELSAVIK = ReadSelect();
                // Only specifications above 100000 rows ask for confirmation. Any answer code
                // other than 6 cancels the opening, and smaller ones open without a prompt.
                if (Convert.ToInt32(VELSAVIK[0]) > 100000)
                {
                    k = ShowM("Specyfikacja zawiera " + Format(VELSAVIK[0], "### ### ### ### ###") + " rekordów, czy otworzyć ?", "Komunikat", 4, 1);
                    if (k != 6)
                    {
                        result = false;
                    }
                }
            }
            if (SpecPanelName == "E_DEKLARACJE_GENERUJ")
            {
                // The generating panel runs place.e_pit_wybor with three empty texts and the
                // :rokKal and :mcKal parameters cast to int. SqlOpenDml executes it without
                // reading a result.
                SqlSetCommand("select place.e_pit_wybor( ''::text,''::text,''::text, :rokKal :: int,:mcKal :: int)");
                SqlOpenDml();
            }
        }

        public void A13()
        {
            // A13 only reloads the E_DEKLARACJE grid.
            GridRefresh("E_DEKLARACJE");
        }

        public void A36()
        {
            // The inner select keeps only the configuration with the highest wersja for the type
            // and kind. coalesce(rodzaj,'') lets an empty kind match a null rodzaj.
            sel = " select opis, okres_rozliczeniowy,coalesce(grid_width,0) \r\n                     from e_deklaracje_conf_spec\r\n            \t\t where okres_rozliczeniowy is not null\r\n            \t\t and id_e_deklaracje_conf in (select id from e_deklaracje_conf where id_e_deklaracje_typ in (select id from e_deklaracje_typ where nazwa=':typ_deklaracji' and coalesce(rodzaj,'')=':rodzaj_deklaracji') order by wersja desc limit 1)\r\n            \t\t order by okres_rozliczeniowy\r\n                    ";
            TYP0 = ReadView(":typ_deklaracji");
            typ = ToString(TYP0[0]);
            object[] ROD0 = ReadView(":rodzaj_deklaracji");
            rodz = ToString(ROD0[0]);

            // All period columns, 1 to 2, are hidden first, so only the ones the configuration
            // names become visible again.
            int k = 2;
            for (int i = 1; i <= k; i++)
            {                
                HideColumn("okres_rozliczeniowy_" + i.ToString(), true);
            }
            // The placeholders are text substitutions inside quoted literals. Doubling each quote
            // keeps a value such as O'X inside the literal, and typ + "" turns null into an empty
            // string.
            sel = Replace(sel, ":typ_deklaracji", (typ + "").Replace("'", "''"));            
            sel = Replace(sel, ":rodzaj_deklaracji", (rodz + "").Replace("'", "''"));
            SqlSetCommand(sel);
            // Cursor number 1 here and 2 below are read back through SqlRead with the same number,
            // so the two queries do not share a reader.
            SqlOpenQuery(1);

            dynamic G0;
            // Each row holds a label, a column number and a width. For the row ("Q1", 1, 120),
            // okres_rozliczeniowy_1 is shown with header Q1 and width 120. A width of 5 or less,
            // including the coalesced 0, keeps the default width.
            while (SqlRead(1,out G0))
            {    
                HideColumn("okres_rozliczeniowy_" + ToString(G0[1]), false);
                TextColumn("okres_rozliczeniowy_" + ToString(G0[1]), G0[0]);
                if (G0[2] > 5)
                {
                    WidthColumn("okres_rozliczeniowy_" + ToString(G0[1]), G0[2]);
                }
            }

            // The same hide-then-show pattern is applied to master_field_1 through master_field_4.
            int l = 4;
            for (int i = 1; i <= l; i++)
            {                
                HideColumn("master_field_" + i.ToString(), true);
            }
            // This is the same query filtered and ordered by master_field instead of the period,
            // with the same placeholder substitution.
            sel = " select opis, master_field,coalesce(grid_width,0) \r\n                     from e_deklaracje_conf_spec\r\n            \t\t where master_field is not null\r\n            \t\t and id_e_deklaracje_conf in (select id from e_deklaracje_conf where id_e_deklaracje_typ in (select id from e_deklaracje_typ where nazwa=':typ_deklaracji' and coalesce(rodzaj,'')=':rodzaj_deklaracji') order by wersja desc limit 1)\r\n            \t\t order by master_field\r\n                    ";
            
            sel = Replace(sel, ":typ_deklaracji", (typ + "").Replace("'", "''"));
            sel = Replace(sel, ":rodzaj_deklaracji", (rodz + "").Replace("'", "''"));
            SqlSetCommand(sel);
            SqlOpenQuery(2);
            dynamic G1;
            while (SqlRead(2,out G1))
            {
                HideColumn("master_field_" + ToString(G1[1]), false);
                TextColumn("master_field_" + ToString(G1[1]), G1[0]);
                if (G1[2] > 5)
                {
                    WidthColumn("master_field_" + ToString(G1[1]), G1[2]);
                }
            }
        }

	}
}
