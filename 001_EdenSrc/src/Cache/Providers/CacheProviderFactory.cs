/*
 * Presents the local data caches behind one ICacheProvider singleton that forwards each call to a
 * fixed list of providers, which holds only DtvCacheProvider.Instance. Load, Save and the LastDate
 * setter fan out to every provider in list order, while grid combo lookups go to the first
 * provider only. Clear is the user-facing refresh: unless forced, it checks the open forms and
 * asks for confirmation before clearing each provider and raising CacheCleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Dict;

namespace Eden.Src.Cache.Providers
{
  public class CacheProviderFactory : ICacheProvider
  {
    /// <summary>
    /// Filled once in the private constructor; the order matters because LoadGridComboColumnData
    /// only asks the provider at index 0.
    /// </summary>
    private readonly List<ICacheProvider> providers;

    public static ICacheProvider Instance;

    static CacheProviderFactory()
    {
      Instance = new CacheProviderFactory();
    }

    private CacheProviderFactory()
    {
      providers = new List<ICacheProvider>
                       {
                         DtvCacheProvider.Instance,
                       };
    }

    public void Load()
    {
      providers.ForEach(x => x.Load());
    }

    public void Save()
    {
      providers.ForEach(x => x.Save());
    }

    /// <summary>
    /// force skips the open-forms check and the question, but each provider is still cleared with
    /// false, so the flag does not reach the providers.
    /// </summary>
    public void Clear(bool force = false)
    {
      if (force)
      {
        providers.ForEach(x => x.Clear(false));
        CacheCleared();
        return;
      }
      // With more than one form in MyForm.OpenedForms the refresh is refused and only a message is
      // shown.
      if (MyForm.OpenedForms.Count > 1)
      {
        Messages.ShowMessage("Uruchomić odświeżenie danych można przy zamkniętych formatkach modułowych.", "Odświeżanie danych");
        return;
      }
      var dr = Messages.ShowMessage("Odświeżyć dane wykorzystane lokalnie ( kontrahenci, słowniki ) ? ", "Odświeżenie danych", MessageBoxButtons.YesNo);
      if (dr == DialogResult.Yes)
      {
        providers.ForEach(x => x.Clear(false));
        // Subscribers hear CacheCleared only after every provider has been cleared.
        CacheCleared();
        Messages.ShowMessage("Wczytanie aktualnych danych nastąpi w czasie wchodzenia do wybranego modułu ",
                                                             "Odświeżanie danych");
      }
    }

    public bool LoadGridComboColumnData(string select, MyControlPanel panel, string cellType, out IMyDictionary myDictionary,
                                        string mappingName, string panelName, Func<string, object> cellValueProvider)
    {
      // Only the first provider is asked; its result and dictionary are returned unchanged.
      return providers[0].LoadGridComboColumnData(select, panel, cellType,
                     out myDictionary, mappingName, panelName, cellValueProvider);
    }

    public string LastDate
    {
      set { providers.ForEach(x => x.LastDate = value); }
    }

    /// <summary>
    /// Starts with an empty handler, so raising it needs no null check even when nobody has
    /// subscribed.
    /// </summary>
    public event Action CacheCleared = () => { };
  }
}
