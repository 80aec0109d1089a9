/*
 * A10 and A12 refresh HR30B using the master row's id.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
	public class HR30B1C : AlgorBase {
	 public void A10() {
        // ID must be read first, because ID[0] is passed to the refresh.
        ID = ReadFieldMaster("id");
        GridRefreshMyForm("HR30B", ID[0]);
        GridRefresh("HR30B");
        
         }
 public void A12() {
         ID = ReadFieldMaster("id");
        GridRefreshMyForm("HR30B", ID[0]);
         
         }
}
}
