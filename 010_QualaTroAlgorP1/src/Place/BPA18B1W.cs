/*
 * Applies a bulk change to the rows selected in grid PA18 through the database function
 * place.przeszeregowanie, then refreshes the grid and shows any message returned. A00 reads the
 * operation, component and value from form fields, maps the operation text to a numeric variant,
 * and passes the comma-separated row ids as one text parameter.
 */
namespace QualaTro.Algor.P1.Place {
    public class BPA18B1W : AlgorBase {

        public void A00() {

            T = ReadFieldPanel("PA18", "id");
            st = GridSelRow("PA18");


            // With no grid selection, the first id read from panel PA18 is used.
            if (IsEmpty(st)) {
                st = ToString(T[0]);
            }
            st = ToString(st);

            string typ = GetValue("_typ");
            kwota = GetValue("_wartosc");
            string skladnik = GetValue("_skladnik");
            _data = GetValue("_data");

            // Operation text matching none of these leaves wariant unchanged.
            if(typ == "Podmień wartość") {
                wariant = 2;
            } else if(typ == "Dodaj wartość") {
                wariant = 3;
            } else if(typ == "Zmień o procent") {
                wariant = 4;
            } else if(typ == "Zmień przyrost") {
                wariant = 6;
            }

            // Date components send the _data field instead of _wartosc.
            if(skladnik == "data przeszeregowania" || skladnik == "data obowiązywania") {
                wartosc = ToString(_data);
            } else {
                wartosc = ToString(kwota);
            }


            SqlSetCommand("select place.przeszeregowanie(:_wariant::int,''::text,''::text,null::numeric,:_skl::text,:_wartosc::text,:_st::text)");
            SqlAddParameterT<string>("_st", st);
            SqlAddParameterT<short>("_wariant", wariant);
            SqlAddParameterT<string>("_skl", skladnik);
            SqlAddParameterT<string>("_wartosc", wartosc);

            SqlOpenQuery();
            KOM = ReadSelect();  

            c = ",";

            // More than 20 ids refresh the whole grid at once; fewer refresh each row by id.
            if(SplitCount(st, c) > 20) {

                GridRefresh("PA18"); //odswiezam stan grida
            } else {

                TI = SplitToTabl(st, c);

                foreach (var id_zakl in TI) {
                    GridRefresh("PA18", ToInt(id_zakl)); //odswiezam stan grida
                }                
            } 


            // An empty first result value means there is no message to show.
            if(KOM[0] != "") {
                ShowM(KOM[0], "Komunikat", 0, 2);
            }
        }
    }
}
