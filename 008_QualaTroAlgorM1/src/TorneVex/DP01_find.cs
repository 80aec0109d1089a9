namespace QualaTro.Algor.M1.TorneVex
{
    public  class DP01_find : AlgorBase
    {
        /// <summary>
        /// fri 2014-06-13 18:04:12 przebudowa zapytania o stan
        /// wed 2014-09-03 14:44:34 wyszukiawnie artykulu po id_mg_aslin alis
        /// mon 2014-12-15 16:23:04 a DP_01_find jest obsługiwana funkcjaj wartosci 
        /// domyślnych z toolstrip
        /// mon 2014-12-29 16:51:18 przejście na ::text
        /// sat 2015-01-24 14:46:56 rozbudowa wyszukiwania idks 
        /// </summary>
        public  void A03()
        {
            aslin = GetToolStripValue("DP01", "DP01_id_mg_aslin");
           // Dane znajdujące się w dotychczasowym znaczniku
            find = GetToolStripValue("DP01", "DP01_find");


            SqlSetCommand(
            " SELECT valid_regular(:a ::text) ");
            SqlAddParameterT("a", find);
            SqlOpenQuery();
            VAL = ReadSelect();

            // The pattern used from here on is the one returned by valid_regular, not the raw
            // toolbar text; only its first column is read.
            find = VAL[0];
            // A result starting with "+" is treated as no pattern, which also selects the plain
            // indeksy_stan view below.
            if (((bool)(StartsWith(find, "+"))))
            {
               find = "";
               
            }
            wh = " true ";
            // Wywołuje funkcję na bazie danych Wyszukuje artykuł po 
            if (((bool)(Length(find) > 0)))
            {
                // Quotes are doubled because the pattern is spliced into the filter text as a
                // literal for the case-insensitive ~* match.
                find = Replace(find, "'", "''");
                // Spaces are stripped from both the pattern and the label, name and description
                // columns, so "AB 12" matches "AB12"; the index column keeps its spaces.
                string sql2 = ((wh)+(" and (indek ~* '"))+(find)+("' or replace(indek_eto,' ','') ~* '")+(Replace(find, " ", ""))+("' or replace(nazwa,' ','') ~* '")+(Replace(find, " ", ""))+("' or replace(opis,' ','') ~* '")+(Replace(find, " ", ""))+("') and statu = false ");
                wh = sql2;
            }
            // wed 2014-09-03 14:44:54 wyszukiawnie artykulu po id_mg_aslin alis
            if (((bool)(ToString(aslin) != "-1")))
            {
                string sql3 = ((wh)+(" and  id_mg_aslin ='"))+(Replace(ToString(aslin), "'", "''"))+("'");
                wh = sql3;
            }
            // fri 2014-06-13 18:00:03 przebudowa zapytania
            if (((bool)(Length(find) > 0)))
            {
                this.GridSelect("*", "produkcja.indeksy_stan_lateral", wh, "", "", "", "  indek ");
            }
            else
            {
                this.GridSelect("*", "produkcja.indeksy_stan", wh, "", "", "", "  indek ");
                
            }
            GridFirstRec();
        }
    }
}
