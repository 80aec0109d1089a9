using QualaTro.Algor.P1;
namespace QualaTro.Algor.P1.Kadry {
//Kadry
public class BHR01D2C : AlgorBase {
    #region Algorytmy
    /* A:01 */
	public void A01(){
		T = ReadField("id","rodzaj");
		// A "rodzaj" of 1 maps to 2, 2 maps to 3 and 3 maps to 1; any other value returns before
		// A04 runs.
		if(T[1] == "1"){
				param = "2";
		}else if(T[1] == "2"){
				param = "3";
		}else if(T[1] == "3"){
				param = "1";	
		}else{
			return;
		}
		A04();
	}
	/* A:02 */
	public void A02(){
		T = ReadField("id","rodzaj");
		if(T[1] == "1"){
				param = "3";
		}else if(T[1] == "2"){
				param = "1";
		}else if(T[1] == "3"){
				param = "1";	
		}else{
			return;
		}
		A04();
	}
	/* A:03 */
	public void A03(){
		T = ReadField("id","rodzaj");
		// Calls A04 once for each of the other two kinds, so kind 2 runs with 1 and then with 3;
		// other values do nothing.
		if(T[1] == "1"){
				param = "2";
				A04();
				param = "3";
				A04();
				return;
		}else if(T[1] == "2"){
				param = "1";
				A04();
				param = "3";
				A04();
				return;
		}else if(T[1] == "3"){
				param = "1";
				A04();
				param = "2";
				A04();
				return;
		}
	}
	/* A:04 */
	public void A04(){
		// Relies on T and param already being set by the caller, and sends T[0] as the bigint id.
		SqlSetCommand(@" SELECT kadry.przepisz_adres(:_id :: bigint, :_param :: text ) ");
		SqlAddParameter("_id",T[0]);
		SqlAddParameter("_param",param);
		SqlOpenQuery();
		TCheck = ReadSelect();
	}
   #endregion
}
}
