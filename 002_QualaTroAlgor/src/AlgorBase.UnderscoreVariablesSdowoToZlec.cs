/*
 * Exposes variables held by the algorithm engine as dynamic properties of AlgorBase, so other code
 * can read and assign them as ordinary members. Each property passes straight through: the getter
 * calls algorEngine.GetVariable and the setter calls algorEngine.SetVariable, using a key equal to
 * the property's own name. The engine's variable store is the only state, and nothing is cached
 * here.
 */
using QualaTro.Algor;

namespace QualaTro.Algor
{
  public abstract partial class AlgorBase
  {
    /// <summary>
    /// The key string must match the property name exactly; a typo would silently read or write a
    /// different engine variable.
    /// </summary>
    public dynamic _sdowo
    {
      get { return this.algorEngine.GetVariable("_sdowo"); }
      set { this.algorEngine.SetVariable("_sdowo", value); }
    }

    public dynamic _sel
    {
      get { return this.algorEngine.GetVariable("_sel"); }
      set { this.algorEngine.SetVariable("_sel", value); }
    }

    /// <summary>
    /// _select and _sel use separate keys, so they are two distinct engine variables despite the
    /// shared prefix.
    /// </summary>
    public dynamic _select
    {
      get { return this.algorEngine.GetVariable("_select"); }
      set { this.algorEngine.SetVariable("_select", value); }
    }

    public dynamic _size
    {
      get { return this.algorEngine.GetVariable("_size"); }
      set { this.algorEngine.SetVariable("_size", value); }
    }

    public dynamic _skladnik
    {
      get { return this.algorEngine.GetVariable("_skladnik"); }
      set { this.algorEngine.SetVariable("_skladnik", value); }
    }

    public dynamic _skrot
    {
      get { return this.algorEngine.GetVariable("_skrot"); }
      set { this.algorEngine.SetVariable("_skrot", value); }
    }

    public dynamic _sort
    {
      get { return this.algorEngine.GetVariable("_sort"); }
      set { this.algorEngine.SetVariable("_sort", value); }
    }

    public dynamic _spzap
    {
      get { return this.algorEngine.GetVariable("_spzap"); }
      set { this.algorEngine.SetVariable("_spzap", value); }
    }

    public dynamic _symbol
    {
      get { return this.algorEngine.GetVariable("_symbol"); }
      set { this.algorEngine.SetVariable("_symbol", value); }
    }

    public dynamic _tytul
    {
      get { return this.algorEngine.GetVariable("_tytul"); }
      set { this.algorEngine.SetVariable("_tytul", value); }
    }

    public dynamic _update
    {
      get { return this.algorEngine.GetVariable("_update"); }
      set { this.algorEngine.SetVariable("_update", value); }
    }

    public dynamic _uwagi
    {
      get { return this.algorEngine.GetVariable("_uwagi"); }
      set { this.algorEngine.SetVariable("_uwagi", value); }
    }

    /// <summary>
    /// This class keeps no copy of the value, so after assigning _w, reading it returns whatever
    /// the engine then holds under "_w".
    /// </summary>
    public dynamic _w
    {
      get { return this.algorEngine.GetVariable("_w"); }
      set { this.algorEngine.SetVariable("_w", value); }
    }

    public dynamic _wersja
    {
      get { return this.algorEngine.GetVariable("_wersja"); }
      set { this.algorEngine.SetVariable("_wersja", value); }
    }

    public dynamic _where
    {
      get { return this.algorEngine.GetVariable("_where"); }
      set { this.algorEngine.SetVariable("_where", value); }
    }

    public dynamic _widok
    {
      get { return this.algorEngine.GetVariable("_widok"); }
      set { this.algorEngine.SetVariable("_widok", value); }
    }

    public dynamic _zasto
    {
      get { return this.algorEngine.GetVariable("_zasto"); }
      set { this.algorEngine.SetVariable("_zasto", value); }
    }

    /// <summary>
    /// Because the type is dynamic, member access on the returned value is resolved only at run
    /// time, not checked when compiling.
    /// </summary>
    public dynamic _zlec
    {
      get { return this.algorEngine.GetVariable("_zlec"); }
      set { this.algorEngine.SetVariable("_zlec", value); }
    }
  }
}
