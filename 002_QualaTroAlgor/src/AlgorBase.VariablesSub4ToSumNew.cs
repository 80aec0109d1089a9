/*
 * Exposes a run of named algorithm variables as dynamic properties on AlgorBase, each backed by
 * the shared algorEngine store rather than by a field. A getter reads the entry under a string key
 * and the setter writes under that same key, so nothing is cached in this object. Each key literal
 * matches its property name; renaming a property without its key would point it at a different
 * engine entry.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor {
  public abstract partial class AlgorBase {
    /// <summary>
    /// The getter returns dynamic, so whatever the engine holds is bound only at run time; an
    /// operation the value does not support fails where it is used, not at compile time.
    /// </summary>
    public dynamic sub4 {
      get {
        return algorEngine.GetVariable("sub4");
      }
      set {
        // value is dynamic, so SetVariable is bound at run time from the value's actual type.
        algorEngine.SetVariable("sub4", value);
      }
    }

    /// <summary>
    /// As with sub4, the key string is the only link to the engine entry.
    /// </summary>
    public dynamic sub5 {
      get {
        return algorEngine.GetVariable("sub5");
      }
      set {
        algorEngine.SetVariable("sub5", value);
      }
    }

    public dynamic sub6 {
      get {
        return algorEngine.GetVariable("sub6");
      }
      set {
        algorEngine.SetVariable("sub6", value);
      }
    }

    public dynamic sub7 {
      get {
        return algorEngine.GetVariable("sub7");
      }
      set {
        algorEngine.SetVariable("sub7", value);
      }
    }

    public dynamic sub8 {
      get {
        return algorEngine.GetVariable("sub8");
      }
      set {
        algorEngine.SetVariable("sub8", value);
      }
    }

    public dynamic subf {
      get {
        return algorEngine.GetVariable("subf");
      }
      set {
        algorEngine.SetVariable("subf", value);
      }
    }

    public dynamic subGrid {
      get {
        return algorEngine.GetVariable("subGrid");
      }
      set {
        algorEngine.SetVariable("subGrid", value);
      }
    }

    public dynamic subx {
      get {
        return algorEngine.GetVariable("subx");
      }
      set {
        algorEngine.SetVariable("subx", value);
      }
    }

    /// <summary>
    /// subx_kum and subx use separate keys, so writing one leaves the other's engine value
    /// untouched.
    /// </summary>
    public dynamic subx_kum {
      get {
        return algorEngine.GetVariable("subx_kum");
      }
      set {
        algorEngine.SetVariable("subx_kum", value);
      }
    }

    public dynamic suby {
      get {
        return algorEngine.GetVariable("suby");
      }
      set {
        algorEngine.SetVariable("suby", value);
      }
    }

    public dynamic suby_kum {
      get {
        return algorEngine.GetVariable("suby_kum");
      }
      set {
        algorEngine.SetVariable("suby_kum", value);
      }
    }

    public dynamic suby2 {
      get {
        return algorEngine.GetVariable("suby2");
      }
      set {
        algorEngine.SetVariable("suby2", value);
      }
    }

    /// <summary>
    /// sum and the sum_ properties below each use their own key, and none is computed from another
    /// here.
    /// </summary>
    public dynamic sum {
      get {
        return algorEngine.GetVariable("sum");
      }
      set {
        algorEngine.SetVariable("sum", value);
      }
    }

    public dynamic sum_etat_srednia {
      get {
        return algorEngine.GetVariable("sum_etat_srednia");
      }
      set {
        algorEngine.SetVariable("sum_etat_srednia", value);
      }
    }

    public dynamic sum_f {
      get {
        return algorEngine.GetVariable("sum_f");
      }
      set {
        algorEngine.SetVariable("sum_f", value);
      }
    }

    public dynamic sum_kontr {
      get {
        return algorEngine.GetVariable("sum_kontr");
      }
      set {
        algorEngine.SetVariable("sum_kontr", value);
      }
    }

    public dynamic sum_kw_wal {
      get {
        return algorEngine.GetVariable("sum_kw_wal");
      }
      set {
        algorEngine.SetVariable("sum_kw_wal", value);
      }
    }

    /// <summary>
    /// sum_new reads and writes only the engine entry keyed sum_new.
    /// </summary>
    public dynamic sum_new {
      get {
        return algorEngine.GetVariable("sum_new");
      }
      set {
        algorEngine.SetVariable("sum_new", value);
      }
    }
  }
}
