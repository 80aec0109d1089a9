/*
 * Copies the closing-cost definitions of the year and ledger chosen in the toolbar to a later
 * year. It looks up the target year and ledger, asks the user to confirm, then calls a database
 * function and shows a message for its result code.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc {
	public class BKK01ZP: AlgorBase {
		public void A00() {
			// Przepisanie definicji z roku bieżącego na nowy rok.
			_r=ToInt(GetToolStripValue("KK01Z","KK01Z_rok"));
			_k=ksiegi;
			// The row comparison keeps only pairs after the current year and ledger, and of those
			// the one with the highest lp is taken as the target.
			s1=@"
                     	SELECT rok, ksiegi
                     	FROM ksiegi_modul(1,'F1')
                        x(rok_kal integer,mc_kal integer,rok integer,
            		mc integer,active_ksiegi integer,edycja integer,ksiegi integer,
            		lp integer,naz text)
                        where (rok,ksiegi)>(:_rok,:_ksiegi)
                     	order by lp desc
                     	limit 1";
			SqlSetCommand(s1);
			SqlAddParameter("_rok",_r);
			SqlAddParameter("_ksiegi",_k);
			SqlOpenQuery(0,null);
			KS=(object[])ReadSelect(0);
			y=ShowM("Czy przepisać definicje z roku "+ToString(_r)+"-"+ToString(_k)+" na rok "+ToString(KS[0])+"-"+ToString(KS[1])+" ?","Księgowość",4,1);
			// Only answer 6 (Yes) runs the copy; any other answer changes nothing.
			if(y==6) {
				SqlSetCommand(" SELECT modulf1.przepisz_koszt_zamkn_rok(:_rok::int2,:_ksiegi::int2) ",0);
				SqlAddParameter("_rok",_r);
				SqlAddParameter("_ksiegi",_k);
				SqlOpenQuery(0,null);
				T=(object[])ReadSelect(0);
				// Code 0 means the copy was done, 1 means the target year is archived, and 2 means
				// the target year already has entries; any other code shows no message.
				if(T[0]=="0") ShowM("Przepisanie definicji na nowy rok zostało wykonane.", "Księgowość",0,0);
				else if(T[0]=="1") ShowM("Przepisanie definicji nie zostało wykonane \n Do roku archiwalnego nie można przepisać!", "Księgowość",0,2);
				else if(T[0]=="2") ShowM("Przepisanie definicji nie zostało wykonane \n Na nowym roku są już zapisy!", "Księgowość",0,2);
			}
		}
	}
}
