/*
 * Loads the key and text data behind a grid combo column or edit cell. It tries the cache provider
 * first and otherwise runs the select against the database. SetDataCol stores the result in the
 * cell style's DataSource, while SetDataEdit returns it; both use the same row-reading loop. Rows
 * with just "v" and "k", plus an optional "o", fill a MyNotFilteredDictionary. Any other shape
 * fills a MyFilteredDictionary, whose extra columns become filter fields and per-row filter
 * values. A row that fails to add is reported and skipped, while a failed query yields no data.
 */
using Eden.Src.Cache.Providers;
using Eden.Src.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Sql;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Dict {
	public static class SetDataColHelper {
        public static void SetDataCol(string select, MyControlPanel panel, GridStyleInfo styleInfo, string mappingName, string panelName, Func<string, object> gridCellValueProvider = null)
        {
            IMyDictionary cachedValue;

            // A cache hit wins, and the database is not queried.
            if (CacheProviderFactory.Instance.LoadGridComboColumnData(select, panel, styleInfo.CellType, out cachedValue, mappingName, panelName, gridCellValueProvider))
            {
                styleInfo.DataSource = cachedValue;
                return;
            }

            // With no select and no cache hit, DataSource keeps whatever it held before.
            if (!string.IsNullOrEmpty(select))
			{
				// The select is passed through RegexReplace of the panel's form, or of the
				// DalvofenBuilder sender's form when there is no panel.
				select = (panel == null) ? DalvofenBuilder.GetInstance.Sender.MyForm.RegexReplace(select) : panel.MyForm.RegexReplace(select);

				using (IDbCommand dbCommand = DbFactory.GetCommand(@select))
				{
					try {
						using (IDataReader dr = dbCommand.ExecuteReader())
						{
							IMyDictionary dict = null;
							bool contains_opis = false;
							bool initializedForHeaderOpis = false;
							bool initializedForHeaderFilter = false;
							while (dr.Read())
							{
								// Column names are the same on every row, so the "o" check runs
								// only on the first one.
								if (!initializedForHeaderOpis) {
									initializedForHeaderOpis = true;
									for (int i = 0; i < dr.FieldCount; ++i)
									{
										if (dr.GetName(i) == "o")
										{
											contains_opis = true;
											break;
										}
									}
								}
								// Two columns, or three including "o", mean a plain list.
								// FieldCount is fixed for the result, so every row takes the same
								// branch and dict keeps one type.
								if (dr.FieldCount == 2 || (dr.FieldCount == 3 && contains_opis))
								{
									if (dict == null) {
										// The dictionary is created on the first row, so a query
										// with no rows reaches the fallback after the loop.
										dict = new MyNotFilteredDictionary(panel, 0);
									}
									// Key is "v" and text is "k". Unlike the DataTable
									// constructor, there is no Contains check here, so a repeated
									// key throws and is reported below.
									var pair = new KeyValuePair<string, string>(dr["v"].ToString(), dr["k"].ToString());
									try
									{
										// When there are three columns in this branch, one of them
										// is "o".
										if (dr.FieldCount == 3)
											(dict as MyNotFilteredDictionary).MyAdd(pair, dr["o"].ToString());
										else
											(dict as MyNotFilteredDictionary).MyAdd(pair);
									}
									catch (Exception e)
									{
										Dialogs.Messages.ShowError("Błąd w wypełnianiu comba do kolumny " + mappingName + " Panel: " + panelName + "\nWartość: " + pair.Value, e, true);
									}
								}
								else
								{
									if (dict == null) {
										// The filtered dictionary needs a panel and takes its view
										// setting from the panel's column parameters for
										// mappingName.
										dict = new MyFilteredDictionary(panel, panel.PanelParams.Columns[mappingName].VarView);
									}
									StringBuilder filterValues = new StringBuilder();
									StringBuilder filterFields = new StringBuilder();
									string value = null;
									string opis = "";
									string key = null;
									for (int i = 0; i < dr.FieldCount; i++)
									{
										var name = dr.GetName(i);
										switch (name)
										{
											case "k":
												key = dr[i].ToString();
												continue;
											case "v":
												value = dr[i].ToString();
												continue;
											case "o":
												contains_opis = true;
												opis = dr[i].ToString();
												continue;
											default:
												// Each extra column adds ",value", so filterValues
												// always starts with a comma. For example, a row
												// with k, v, a=p and b=q gives ",p,q".
												filterValues.Append(",").Append(dr[i]);
                                                // Column names are gathered only until the first
                                                // filtered row is finished.
                                                if (initializedForHeaderFilter)
                                                    continue;
                                                // The first name goes in bare. Later names break out
                                                // of the switch to the append below, which gives
                                                // "a,b" with no leading comma.
                                                if (filterFields.Length == 0)
                                                {
                                                    filterFields.Append(name);
                                                    continue;
                                                }
												break;
										}
										filterFields.Append(",").Append(name);
									}
									// pair holds v as the key and k as the text, as in the plain
									// branch. A missing "v" or "k" column leaves that part null.
									var pair = new KeyValuePair<string, string>(value, key);

                                    try
                                    {

										if (contains_opis)
											(dict as MyFilteredDictionary).MyAdd(filterValues.ToString(), pair, opis);
										else
											(dict as MyFilteredDictionary).MyAdd(filterValues.ToString(), pair);
									}
									catch (Exception e)
									{
										// Substring(1) drops the leading comma, so the message
										// shows "p,q".
										Dialogs.Messages.ShowError("Błąd w wypełnianiu comba do kolumny " + mappingName + " Panel: " + panelName + "\nFiltr: "+filterValues.ToString().Substring(1)+" Wartość: "+pair.Value, e, true);
									}

									// FilterFields is filled once, from the first row. A '|' in a
									// name becomes ':', so "a|x,b" adds "a:x" and "b".
									if (!initializedForHeaderFilter) {
										initializedForHeaderFilter = true;
										(dict as MyFilteredDictionary).FilterFields.AddRange(filterFields.Replace('|', ':').ToString().Split(','));
									}
								}
							}
							// A result with no rows gives an empty plain dictionary rather than
							// null.
							styleInfo.DataSource = dict ?? new MyNotFilteredDictionary(panel, 0);
						}
					}
					catch (Exception e)
					{
						// A failed command or read is reported, and DataSource stays unchanged.
						Dialogs.Messages.ShowError("Błąd w wypełnianiu comba do kolumny " + mappingName + " Panel: " + panelName, e, true);
					}
				}
			}
        }
        /// <summary>
        /// Same loading as SetDataCol, but the dictionary is returned instead of stored in a style.
        /// cellType goes straight to the cache provider.
        /// </summary>
        public static IMyDictionary SetDataEdit(string select, MyControlPanel panel, string cellType, string mappingName, string panelName, Func<string, object> gridCellValueProvider = null)
        {
            IMyDictionary cachedValue;

            if (CacheProviderFactory.Instance.LoadGridComboColumnData(select, panel, cellType, out cachedValue, mappingName, panelName, gridCellValueProvider))
            {
                return cachedValue;
            }

            // An empty select with no cache hit ends at the final return null.
            if (!string.IsNullOrEmpty(select))
            {
                // Rewritten by the panel's form, or by the DalvofenBuilder sender's form when
                // panel is null, exactly as in SetDataCol.
                select = (panel == null) ? DalvofenBuilder.GetInstance.Sender.MyForm.RegexReplace(select) : panel.MyForm.RegexReplace(select);

                using (IDbCommand dbCommand = DbFactory.GetCommand(@select))
                {
                    try
                    {
                        using (IDataReader dr = dbCommand.ExecuteReader())
                        {
                            IMyDictionary dict = null;
                            bool contains_opis = false;
                            bool initializedForHeaderOpis = false;
                            bool initializedForHeaderFilter = false;
                            while (dr.Read())
                            {
                                // Only the first row's column names are checked for "o".
                                if (!initializedForHeaderOpis)
                                {
                                    initializedForHeaderOpis = true;
                                    for (int i = 0; i < dr.FieldCount; ++i)
                                    {
                                        if (dr.GetName(i) == "o")
                                        {
                                            contains_opis = true;
                                            break;
                                        }
                                    }
                                }
                                // Plain list shape: only "v" and "k", optionally with "o".
                                if (dr.FieldCount == 2 || (dr.FieldCount == 3 && contains_opis))
                                {
                                    if (dict == null)
                                    {
                                        dict = new MyNotFilteredDictionary(panel, 0);
                                    }
                                    // A repeated "v" key makes MyAdd throw. The error is shown,
                                    // and reading goes on with the next row.
                                    var pair = new KeyValuePair<string, string>(dr["v"].ToString(), dr["k"].ToString());
                                    try
                                    {
                                        if (dr.FieldCount == 3)
                                            (dict as MyNotFilteredDictionary).MyAdd(pair, dr["o"].ToString());
                                        else
                                            (dict as MyNotFilteredDictionary).MyAdd(pair);
                                    }
                                    catch (Exception e)
                                    {
                                        Dialogs.Messages.ShowError("Błąd w wypełnianiu comba do kolumny " + mappingName + " Panel: " + panelName + "\nWartość: " + pair.Value, e, true);
                                    }
                                }
                                else
                                {
                                    if (dict == null)
                                    {
                                        // Requires a non-null panel, whose column settings for
                                        // mappingName supply the view.
                                        dict = new MyFilteredDictionary(panel, panel.PanelParams.Columns[mappingName].VarView);
                                    }
                                    StringBuilder filterValues = new StringBuilder();
                                    StringBuilder filterFields = new StringBuilder();
                                    string value = null;
                                    string opis = "";
                                    string key = null;
                                    for (int i = 0; i < dr.FieldCount; i++)
                                    {
                                        var name = dr.GetName(i);
                                        switch (name)
                                        {
                                            case "k":
                                                key = dr[i].ToString();
                                                continue;
                                            case "v":
                                                value = dr[i].ToString();
                                                continue;
                                            case "o":
                                                contains_opis = true;
                                                opis = dr[i].ToString();
                                                continue;
                                            default:
                                                // Extra values are collected as ",value" on every
                                                // row, so the filter key keeps its leading comma.
                                                filterValues.Append(",").Append(dr[i]);
                                                if (initializedForHeaderFilter)
                                                    continue;
                                                if (filterFields.Length == 0)
                                                {
                                                    filterFields.Append(name);
                                                    continue;
                                                }
                                                break;
                                        }
                                        // Reached only for the second and later names on the first
                                        // filtered row, which keeps the names comma-separated.
                                        filterFields.Append(",").Append(name);
                                    }
                                    var pair = new KeyValuePair<string, string>(value, key);

                                    try
                                    {

                                        if (contains_opis)
                                            (dict as MyFilteredDictionary).MyAdd(filterValues.ToString(), pair, opis);
                                        else
                                            (dict as MyFilteredDictionary).MyAdd(filterValues.ToString(), pair);
                                    }
                                    catch (Exception e)
                                    {
                                        Dialogs.Messages.ShowError("Błąd w wypełnianiu comba do kolumny " + mappingName + " Panel: " + panelName + "\nFiltr: " + filterValues.ToString().Substring(1) + " Wartość: " + pair.Value, e, true);
                                    }

                                    if (!initializedForHeaderFilter)
                                    {
                                        initializedForHeaderFilter = true;
                                        (dict as MyFilteredDictionary).FilterFields.AddRange(filterFields.Replace('|', ':').ToString().Split(','));
                                    }
                                }
                            }
                            // An empty result set returns an empty plain dictionary, so a null
                            // result means there was no select or the query failed.
                            return dict ?? new MyNotFilteredDictionary(panel, 0);
                        }
                    }
                    catch (Exception e)
                    {
                        // After the error is shown, control falls through to the final return
                        // null.
                        Dialogs.Messages.ShowError("Błąd w wypełnianiu comba do kolumny " + mappingName + " Panel: " + panelName, e, true);
                    }
                }
            }

            return null;
        }


    }

}
