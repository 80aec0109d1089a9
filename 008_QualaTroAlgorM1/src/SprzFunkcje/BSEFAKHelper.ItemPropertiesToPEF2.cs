/*
 * Reads child rows of an e-invoice item (item instances, hazardous item codes and additional
 * properties) from efaktura tables and turns them into arrays of EFaktura objects. Each method
 * checks the owner column name with IsSqlIdentifier, splices it into the WHERE clause, binds the
 * owner id as :id_master, opens the query and loads the result into the work table INLI_AP. It
 * then walks that table from row 1 to its count. All four methods reuse INLI_AP and drop it before
 * each load, so one call's rows replace those of the previous call. Each method returns null, not
 * an empty array, when the id is not positive, the column name fails the check, or no row matches.
 */
namespace QualaTro.Algor.M1.SprzFunkcje {
	using System;
	using System.Linq;
	using System.Text.RegularExpressions;

	public static partial class BSEFAKHelper  {
		/// <summary>
		/// Zwraca EFaktura.ItemInstance[] 
		/// master= owner table 
		/// id_master = id_owner
		/// dr["BestBeforeDate"];
		/// dr["ManufactureDate"];
		/// dr["SerialID"];
		/// dr["lotIdentification_LotNumberID"];
		/// dr["lotIdentification_ExpiryDate"];
		/// </summary>
		/// <returns>Data Rows</returns>
		public static QualaTro.Algor.EFaktura.ItemInstance[] ItemInstanceToPEF2(this AlgorBase algor, String master, long id_master) {
			QualaTro.Algor.EFaktura.ItemInstance[] retVal = null;
			// master names a column, and a column cannot be passed as a parameter, so it is
			// concatenated into the SQL text; the regex check limits it to identifier characters.
			if (id_master > 0 && IsSqlIdentifier(master)) {
				string sql = string.Concat(@" select ManufactureDate,BestBeforeDate,SerialID,
                                          lotIdentification_LotNumberID,  lotIdentification_ExpiryDate
                                   from efaktura.itemInstance
                                   where " , master , "=:id_master ");
				algor.SqlSetCommand(sql);
				// The id is bound rather than concatenated; the parameter name must match
				// :id_master in the SQL text.
				algor.SqlAddParameter("id_master", id_master);
				algor.SqlOpenQuery();    

				// Removing the table first makes DTVSqlLoad start from an empty table, so rows
				// left by another method's call are not counted in ROW.
				algor.DTVRemove("INLI_AP");
				algor.DTVSqlLoad("INLI_AP") ;

				int ROW = algor.DTVCount("INLI_AP") ;
				if (ROW > 0) {
					retVal = new QualaTro.Algor.EFaktura.ItemInstance[ROW];
					// Rows are numbered from 1, so row 1 fills retVal[0]; with 3 rows the loop
					// reads rows 1 to 3 into indices 0 to 2.
					for (int row = 1; row <= ROW ; row++) {
						string key = algor.DTVReadKeyV("INLI_AP",  row) ;
						// dr is dynamic, so each field is converted to the target property's type
						// only at runtime.
						dynamic dr = algor.DTVTabl("INLI_AP", key)  ;
						QualaTro.Algor.EFaktura.LotIdentification LotIdentification = null ;
						// Fields are read by position from index 2 in select-list order: dr[2] is
						// ManufactureDate and dr[6] is lotIdentification_ExpiryDate, and the last
						// two go into a nested LotIdentification.
						LotIdentification =  new QualaTro.Algor.EFaktura.LotIdentification  {LotNumberID = dr[5], ExpiryDate =  dr[6]}; ;
						retVal[row-1] = new QualaTro.Algor.EFaktura.ItemInstance { ManufactureDate = dr[2], BestBeforeDate = dr[3], SerialID = dr[4], LotIdentification =LotIdentification  }; ;
					}    
				}
			}
			return retVal;
		}

		/// <summary>
		/// Zwraca EFaktura.HazardousItem[] 
		/// master= owner table 
		/// id_master = id_owner
		/// dr["UNDGCode"];
		/// dr["HazardClassID"];
		/// </summary>
		/// <returns>Data Rows</returns>
		public static QualaTro.Algor.EFaktura.HazardousItem[] HazardousItemToPEF2(this AlgorBase algor, String master, long id_master) {
			QualaTro.Algor.EFaktura.HazardousItem[] retVal = null;
			if (id_master > 0 && IsSqlIdentifier(master)) {
				string sql = string.Concat(@" select UNDGCode, HazardClassID 
                                   from efaktura.hazardousItem
                                   where " , master , "=:id_master ");
				algor.SqlSetCommand(sql);
				algor.SqlAddParameter("id_master", id_master);
				algor.SqlOpenQuery();    

				algor.DTVRemove("INLI_AP");
				algor.DTVSqlLoad("INLI_AP") ;

				int ROW = algor.DTVCount("INLI_AP") ;
				if (ROW > 0) {
					retVal = new QualaTro.Algor.EFaktura.HazardousItem[ROW];
					for (int row = 1; row <= ROW ; row++) {
						string key = algor.DTVReadKeyV("INLI_AP",  row) ;
						dynamic dr = algor.DTVTabl("INLI_AP", key)  ;
						// dr[2] and dr[3] follow the select order UNDGCode, HazardClassID.
						retVal[row-1] = new QualaTro.Algor.EFaktura.HazardousItem { UNDGCode = dr[2], HazardClassID = dr[3]}; ;
					}     
				}
			}
			return retVal;
		}

		/// <summary>
		/// Zwraca EFaktura.AdditionalItemProperty[] 
		/// master= owner table 
		/// id_master = id_owner
		/// dr["_name"];
		/// dr["_value"];
		/// </summary>
		/// <returns>Data Rows</returns>
		public static QualaTro.Algor.EFaktura.AdditionalItemProperty[] AdditionalItemPropertyToPEF2(this AlgorBase algor, String master, long id_master) {
			QualaTro.Algor.EFaktura.AdditionalItemProperty[] retVal = null;
			if (id_master > 0 && IsSqlIdentifier(master)) {
				string sql = string.Concat(@" select _name,_value from efaktura.additionalitemproperty where " , master , "=:id_master ");
				algor.SqlSetCommand(sql);
				algor.SqlAddParameter("id_master", id_master);
				algor.SqlOpenQuery();    

				algor.DTVRemove("INLI_AP");
				algor.DTVSqlLoad("INLI_AP") ;

				int ROW = algor.DTVCount("INLI_AP") ;
				if (ROW > 0) {
					retVal = new QualaTro.Algor.EFaktura.AdditionalItemProperty[ROW];
					for (int row = 1; row <= ROW ; row++) {
						string key = algor.DTVReadKeyV("INLI_AP",  row) ;
						dynamic dr = algor.DTVTabl("INLI_AP", key)  ;
						// dr[2] and dr[3] follow the select order _name, _value.
						retVal[row-1] = new QualaTro.Algor.EFaktura.AdditionalItemProperty { Name = dr[2], Value = dr[3]}; ;
					}     
				}
			}
			return retVal;
		}

		/// <summary>
		/// Zwraca EFaktura.AdditionalItemPropertyPl[] 
		/// master= owner table 
		/// id_master = id_owner
		/// dr["_name"];
		/// dr["_value"];
		/// </summary>
		/// <returns>Data Rows</returns>
		public static QualaTro.Algor.EFaktura.AdditionalItemPropertyPl[] AdditionalItemPropertyPlToPEF2(this AlgorBase algor, String master, long id_master) {
			QualaTro.Algor.EFaktura.AdditionalItemPropertyPl[] retVal = null;
			if (id_master > 0 && IsSqlIdentifier(master)) {
				// Same table, columns and filter as AdditionalItemPropertyToPEF2; only the element
				// type of the result differs.
				string sql = string.Concat(@" select _name,_value from efaktura.additionalitemproperty where " , master , "=:id_master ");
				algor.SqlSetCommand(sql);
				algor.SqlAddParameter("id_master", id_master);
				algor.SqlOpenQuery();    

				algor.DTVRemove("INLI_AP");
				algor.DTVSqlLoad("INLI_AP") ;

				int ROW = algor.DTVCount("INLI_AP") ;
				if (ROW > 0) {
					retVal = new QualaTro.Algor.EFaktura.AdditionalItemPropertyPl[ROW];
					for (int row = 1; row <= ROW ; row++) {
						string key = algor.DTVReadKeyV("INLI_AP",  row) ;
						dynamic dr = algor.DTVTabl("INLI_AP", key)  ;
						retVal[row-1] = new QualaTro.Algor.EFaktura.AdditionalItemPropertyPl { Name = dr[2], Value = dr[3]}; ;
					}      
				}
			}
			return retVal;
		}

		/// <summary>
		/// Returns true only for a non-empty name that starts with a letter or underscore and goes
		/// on with letters, digits, underscores or dots; for example "line.id_inli" passes, while
		/// "id = 1" fails on its spaces.
		/// </summary>
		private static bool IsSqlIdentifier(String name) {
			return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, @"^[A-Za-z_][A-Za-z0-9_\.]*$");
		}
	}
}
