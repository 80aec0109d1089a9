/*
 * Exposes variables held by the algorithm engine as dynamic properties of AlgorBase. Each getter
 * asks algorEngine for the variable whose name equals the property's own name, and each setter
 * passes the new value back under that same name. The class keeps no copy, so every read returns
 * whatever the engine holds at that moment. The algorEngine field must be set before any of these
 * properties is used.
 */
namespace QualaTro.Algor {
  using Microsoft.CSharp.RuntimeBinder;
  using System.Dynamic;
  using System.Linq.Expressions;
  
  
  public abstract partial class AlgorBase {
    
    /// <summary>
    /// The result is dynamic, so operations on it are bound at run time. A wrong member or type
    /// therefore shows up as an exception at the caller rather than as a compile error.
    /// </summary>
    public dynamic kodkreskowy {
      get {
        return this.algorEngine.GetVariable("kodkreskowy");
      }
      set {
        this.algorEngine.SetVariable("kodkreskowy", value);
      }
    }
    
    public dynamic kodowanie {
      get {
        return this.algorEngine.GetVariable("kodowanie");
      }
      set {
        this.algorEngine.SetVariable("kodowanie", value);
      }
    }
    
    public dynamic kodskl {
      get {
        return this.algorEngine.GetVariable("kodskl");
      }
      set {
        this.algorEngine.SetVariable("kodskl", value);
      }
    }
    
    public dynamic kol {
      get {
        return this.algorEngine.GetVariable("kol");
      }
      set {
        this.algorEngine.SetVariable("kol", value);
      }
    }
    
    /// <summary>
    /// The string key must match the property name exactly. If one is renamed without the other,
    /// the property reads and writes a different engine variable.
    /// </summary>
    public dynamic Kol_Count {
      get {
        return this.algorEngine.GetVariable("Kol_Count");
      }
      set {
        this.algorEngine.SetVariable("Kol_Count", value);
      }
    }
    
    public dynamic kolor {
      get {
        return this.algorEngine.GetVariable("kolor");
      }
      set {
        this.algorEngine.SetVariable("kolor", value);
      }
    }
    
    public dynamic kolumny {
      get {
        return this.algorEngine.GetVariable("kolumny");
      }
      set {
        this.algorEngine.SetVariable("kolumny", value);
      }
    }
    
    public dynamic kom {
      get {
        return this.algorEngine.GetVariable("kom");
      }
      set {
        this.algorEngine.SetVariable("kom", value);
      }
    }
    
    public dynamic KOM {
      get {
        return this.algorEngine.GetVariable("KOM");
      }
      set {
        this.algorEngine.SetVariable("KOM", value);
      }
    }
    
    public dynamic komunikat {
      get {
        return this.algorEngine.GetVariable("komunikat");
      }
      set {
        this.algorEngine.SetVariable("komunikat", value);
      }
    }
    
    public dynamic kon {
      get {
        return this.algorEngine.GetVariable("kon");
      }
      set {
        this.algorEngine.SetVariable("kon", value);
      }
    }
    
    /// <summary>
    /// kon, Kon and KON are three distinct C# properties. Each one passes its own exact-cased
    /// string to the engine.
    /// </summary>
    public dynamic Kon {
      get {
        return this.algorEngine.GetVariable("Kon");
      }
      set {
        this.algorEngine.SetVariable("Kon", value);
      }
    }
    
    public dynamic KON {
      get {
        return this.algorEngine.GetVariable("KON");
      }
      set {
        this.algorEngine.SetVariable("KON", value);
      }
    }
    
    public dynamic kon_new {
      get {
        return this.algorEngine.GetVariable("kon_new");
      }
      set {
        this.algorEngine.SetVariable("kon_new", value);
      }
    }
    
    public dynamic kon_old {
      get {
        return this.algorEngine.GetVariable("kon_old");
      }
      set {
        this.algorEngine.SetVariable("kon_old", value);
      }
    }
    
    public dynamic kon_rap {
      get {
        return this.algorEngine.GetVariable("kon_rap");
      }
      set {
        this.algorEngine.SetVariable("kon_rap", value);
      }
    }
    
    public dynamic kon_s {
      get {
        return this.algorEngine.GetVariable("kon_s");
      }
      set {
        this.algorEngine.SetVariable("kon_s", value);
      }
    }
    
    /// <summary>
    /// A write followed by a read makes two separate engine calls. The property caches nothing
    /// between them.
    /// </summary>
    public dynamic kon3 {
      get {
        return this.algorEngine.GetVariable("kon3");
      }
      set {
        this.algorEngine.SetVariable("kon3", value);
      }
    }
  }
}
