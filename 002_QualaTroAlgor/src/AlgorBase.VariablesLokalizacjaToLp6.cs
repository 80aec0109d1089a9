/*
 * Exposes named variables held by algorEngine as dynamic properties of AlgorBase, so algorithm
 * code can read and assign them like ordinary members. Each getter calls algorEngine.GetVariable
 * and each setter calls algorEngine.SetVariable with a string key. That key matches the property
 * name exactly, including case. No value is cached here, so every read returns whatever the engine
 * currently holds.
 */
namespace QualaTro.Algor {
  public abstract partial class AlgorBase {
    /// <summary>
    /// Because the type is dynamic, neither the getter nor the setter checks the value at compile
    /// time, and any type mismatch shows up only where the value is used at run time.
    /// </summary>
    public dynamic lokalizacja {
      get { return algorEngine.GetVariable("lokalizacja"); }
      set { algorEngine.SetVariable("lokalizacja", value); }
    }

    public dynamic lp {
      get { return algorEngine.GetVariable("lp"); }
      set { algorEngine.SetVariable("lp", value); }
    }

    /// <summary>
    /// The key "LP" differs from "lp" only in case, and the two properties pass these different
    /// strings to the engine.
    /// </summary>
    public dynamic LP {
      get { return algorEngine.GetVariable("LP"); }
      set { algorEngine.SetVariable("LP", value); }
    }

    public dynamic lp_0 {
      get { return algorEngine.GetVariable("lp_0"); }
      set { algorEngine.SetVariable("lp_0", value); }
    }

    public dynamic lp_1 {
      get { return algorEngine.GetVariable("lp_1"); }
      set { algorEngine.SetVariable("lp_1", value); }
    }

    public dynamic lp_2 {
      get { return algorEngine.GetVariable("lp_2"); }
      set { algorEngine.SetVariable("lp_2", value); }
    }

    /// <summary>
    /// Renaming a property here does not rename its engine key, so the string literal must be kept
    /// matching any code that reads the variable by name.
    /// </summary>
    public dynamic lp_20 {
      get { return algorEngine.GetVariable("lp_20"); }
      set { algorEngine.SetVariable("lp_20", value); }
    }

    public dynamic lp_21 {
      get { return algorEngine.GetVariable("lp_21"); }
      set { algorEngine.SetVariable("lp_21", value); }
    }

    public dynamic lp_22 {
      get { return algorEngine.GetVariable("lp_22"); }
      set { algorEngine.SetVariable("lp_22", value); }
    }

    public dynamic lp_23 {
      get { return algorEngine.GetVariable("lp_23"); }
      set { algorEngine.SetVariable("lp_23", value); }
    }

    public dynamic lp_24 {
      get { return algorEngine.GetVariable("lp_24"); }
      set { algorEngine.SetVariable("lp_24", value); }
    }

    public dynamic lp_25 {
      get { return algorEngine.GetVariable("lp_25"); }
      set { algorEngine.SetVariable("lp_25", value); }
    }

    /// <summary>
    /// lp_2f and lp_2z follow the same pattern, with the key taken verbatim from the property name.
    /// </summary>
    public dynamic lp_2f {
      get { return algorEngine.GetVariable("lp_2f"); }
      set { algorEngine.SetVariable("lp_2f", value); }
    }

    public dynamic lp_2z {
      get { return algorEngine.GetVariable("lp_2z"); }
      set { algorEngine.SetVariable("lp_2z", value); }
    }

    public dynamic lp_3 {
      get { return algorEngine.GetVariable("lp_3"); }
      set { algorEngine.SetVariable("lp_3", value); }
    }

    public dynamic lp_4 {
      get { return algorEngine.GetVariable("lp_4"); }
      set { algorEngine.SetVariable("lp_4", value); }
    }

    public dynamic lp_5 {
      get { return algorEngine.GetVariable("lp_5"); }
      set { algorEngine.SetVariable("lp_5", value); }
    }

    public dynamic lp_6 {
      get { return algorEngine.GetVariable("lp_6"); }
      set { algorEngine.SetVariable("lp_6", value); }
    }
  }
}
