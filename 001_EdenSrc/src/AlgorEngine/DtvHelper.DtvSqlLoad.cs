/*
 * Loads every row of a SQL-backed table adapter into a two-level dictionary, keyed first by a
 * table key and then by the value of column pv. Each stored array holds the outer key at index 0,
 * the inner key at index 1, and the row's columns from index 2 on. When an inner key repeats, its
 * numeric fields are summed rather than replaced. With pt equal to -1 all rows share keyT;
 * otherwise each distinct value of column pt gets its own outer key.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Dialogs;


namespace Eden.Src.AlgorEngine
{
	public static partial class DtvHelper
	{     
	    public static void DTVSqlLoad(IAlgorRuntime runtime, IDictionary<string, IDictionary<string, Object[]>> dtv, Int32 iTable, string keyT, Int32 pt, Int32 pv = 0)
		{
				// -1 selects the single-outer-key mode; any other pt is a column index.
				if(pt.Equals(-1))
				{
				  	string vals;
				  	// The first row creates dtv[keyT] with dtv.Add, which throws if dtv already
				  	// holds keyT before this call.
				  	bool added = false;

			        IDataTableAdapter wsda = SqlClient.GetTable(iTable);
			   
				    if (wsda == null)
				    {
				    	Messages.ShowMessage("DTVSqlLoad " + keyT + " : DataTable jest NULL");
				    }
			        else
			        {
			        wsda.Reset();
					int count = wsda.ColCount;
					Object[] objs;
					dynamic[] valArr;
			        while ((objs = wsda.GetNextRowValues()) != null)
			        {
			            // Stops on a runtime abort; rows already read stay in dtv.
			            if (runtime.RunAbort)
			                break;
			            
						valArr = new object[count + 2];
						for (int i = 0; i < count; i++)
						{
						    valArr[i + 2] = objs[i];
						    // Quotes become backslash-apostrophe and semicolons become colons, and
						    // the value becomes a string whenever a replacement happens.
						    if(valArr[i+2].ToString().Contains("\""))
						       valArr[i+2] = valArr[i+2].ToString().Replace("\"", "\\'");

						    if(valArr[i+2].ToString().Contains(";"))
						       valArr[i+2] = valArr[i+2].ToString().Replace(";", ":");
						}
						// pv counts table columns, so two is added to skip the key slots.
						vals = valArr[pv + 2].ToString();
						valArr[0] = keyT;
						valArr[1] = vals;
						if (added == true)
						{
						    if (dtv[keyT].ContainsKey(vals) == true)
						    {
						        dynamic[] tmp;
						        tmp = dtv[keyT][vals];
						        // The entry is removed and added back with the same key after its
						        // values are summed in place.
						        dtv[keyT].Remove(vals);
						        int tmpl = tmp.Length;
						        for (int i2 = 0; i2 < tmpl; i2++)
						        {
						            // Only numeric slots are summed; the string key slots are left
						            // alone. A stored amount of 5 plus a new row's 3 gives 8.
						            if (tmp[i2] is decimal || tmp[i2] is int || tmp[i2] is long)
						                tmp[i2] += valArr[i2];
						        }
						        dtv[keyT].Add(vals, tmp);
						    }
						    else
						    {
						        dtv[keyT].Add(vals, valArr);
						    }
						}
						else
						{
						    added = true;
						    dtv.Add(keyT, new Dictionary<string, object[]>() { { vals, valArr } });
						}
			        }  
					} 
                }
                else
                {
                	string tmpKey = keyT;

			        IDataTableAdapter wsda = SqlClient.GetTable(iTable);
			   
				    if (wsda == null)
				    {
				    	Messages.ShowMessage("DTVSqlLoad " + keyT + " : DataTable jest NULL");
				    }
			        else
			        {
			        wsda.Reset();
					int count = wsda.ColCount;
					Object[] objs;
					dynamic[] valArr;
			        while ((objs = wsda.GetNextRowValues()) != null)
			        {
						valArr = new object[count + 2];
						for (int i = 0; i < count; i++)
						{
						    valArr[i + 2] = objs[i];
						    if(valArr[i+2].ToString().Contains("\""))
						       valArr[i+2] = valArr[i+2].ToString().Replace("\"", "\\'");

						    if(valArr[i+2].ToString().Contains(";"))
						       valArr[i+2] = valArr[i+2].ToString().Replace(";", ":");
						}

						// Example: keyT "A" and a pt column value of "X" give the outer key "AX".
						keyT = tmpKey + valArr[pt + 2].ToString();
                        string vals = valArr[pv + 2].ToString();
						valArr[0] = keyT;
						valArr[1] = vals;
						if (dtv.ContainsKey(keyT) == true)
						{
						    if (dtv[keyT].ContainsKey(vals) == true)
						    {
						        dynamic[] tmp;
						        tmp = dtv[keyT][vals];
						        dtv[keyT].Remove(vals);
						        int tmpl = tmp.Length;
						        for (int i2 = 0; i2 < tmpl; i2++)
						        {
						            if (tmp[i2] is decimal || tmp[i2] is int || tmp[i2] is long)
						                tmp[i2] += valArr[i2];
						        }
						        dtv[keyT].Add(vals, tmp);
						    }
						    else
						    {
						        dtv[keyT].Add(vals, valArr);
						    }
						}
						else
						{
						    dtv.Add(keyT, new Dictionary<string, object[]>() { { vals, valArr } });
						}
			        }     
					}
                }
		}
  }
}
