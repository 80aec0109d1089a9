
/*
 * Asks for confirmation, then undoes a shipment through a database function, shows any message it
 * returns and refreshes the grid.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
	public class BOCR08K : AlgorBase
	{
		#region Form B

		/// <summary>
		/// OCR08K wycofaj wysyłkę
		/// </summary>

		public void A00()
		{
			T=ReadField(new string[]{"id","lporz","rok_kal"});
			// With an empty id nothing is asked or run.
			if(!IsEmpty(T[0]))
			{
				k=ShowM("Czy cofnąć wysyłkę "+ToString(T[1])+"/"+ToString(T[2])+" do KMK ?","Ocynkownia",4,1);
				if(k==6)
				{
					SqlSetCommand(" SELECT ocynk.cofnij_wysylka(:_id_wysylka :: bigint) ",0);//[SetSQLCommand]
					SqlAddParameterT<long>("_id_wysylka",T[0]);//[AddSQLParameter]
			
					SqlOpenQuery(0,null);
			
					KOM=ReadSelect(0);
			
					// A non-empty first result column is shown as a message.
					if(!IsEmpty(KOM[0]))
					{ShowM(KOM[0], "Ocynkowania",0,0);
					}
					// The refresh runs whether or not a message was shown.
					GridRefreshForm("Ocynkownia","PRA05");
				};
			};
		}
		#endregion Form B
	}
}
