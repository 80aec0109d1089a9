/*
 * Runs the BLOKOBIEKT algorithm, then, for firm PEC, fills an empty lporz with the next ordinal
 * within its sub3 group for the current version. For an existing record whose sub1–sub8 changed,
 * it rejects the edit if plan turnover exists before the B1 module's calendar period. Otherwise it
 * copies the new sub values into ks_meldunki and ks_plandow_poz and deletes the object's
 * ks_planzsz rows.
 */
using QualaTro.Algor;
using System.Linq;
namespace QualaTro.Algor.B1.AvBudzetowanie
{
	public partial class DS06 : AlgorBase
	{
		public void A09()
		{
			RunAlgor("BLOKOBIEKT");
			idf = IdFirm();
			if(((bool)((idf) == "PEC")))
			{
				DZ = ((object[])(ReadField("sub3","lporz")));
				// DZ[0] holds sub3 and DZ[1] holds lporz, so an ordinal is assigned only when
				// lporz is empty.
				if(((bool)(IsEmpty((DZ as dynamic)[1]))))
				{
					// coalesce keeps null ordinals counting as 0, so a group with values 1 and 3
					// yields 4; a group with no rows yields 1.
					SqlSetCommand("select coalesce(max(coalesce(lporz,0)),0)+1 from sl_obiekt where wersja=:w and sub3=:dz");
					SqlAddParameterT<string>("dz",(DZ as dynamic)[0]);
					SqlAddParameterT<int>("w",_wersja);
					SqlOpenQuery();
					EX = ((object[])(ReadSelect(0)));
					SaveField("lporz", (EX as dynamic)[0]);
				}
			}
			newr = IsNewRecord();
			if(!((bool)(newr)))
			{
				R1 = ((object[])(ReadField("id","sub1","sub2","sub3","sub4","sub5","sub6","sub7","sub8")));
				R2 = ReadFieldOld("id","sub1","sub2","sub3","sub4","sub5","sub6","sub7","sub8");
				j = 0;
				// Index 0 is id, so only sub1..sub8 are compared; j becomes 1 on the first
				// difference and stays 1.
				for(var zc = 1;zc<=8;zc += 1)
				{
					j = ((bool)(!Equals((R1 as dynamic)[zc],(R2 as dynamic)[zc])))?1:j;
				}
				if(((bool)((j == 1))))
				{
					SqlSetCommand(@" select rok_kal,mc_kal,i_mc_rok,mc_startowy from iksys.moduly where modul='B1' ");
					SqlOpenQuery();
					TMODUL = ((object[])(ReadSelect(0)));
					// The row comparison orders by rok_kal first, so any earlier year counts
					// regardless of month; same year falls back to mc_kal.
					SqlSetCommand("select exists (select 1 from ks_planobroty where id_sl_obiekt=:id and (rok_kal,mc_kal)<(:r,:m))");
					SqlAddParameter("id",(R1 as dynamic)[0]);
					SqlAddParameter("r",(TMODUL as dynamic)[0]);
					SqlAddParameter("m",(TMODUL as dynamic)[1]);
					SqlOpenQuery();
					EX = ((object[])(ReadSelect(0)));
					if(((bool)((EX as dynamic)[0])))
					{
						ShowM("Tego obiektu nie można  poprawiać- istnieję wykonanie na miesiącach archiwalnych");
						// The early return skips the updates below.
						result = false;
						return ;
					}
					// All three statements share the :id and :s1..:s8 parameters bound below.
					s2 = @"			
					update ks_meldunki set
							sub1=:s1,sub2=:s2,sub3=:s3,sub4=:s4,sub5=:s5,sub6=:s6,sub7=:s7,sub8=:s8
							where id_sl_obiekt=:id;

				update ks_plandow_poz set
							sub1=:s1,sub2=:s2,sub3=:s3,sub4=:s4,sub5=:s5,sub6=:s6,sub7=:s7,sub8=:s8
							where id_sl_obiekt=:id;

				delete from  ks_planzsz where id_sl_obiekt=:id;

				";
					SqlSetCommand(s2);
					SqlAddParameter("id",(R1 as dynamic)[0]);
					SqlAddParameterT<string>("s1",(R1 as dynamic)[1]);
					SqlAddParameterT<string>("s2",(R1 as dynamic)[2]);
					SqlAddParameterT<string>("s3",(R1 as dynamic)[3]);
					SqlAddParameterT<string>("s4",(R1 as dynamic)[4]);
					SqlAddParameterT<string>("s5",(R1 as dynamic)[5]);
					SqlAddParameterT<string>("s6",(R1 as dynamic)[6]);
					SqlAddParameterT<string>("s7",(R1 as dynamic)[7]);
					SqlAddParameterT<string>("s8",(R1 as dynamic)[8]);
					SqlOpenDml();
				}
			}
		}
	}
}
