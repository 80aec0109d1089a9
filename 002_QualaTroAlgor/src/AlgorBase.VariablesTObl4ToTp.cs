/*
 * Exposes variables held by algorEngine as dynamic properties on AlgorBase, so algorithm code can
 * read and assign them like ordinary members. Each getter calls GetVariable and each setter calls
 * SetVariable, passing a string key spelled exactly like the property name. No value is stored in
 * this class, so every access goes back to the engine.
 */
using QualaTro;

namespace QualaTro.Algor {
  public abstract partial class AlgorBase {

    /// <summary>
    /// Nothing is cached here, so a value the engine changes is seen on the next read, and
    /// assigning passes the dynamic value straight to SetVariable.
    /// </summary>
    public dynamic TObl4 {
      get { return algorEngine.GetVariable("TObl4"); }
      set { algorEngine.SetVariable("TObl4", value); }
    }
    public dynamic tobr {
      get { return algorEngine.GetVariable("tobr"); }
      set { algorEngine.SetVariable("tobr", value); }
    }
    public dynamic tobrp {
      get { return algorEngine.GetVariable("tobrp"); }
      set { algorEngine.SetVariable("tobrp", value); }
    }
    public dynamic TOg {
      get { return algorEngine.GetVariable("TOg"); }
      set { algorEngine.SetVariable("TOg", value); }
    }
    public dynamic TOk {
      get { return algorEngine.GetVariable("TOk"); }
      set { algorEngine.SetVariable("TOk", value); }
    }
    public dynamic TOld {
      get { return algorEngine.GetVariable("TOld"); }
      set { algorEngine.SetVariable("TOld", value); }
    }
    /// <summary>
    /// TOLD and TOld pass different key strings; whether they share one engine value depends on how
    /// algorEngine compares keys.
    /// </summary>
    public dynamic TOLD {
      get { return algorEngine.GetVariable("TOLD"); }
      set { algorEngine.SetVariable("TOLD", value); }
    }
    public dynamic TOp {
      get { return algorEngine.GetVariable("TOp"); }
      set { algorEngine.SetVariable("TOp", value); }
    }
    public dynamic TOp1 {
      get { return algorEngine.GetVariable("TOp1"); }
      set { algorEngine.SetVariable("TOp1", value); }
    }
    public dynamic TOpis {
      get { return algorEngine.GetVariable("TOpis"); }
      set { algorEngine.SetVariable("TOpis", value); }
    }
    /// <summary>
    /// Like TOLD, this key differs from TOpis only in letter case.
    /// </summary>
    public dynamic TOPIS {
      get { return algorEngine.GetVariable("TOPIS"); }
      set { algorEngine.SetVariable("TOPIS", value); }
    }
    public dynamic TOrder {
      get { return algorEngine.GetVariable("TOrder"); }
      set { algorEngine.SetVariable("TOrder", value); }
    }
    public dynamic TOrder1 {
      get { return algorEngine.GetVariable("TOrder1"); }
      set { algorEngine.SetVariable("TOrder1", value); }
    }
    public dynamic TOrder20 {
      get { return algorEngine.GetVariable("TOrder20"); }
      set { algorEngine.SetVariable("TOrder20", value); }
    }
    public dynamic TOs {
      get { return algorEngine.GetVariable("TOs"); }
      set { algorEngine.SetVariable("TOs", value); }
    }
    /// <summary>
    /// This key differs from TOs only in letter case.
    /// </summary>
    public dynamic TOS {
      get { return algorEngine.GetVariable("TOS"); }
      set { algorEngine.SetVariable("TOS", value); }
    }
    public dynamic TOsoba {
      get { return algorEngine.GetVariable("TOsoba"); }
      set { algorEngine.SetVariable("TOsoba", value); }
    }
    /// <summary>
    /// Each key is a literal that must stay in step with the engine's variable name; renaming a
    /// property without its string still reaches the old key.
    /// </summary>
    public dynamic tp {
      get { return algorEngine.GetVariable("tp"); }
      set { algorEngine.SetVariable("tp", value); }
    }
  }
}
