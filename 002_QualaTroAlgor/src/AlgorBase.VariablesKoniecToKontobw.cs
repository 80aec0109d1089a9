/*
 * Exposes named script variables as C# properties on the abstract base class, forwarding each read
 * to algorEngine.GetVariable and each write to algorEngine.SetVariable under a fixed string name.
 * The class stores nothing itself, so every access goes through the engine and sees whatever it
 * currently holds under that name. Values are typed dynamic, so operations on them are bound at
 * run time.
 */
using QualaTro.Algor;

namespace QualaTro.Algor
{
  public abstract partial class AlgorBase
  {
    /// <summary>
    /// The literal passed to the engine matches the property name; renaming the property without
    /// changing the literal keeps it bound to the old variable.
    /// </summary>
    public dynamic koniec
    {
      get { return algorEngine.GetVariable("koniec"); }
      set { algorEngine.SetVariable("koniec", value); }
    }

    public dynamic kont
    {
      get { return algorEngine.GetVariable("kont"); }
      set { algorEngine.SetVariable("kont", value); }
    }

    /// <summary>
    /// Passes "Kont", not "kont", to the engine, so whether this property and kont share one value
    /// depends on how the engine compares names.
    /// </summary>
    public dynamic Kont
    {
      get { return algorEngine.GetVariable("Kont"); }
      set { algorEngine.SetVariable("Kont", value); }
    }

    public dynamic kont_kosz
    {
      get { return algorEngine.GetVariable("kont_kosz"); }
      set { algorEngine.SetVariable("kont_kosz", value); }
    }

    public dynamic kont_old
    {
      get { return algorEngine.GetVariable("kont_old"); }
      set { algorEngine.SetVariable("kont_old", value); }
    }

    public dynamic konta
    {
      get { return algorEngine.GetVariable("konta"); }
      set { algorEngine.SetVariable("konta", value); }
    }

    public dynamic Konta5
    {
      get { return algorEngine.GetVariable("Konta5"); }
      set { algorEngine.SetVariable("Konta5", value); }
    }

    public dynamic konto
    {
      get { return algorEngine.GetVariable("konto"); }
      set { algorEngine.SetVariable("konto", value); }
    }

    public dynamic Konto
    {
      get { return algorEngine.GetVariable("Konto"); }
      set { algorEngine.SetVariable("Konto", value); }
    }

    /// <summary>
    /// Konto, KONTO and konto likewise pass three differently cased names to the engine.
    /// </summary>
    public dynamic KONTO
    {
      get { return algorEngine.GetVariable("KONTO"); }
      set { algorEngine.SetVariable("KONTO", value); }
    }

    public dynamic konto_new
    {
      get { return algorEngine.GetVariable("konto_new"); }
      set { algorEngine.SetVariable("konto_new", value); }
    }

    public dynamic konto_old
    {
      get { return algorEngine.GetVariable("konto_old"); }
      set { algorEngine.SetVariable("konto_old", value); }
    }

    public dynamic konto_str
    {
      get { return algorEngine.GetVariable("konto_str"); }
      set { algorEngine.SetVariable("konto_str", value); }
    }

    public dynamic konto_wartosc
    {
      get { return algorEngine.GetVariable("konto_wartosc"); }
      set { algorEngine.SetVariable("konto_wartosc", value); }
    }

    public dynamic konto2
    {
      get { return algorEngine.GetVariable("konto2"); }
      set { algorEngine.SetVariable("konto2", value); }
    }

    public dynamic kontob
    {
      get { return algorEngine.GetVariable("kontob"); }
      set { algorEngine.SetVariable("kontob", value); }
    }

    public dynamic KontoB
    {
      get { return algorEngine.GetVariable("KontoB"); }
      set { algorEngine.SetVariable("KontoB", value); }
    }

    /// <summary>
    /// A new variable is added by copying this get/set pair with its own name literal.
    /// </summary>
    public dynamic kontobw
    {
      get { return algorEngine.GetVariable("kontobw"); }
      set { algorEngine.SetVariable("kontobw", value); }
    }
  }
}
