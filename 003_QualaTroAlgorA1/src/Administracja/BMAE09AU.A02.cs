/*
 * Checks that the current database user has can_add_users, asks for confirmation, then calls
 * iksys.uprawnienia_ustaw for the chosen user and object and reloads grid AE09A.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.A1.Administracja
{
	public partial class BMAE09AU : AlgorBase
	{
		public void A02()
		{
			SqlSetCommand(@" SELECT can_add_users FROM iksys.users WHERE user_name=current_user ");
			SqlOpenQuery();
			OS = ReadSelect();

			
			// Without the flag, only the message is shown and nothing else runs.
			if(!OS[0])
			{
				ShowM("Brak uprawnień", "Administracja", 0, 2);

           		return;
				
			}

			st = GridSelRowField("AE09A", "objekt");
			T = ReadField(new string[] {"objekt","poziom"});
						
			
			_id_user = ReadCombo("CBUPRAWUSER");
			
			// With no grid row selected, the objekt field's value is used instead.
			if(IsEmpty(st))
			{

				st = T[0];
				
			}	

			SqlSetCommand("SELECT real_name FROM iksys.users WHERE id=:_id");
			SqlAddParameterT<Int64>("_id", _id_user);
			SqlOpenQuery();
			USER = ReadSelect();
			
			k = ShowM( "Czy chcesz odblokować wybrane funkcje dla " + USER[0]+" ?","Administracja",4,1);
			
			// Only a prompt result of 6 applies the change.
			if(k==6)
			{
				

				SqlSetCommand(@" SELECT iksys.uprawnienia_ustaw(:id_user::text,:st::text,'O'::text,:p::text)");
				
				SqlAddParameterT<string>("id_user", _id_user);
				SqlAddParameterT<string>("st", st);
				SqlAddParameterT<string>("p", T[1]);
				
				
			    SqlOpenDml();
				
				
				GridRefresh("AE09A");
				

   			}

	 
	 	} // A02 

	} // BMAE09AU 

} // QualaTro.Algor.A1.Administracja 
