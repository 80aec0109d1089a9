namespace QualaTro.Algor.M1.LanraVan {
    /// <summary>
    /// Pobranie danych dokumentu magazynowego
    /// </summary>
    public class PRR06VELSAVIK_id_mg_dowody : AlgorBase {
        /// <summary> 
		/// Zapisuje numer i operatora dokumentu magazynowego 
        /// </summary> 
        public void A03() { //HELP+++ Funkcja pobiera dane dokumentu magazynowego
            // Field order fixes the indexes used below: 0 warehouse, 1 document id, 2 year, 3
            // month.
            TGrk = ReadField("id_mg_magazyny", "id_mg_dowody", "rok", "mc");
            SqlSetCommand(" SELECT mg.mg_velsavik_nr( :id_m::bigint, :id_d::bigint, :r::smallint, :m::smallint ) ");

            SqlAddParameter("id_m", TGrk[0]);
            SqlAddParameter("id_d", TGrk[1]);
            SqlAddParameter("r", TGrk[2]);
            SqlAddParameter("m", TGrk[3]);
            SqlOpenQuery(0);
            TNum = ReadSelect(0);

            // The second query reuses slot 0, so the number must already be read into TNum before
            // this command replaces the first one.
            SqlSetCommand(" SELECT opera FROM mg_dowody WHERE id = :id_d ");
            SqlAddParameter("id_d", TGrk[1]);
            SqlOpenQuery(0);
            TOp = ReadSelect(0);

            // Only the first value of each result is saved.
            SaveField("opera", TOp[0], "numer", TNum[0]);
        } // Koniec funkcji A03
        //HELP---
    }
}
