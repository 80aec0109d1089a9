/*
 * Fills grid combo lists: it reads the register's variant, loads that variant's module S column
 * mappings for the register's year and books, then binds each mapping whose lookup query mentions
 * :sub2, with the sub2 value put in.
 */
namespace QualaTro.Algor.M1.CvMagazyn
{
	public class xxSR01POZ_sub2 : AlgorBase
	{
		// uzupelnienie sub2
		public void A03()
		{
			T=ReadField("sub1","sub2","sub3","sub4");

			T1=ReadFieldMasterMaster("id_mg_rejestry","id","rok","ksiegi");

			SqlSetCommand(@" SELECT wariant FROM mg_rejestry WHERE id=:id_r ");
			SqlAddParameter("id_r",T1[0]);

			SqlOpenQuery();
			TWar=ReadSelect();
			// With no variant there are no mappings to load, so no combo is set.
			if(!IsEmpty(TWar[0]))
			{
				s1=@"
			SELECT mapping_name,nazwa,
			case when analityki~'^A:' then
			'select '||a.field||' as v,'||a.field||' as k,a.opis as o from '||a._from||' a'
			else
			'select s.kods as v,s.kods as k,s.opis as o from sl_anal a left join sl_subanal s on
			a.id=s.id_sl_anal where a.analityka='||quote_literal(analityki)||' and a.rok='||:_rok::int2
			end as selek,a.*
			FROM ks_wariant_kont k
			left join sl_anal a on a.analityka=k.analityki and a.rok=:_rok and ksiegi=:_ksiegi
			where wariant=trim(:war) AND modul='S' order by mapping_name
		";
				SqlSetCommand(s1);
				SqlAddParameter("war",TWar[0]);
				SqlAddParameter("_rok",T1[2]);
				SqlAddParameter("_ksiegi",T1[3]);
				SqlOpenQuery(1);
				TL=ReadSelect(1);
				licz=1;
				zam="";

				if (IsSelect)
				{
					CurRecordZero(1);
					object rek;
					while (SqlRead(1, out rek))
					{
						TL=rek;

						if(!IsEmpty(TL[0]))
						if(Contains(TL[2],":sub2"))
						{
							// The quoted form ':sub2' is replaced first so it is not quoted twice;
							// with sub2 = AB, both x=':sub2' and x=:sub2 become x='AB'.
							TL[2]=Replace(Replace(TL[2],"':sub2'",SqlLiteral(T[1])),":sub2",SqlLiteral(T[1]));
							TextColumn(TL[0],TL[1]);
							GridSetComboSelect(TL[0],TL[2]);
						}
					}
				}
			}
			return;
		}

		private string SqlLiteral(object v)
		{
			// Wraps the value in single quotes and doubles any inside, so O'K becomes 'O''K'.
			return "'" + System.Convert.ToString(v).Replace("'", "''") + "'";
		}
	}
}
