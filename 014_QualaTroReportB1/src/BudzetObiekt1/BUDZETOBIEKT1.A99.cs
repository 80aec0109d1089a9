/*
 * Builds the parameter panel for this report. It sets shared style fields that every WARS call
 * reads, and adds a budget-version combo for companies other than "PEC". It then loads the
 * account-variant mapping for the year and version and turns slots sub1–sub5 into analytic combos.
 * It finishes with the object combo, the "print scope" checkbox and the year/month controls.
 */
using System;

using System.Linq;
using QualaTro;
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetObiekt1
{
	public partial class BUDZETOBIEKT1 : ReportBase
	{
		public void A99()
		{
			// These style and size fields are passed unchanged into every WARS call below, so they
			// must be set before the first call.
			choiceList =  "";
			dropDownStyle = 0;
			maskEdit =  "";
			widocznosc = 3;
			varName =  "sli";
			fieldName =  "indek";
			parName =  "kkk";
			maxLength = 14;
			numLength = 10;
			dotLength = 0;
			foreColor =  "0;0;0";
			backColor1 =  "230;232;222";
			backColor2 =  "237;235;224";
			gradientStyle = 0;
			oper =  "";
			equal =  "";
			lessThen =  "";
			greaterThen =  "";
			wersja = 1;

			// For "PEC" no version combo is added, and wersja keeps the value 1 set above.
			if( idfirm != "PEC" )
			{
			// Offers versions 1, 2, 3 and 5, each tied to its own account.
			sel_w = @"
                            select 1 as v, '1 wersja dla konta 501 ' as k
                      union select 2 as v, '2 wersja dla konta 502 ' as k
                      union select 3 as v, '3 wersja dla konta 503 ' as k
                      union select 5 as v, '5 wersja dla konta 505 ' as k
                      order by v
                        ";
			this.WARS("ComboBox", maxLength, numLength, dotLength, sel_w, dropDownStyle, maskEdit, "wersja", "", "", widocznosc, "Wersja budżetu ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			}

			// Reads the mapping for module 'P' at the value wersja holds at this point. wersja is
			// cast to text because the wariant column is compared as text.
			s1 = @"
                                    select mapping_name,analityki,nazwa
                                    from ks_wariant_kont
                                    where (rok,modul,wariant)=(:_rok,'P',:_wersja::text)
                                    order by mapping_name
                                ";
			SqlSetCommand(s1);
			SqlAddParameter("_rok", rok);
			SqlAddParameter("_wersja", wersja);
			SqlOpenQuery();

			// Reset all slots to empty, so a mapping missing from the result hides its combo
			// instead of reusing an earlier value.
			an1 = "";
			an2 = "";
			an3 = "";
			an4 = "";
			an5 = "";
			an6 = "";
			an7 = "";
			an8 = "";
			naz1 = "";
			naz2 = "";
			naz3 = "";
			naz4 = "";
			naz5 = "";
			naz6 = "";
			naz7 = "";
			naz8 = "";
			dynamic sql;
			// Each row goes to the slot named by mapping_name, and names other than sub1–sub8 are
			// ignored. If a name repeats, the later row overwrites the earlier one, following the
			// order by mapping_name.
			while (this.SqlRead(out sql))
			{
				if (sql[0] == "sub1" )
				{
				an1 = sql[1];
				naz1 = sql[2];
				}
				if (sql[0] == "sub2" )
				{
				an2 = sql[1];
				naz2 = sql[2];
				}
				if (sql[0] == "sub3" )
				{
				an3 = sql[1];
				naz3 = sql[2];
				}
				if (sql[0] == "sub4" )
				{
				an4 = sql[1];
				naz4 = sql[2];
				}
				if (sql[0] == "sub5" )
				{
				an5 = sql[1];
				naz5 = sql[2];
				}
				if (sql[0] == "sub6" )
				{
				an6 = sql[1];
				naz6 = sql[2];
				}
				if (sql[0] == "sub7" )
				{
				an7 = sql[1];
				naz7 = sql[2];
				}
				if (sql[0] == "sub8" )
				{
				an8 = sql[1];
				naz8 = sql[2];
				}
			}

			// The marker "A:ZLECE" switches the source to the order list. Any other analytic code
			// is spliced into the SQL as a literal, with each single quote doubled so the code
			// stays one literal: O'K becomes 'O''K'.
			if( an1 == "A:ZLECE" )
			{
			sel1 = @"select nr_zlece as v, nr_zlece||'   '||coalesce(opis,'') as k from sl_zlece order by v ";
			}
			else
			{
			// The labels differ between slots: this one and slots 4–5 show only opis, while slots
			// 2–3 prefix it with kods.
			sel1 =  "SELECT ss.kods as v,ss.opis as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'" +  Convert.ToString((object) an1).Replace("'", "''") + "' ) order by ss.kods";
			}

			if( an2 == "A:ZLECE" )
			{
			sel2 = @"select nr_zlece as v, opis as k from sl_zlece order by v ";
			}
			else
			{
			sel2 =  "SELECT ss.kods as v, ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'" +  Convert.ToString((object) an2).Replace("'", "''") + "' ) order by ss.kods";
			}

			if( an3 == "A:ZLECE" )
			{
			sel3 = @"select nr_zlece as v, opis as k from sl_zlece order by v ";
			}
			else
			{
			sel3 =  "SELECT ss.kods as v,ss.kods||'   '||coalesce(ss.opis,'') as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'" +  Convert.ToString((object) an3).Replace("'", "''") + "' ) order by ss.kods";
			}

			if( an4 == "A:ZLECE" )
			{
			sel4 = @"select nr_zlece as v, opis as k from sl_zlece order by v ";
			}
			else
			{
			sel4 =  "SELECT ss.kods as v,ss.opis as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'" +  Convert.ToString((object) an4).Replace("'", "''") + "' ) order by ss.kods";
			}

			if( an5 == "A:ZLECE" )
			{
			sel5 = @"select nr_zlece as v, opis as k from sl_zlece order by v ";
			}
			else
			{
			sel5 =  "SELECT ss.kods as v,ss.opis as k from sl_anal sa left join sl_subanal ss on sa.id=ss.id_sl_anal where (sa.rok,sa.ksiegi,sa.analityka)=(:rok,:ksiegi,'" +  Convert.ToString((object) an5).Replace("'", "''") + "' ) order by ss.kods";
			}

			// A combo appears only when its slot received a non-empty name from the mapping. Its
			// visibility is fixed at 1 rather than taken from widocznosc, and it filters on
			// so.subN.
			if( naz1 != ""  )
			{
			this.WARS("ComboBox", maxLength , numLength , dotLength , sel1, dropDownStyle, maskEdit, "so.sub1", "so.sub1", "so.sub1", 1, naz1 , foreColor , backColor1 , backColor2 , gradientStyle , oper , equal , lessThen , greaterThen );
			}
			if( naz2 != ""  )
			{
			this.WARS("ComboBox", maxLength , numLength , dotLength , sel2, dropDownStyle, maskEdit, "so.sub2", "so.sub2", "so.sub2", 1, naz2 , foreColor , backColor1 , backColor2 , gradientStyle , oper , equal , lessThen , greaterThen );
			}
			if( naz3 != ""  )
			{
			this.WARS("ComboBox", maxLength , numLength , dotLength , sel3, dropDownStyle, maskEdit, "so.sub3", "so.sub3", "so.sub3", 1, naz3 , foreColor , backColor1 , backColor2 , gradientStyle , oper , equal , lessThen , greaterThen );
			}
			if( naz4 != ""  )
			{
			this.WARS("ComboBox", maxLength , numLength , dotLength , sel4, dropDownStyle, maskEdit, "so.sub4", "so.sub4", "so.sub4", 1, naz4 , foreColor , backColor1 , backColor2 , gradientStyle , oper , equal , lessThen , greaterThen );
			}
			if( naz5 != ""  )
			{
			this.WARS("ComboBox", maxLength , numLength , dotLength , sel5, dropDownStyle, maskEdit, "so.sub5", "so.sub5", "so.sub5", 1, naz5 , foreColor , backColor1 , backColor2 , gradientStyle , oper , equal , lessThen , greaterThen );
			}

			// Objects are ordered by version, then by position left-padded to five characters, so
			// numeric positions sort correctly: 2 becomes 00002 and comes before 10, which becomes
			// 00010.
			sel_o =  "select id as v, pozycja||' '||'Wer.'||wersja||' '||coalesce(nazwa,'') as k from sl_obiekt  where rok=:rok order by wersja,lpad(pozycja::text,5,'0')";
			this.WARS("ComboBox", maxLength, numLength, dotLength, sel_o, dropDownStyle, maskEdit, "so.id", "so.id", "so.id", widocznosc, "Obiekt", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The checkbox passes operator "=" with value "1", unlike the other controls, which
			// pass empty operators.
			this.WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_zak", "", "", 1, "Drukować zakres robót?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
			ComboRokMc(true);
		}
	}
}
