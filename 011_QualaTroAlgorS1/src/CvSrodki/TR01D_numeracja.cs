/*
 * Assigns the next document number, one above the highest among other documents of the same type,
 * counted per year or per month when the type's numrm is R or M. An empty number is set at once,
 * while an existing one is replaced only if the user confirms after a type or date change, and
 * both edit flags are then reset.
 */
using System;
using System.Dynamic;
using System.Linq;
using QualaTro.Algor;

//Generowany nr dowodu

namespace QualaTro.Algor.S1.CvSrodki {
public class TR01D_numeracja: AlgorBase
{
	public void A00()
	{
		R = ReadField("d_dowodu","id_st_typdow","rok","mc","id_st_stewi","nr_dowodu","id");
		// With no matching rows, coalesce yields 0, so numbering starts at 1; excluding the
		// current id keeps an edited document from counting its own number.
		s1 =
@"
            		select  coalesce(max(nr_dowodu),0)+1
            			from st_stdow d
            			left join st_typdow t on d.id_st_typdow=t.id
            			where
            			case when t.numrm is null then true
            			     when coalesce(t.numrm,'')='R' then
            					 extract(year from d_dowodu)=extract(year from :_data::date)
            		     	when coalesce(t.numrm,'')='M' then
            					 extract(month from d_dowodu)=extract(month from :_data::date)
            			end
            			and d.id_st_typdow=:_id_d and d.id<>:_id
            
            		";
		SqlSetCommand(s1);
		SqlAddParameter("_id_d",R[1]);
		SqlAddParameter("_id",R[6]);
		SqlAddParameterT<DateTime>("_data",R[0]);
		SqlOpenQuery();
		T=ReadSelect(0);
		bool ustawiono=false;
		if(IsEmpty(R[5]))
		{
			SaveField("nr_dowodu",T[0]);
			ustawiono=true;
		}
		if(!ustawiono && edit_dowod=="1")
			if(!Equals(TT0[0],TT1[0]))
			{
				y=ShowM("Zmieniono typ dokumentu  \n"
						+" Czy poprawić numer dowodu na "+ToString(T[0]),"Komunikat",4);
				// A return of 6 from ShowM is taken as the user's confirmation.
				if(y==6)
				{
					SaveField("nr_dowodu",T[0]);
					ustawiono=true;
				}
			}
		if(!ustawiono && edit_data=="1")
			if(!Equals(Substring(ToString(D[0]),0,4),Substring(ToString(R[0]),0,4)))
			{
				y=ShowM("Zmieniono datę  \n"
						+" Czy poprawić numer dowodu na "+ToString(T[0]),"Komunikat",4);
				if(y==6)
					SaveField("nr_dowodu",T[0]);
			}
		edit_dowod="0";
		edit_data="0";
	}
}
}
