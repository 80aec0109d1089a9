/*
 * Exposes a run of named algorithm variables as dynamic properties of AlgorBase. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable, using a string key
 * identical to the property name. The class holds no values itself, so the engine's variable store
 * is the shared state and must exist before any property is read or written.
 */
using System.Collections.Generic;

namespace QualaTro.Algor
{
  #region AlgorBase
  public abstract partial class AlgorBase
  {
    /// <summary>
    /// The getter returns whatever the engine holds under "licznik" with no conversion, so its type
    /// is only settled at run time by the caller's dynamic operations.
    /// </summary>
    public dynamic licznik { get { return algorEngine.GetVariable("licznik"); } set { algorEngine.SetVariable("licznik", value); } }
    public dynamic liczT { get { return algorEngine.GetVariable("liczT"); } set { algorEngine.SetVariable("liczT", value); } }
    public dynamic likwid { get { return algorEngine.GetVariable("likwid"); } set { algorEngine.SetVariable("likwid", value); } }
    public dynamic linia { get { return algorEngine.GetVariable("linia"); } set { algorEngine.SetVariable("linia", value); } }
    public dynamic Linia1 { get { return algorEngine.GetVariable("Linia1"); } set { algorEngine.SetVariable("Linia1", value); } }
    public dynamic Linia2 { get { return algorEngine.GetVariable("Linia2"); } set { algorEngine.SetVariable("Linia2", value); } }
    public dynamic linie { get { return algorEngine.GetVariable("linie"); } set { algorEngine.SetVariable("linie", value); } }
    public dynamic link { get { return algorEngine.GetVariable("link"); } set { algorEngine.SetVariable("link", value); } }
    public dynamic List { get { return algorEngine.GetVariable("List"); } set { algorEngine.SetVariable("List", value); } }
    public dynamic lista { get { return algorEngine.GetVariable("lista"); } set { algorEngine.SetVariable("lista", value); } }
    /// <summary>
    /// List, lista and LISTA pass keys that differ only in letter case, so they act as separate
    /// variables only if the engine compares names case-sensitively.
    /// </summary>
    public dynamic LISTA { get { return algorEngine.GetVariable("LISTA"); } set { algorEngine.SetVariable("LISTA", value); } }
    public dynamic listy { get { return algorEngine.GetVariable("listy"); } set { algorEngine.SetVariable("listy", value); } }
    public dynamic lk { get { return algorEngine.GetVariable("lk"); } set { algorEngine.SetVariable("lk", value); } }
    public dynamic ll { get { return algorEngine.GetVariable("ll"); } set { algorEngine.SetVariable("ll", value); } }
    public dynamic lm { get { return algorEngine.GetVariable("lm"); } set { algorEngine.SetVariable("lm", value); } }
    public dynamic lm2 { get { return algorEngine.GetVariable("lm2"); } set { algorEngine.SetVariable("lm2", value); } }
    public dynamic LNumer { get { return algorEngine.GetVariable("LNumer"); } set { algorEngine.SetVariable("LNumer", value); } }
    /// <summary>
    /// Setting LOCK only stores the value under "LOCK"; no locking happens in this accessor.
    /// </summary>
    public dynamic LOCK { get { return algorEngine.GetVariable("LOCK"); } set { algorEngine.SetVariable("LOCK", value); } }

  }
  #endregion

}
