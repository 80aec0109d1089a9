/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase, so algorithm code can
 * read and write them like fields. Each getter fetches by a fixed string key and each setter
 * stores under that same key. No value lives in this class: the engine holds all state, and
 * algorEngine must be assigned before any property here is used.
 */
namespace QualaTro.Algor {
  public abstract partial class AlgorBase {
    /// <summary>
    /// The key is the property name copied verbatim, so renaming a property changes nothing in the
    /// engine unless the string changes too.
    /// </summary>
    public dynamic T4 {
      get { return algorEngine.GetVariable("T4"); }
      set { algorEngine.SetVariable("T4",value); }
    }

    public dynamic t4d {
      get { return algorEngine.GetVariable("t4d"); }
      set { algorEngine.SetVariable("t4d",value); }
    }

    public dynamic t4n {
      get { return algorEngine.GetVariable("t4n"); }
      set { algorEngine.SetVariable("t4n",value); }
    }

    public dynamic t4p {
      get { return algorEngine.GetVariable("t4p"); }
      set { algorEngine.SetVariable("t4p",value); }
    }

    public dynamic t4z {
      get { return algorEngine.GetVariable("t4z"); }
      set { algorEngine.SetVariable("t4z",value); }
    }

    public dynamic t5 {
      get { return algorEngine.GetVariable("t5"); }
      set { algorEngine.SetVariable("t5",value); }
    }

    public dynamic t5d {
      get { return algorEngine.GetVariable("t5d"); }
      set { algorEngine.SetVariable("t5d",value); }
    }

    public dynamic t5n {
      get { return algorEngine.GetVariable("t5n"); }
      set { algorEngine.SetVariable("t5n",value); }
    }

    public dynamic t5p {
      get { return algorEngine.GetVariable("t5p"); }
      set { algorEngine.SetVariable("t5p",value); }
    }

    public dynamic t5z {
      get { return algorEngine.GetVariable("t5z"); }
      set { algorEngine.SetVariable("t5z",value); }
    }

    public dynamic t6 {
      get { return algorEngine.GetVariable("t6"); }
      set { algorEngine.SetVariable("t6",value); }
    }

    /// <summary>
    /// The keys for T6 and t6 differ only in letter case; whether they reach separate entries
    /// depends on how GetVariable and SetVariable compare names.
    /// </summary>
    public dynamic T6 {
      get { return algorEngine.GetVariable("T6"); }
      set { algorEngine.SetVariable("T6",value); }
    }

    public dynamic t7 {
      get { return algorEngine.GetVariable("t7"); }
      set { algorEngine.SetVariable("t7",value); }
    }

    public dynamic t8 {
      get { return algorEngine.GetVariable("t8"); }
      set { algorEngine.SetVariable("t8",value); }
    }

    public dynamic t9 {
      get { return algorEngine.GetVariable("t9"); }
      set { algorEngine.SetVariable("t9",value); }
    }

    public dynamic T9 {
      get { return algorEngine.GetVariable("T9"); }
      set { algorEngine.SetVariable("T9",value); }
    }

    public dynamic ta {
      get { return algorEngine.GetVariable("ta"); }
      set { algorEngine.SetVariable("ta",value); }
    }

    /// <summary>
    /// Being dynamic, the returned value binds members and operators at run time, so type
    /// mismatches show up as runtime errors rather than build errors.
    /// </summary>
    public dynamic Ta {
      get { return algorEngine.GetVariable("Ta"); }
      set { algorEngine.SetVariable("Ta",value); }
    }
  }
}
