/*
 * Adapts the static DtvCache to ICacheProvider: load, save and clear go straight to DtvCache, and
 * combo data for grid cells is built from cached tables when they are present. Clear ignores its
 * flag, LastDate discards what is set and CacheCleared ignores its handlers.
 */
using System;
using Eden.Src.Cache.Dtv;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Cache.Providers
{
  public class DtvCacheProvider : ICacheProvider
  {
    public static ICacheProvider Instance;

    static DtvCacheProvider()
    {
      Instance = new DtvCacheProvider();
    }
    public void Load()
    {
      DtvCache.ReadDtv();
    }

    public void Save()
    {
      DtvCache.SaveDtv();
    }

    public void Clear(bool force = false)
    {
      DtvCache.RefreshDtvRun();
    }

    public bool LoadGridComboColumnData(string select, MyControlPanel panel, string cellType, out IMyDictionary myDictionary,
                                        string mappingName, string panelName, Func<string, object> cellValueProvider)
    {
      // Assumes the column named mappingName exists in PanelParams.Columns. For MyComboBox or
      // MyKropki cells the table name is the Hint up to its first slash, e.g. Hint "waluty/kod"
      // gives table "waluty".
      if (panel != null && panel.PanelParams.Columns[mappingName].Hint.Contains("/"))
        if (cellType == "MyComboBox" || cellType == "MyKropki")
        {
          var tableName = panel.PanelParams.Columns[mappingName].Hint.Split('/')[0];
          if (DtvCache.HasTable(tableName))
          {
            // The table is reloaded before the dictionary is built from select and panel.
            DtvCache.ReLoadDt(tableName);
            myDictionary = DtvCache.GetMyDictionary(select, panel);
            return true;
          }
        }
      // MyKontrPerso and KontrPerso cells are served only when a panel is given and kontr_perso is
      // cached; the kontr, ka_perso and kontr_perso tables are then all reloaded.
      if (cellType == "MyKontrPerso" || cellType == "KontrPerso")
      {
        if (panel != null && DtvCache.HasTable("kontr_perso"))
        {
          DtvCache.ReLoadDt("kontr");
          DtvCache.ReLoadDt("ka_perso");
          DtvCache.ReLoadDt("kontr_perso");
          myDictionary = DtvCache.GetKontrPersoDictionary(panel);
          return true;
        }
      }
      // Any other cell type, or a missing panel or table, ends here with false and a null
      // dictionary.
      myDictionary = null;
      return false;
    }

    public string LastDate
    {
      set { } 
    }

    /// <summary>
    /// Handlers added here are dropped and so are never called; CacheProviderFactory raises its own
    /// CacheCleared instead.
    /// </summary>
    public event Action CacheCleared
    {
      add {  } 
      remove { } 
    }
  }
}
