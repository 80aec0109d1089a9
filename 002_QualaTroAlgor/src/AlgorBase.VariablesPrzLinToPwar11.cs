/*
 * Exposes named variables held by algorEngine as dynamic properties of AlgorBase. Each getter
 * reads the variable and each setter writes it, passing the property's own name as a string key,
 * so any state lives in the engine rather than in this class.
 */
using System.Dynamic;
using Newtonsoft.Json;

namespace QualaTro.Algor {
  public abstract partial class AlgorBase {

    /// <summary>
    /// Nothing is cached here, so two reads may differ if the engine's value changes in between.
    /// The result is dynamic, so members used on it are bound at run time, and a type mismatch
    /// shows up only when that code runs.
    /// </summary>
    public dynamic prz_lin { get { return algorEngine.GetVariable("prz_lin"); } set { algorEngine.SetVariable("prz_lin", value); } }
    /// <summary>
    /// The key string is written separately from the property name, so renaming the property leaves
    /// the key unchanged, while editing the string changes which variable is read.
    /// </summary>
    public dynamic Prz2 { get { return algorEngine.GetVariable("Prz2"); } set { algorEngine.SetVariable("Prz2", value); } }
    public dynamic przedrostek { get { return algorEngine.GetVariable("przedrostek"); } set { algorEngine.SetVariable("przedrostek", value); } }
    public dynamic przekr_fin { get { return algorEngine.GetVariable("przekr_fin"); } set { algorEngine.SetVariable("przekr_fin", value); } }
    public dynamic przekr_ter { get { return algorEngine.GetVariable("przekr_ter"); } set { algorEngine.SetVariable("przekr_ter", value); } }
    public dynamic przelewdodatkowy { get { return algorEngine.GetVariable("przelewdodatkowy"); } set { algorEngine.SetVariable("przelewdodatkowy", value); } }
    public dynamic przelicz { get { return algorEngine.GetVariable("przelicz"); } set { algorEngine.SetVariable("przelicz", value); } }
    public dynamic przepisana { get { return algorEngine.GetVariable("przepisana"); } set { algorEngine.SetVariable("przepisana", value); } }
    public dynamic przepisz { get { return algorEngine.GetVariable("przepisz"); } set { algorEngine.SetVariable("przepisz", value); } }
    public dynamic przroz { get { return algorEngine.GetVariable("przroz"); } set { algorEngine.SetVariable("przroz", value); } }
    public dynamic przyczyna { get { return algorEngine.GetVariable("przyczyna"); } set { algorEngine.SetVariable("przyczyna", value); } }
    public dynamic przyrost { get { return algorEngine.GetVariable("przyrost"); } set { algorEngine.SetVariable("przyrost", value); } }
    /// <summary>
    /// The key's case is copied exactly as written here ("PRZYWAL" in capitals, "Prz2" mixed), so
    /// changing the case in the string changes the key that is passed.
    /// </summary>
    public dynamic PRZYWAL { get { return algorEngine.GetVariable("PRZYWAL"); } set { algorEngine.SetVariable("PRZYWAL", value); } }
    public dynamic punkt { get { return algorEngine.GetVariable("punkt"); } set { algorEngine.SetVariable("punkt", value); } }
    public dynamic punkt_u { get { return algorEngine.GetVariable("punkt_u"); } set { algorEngine.SetVariable("punkt_u", value); } }
    public dynamic punkt1 { get { return algorEngine.GetVariable("punkt1"); } set { algorEngine.SetVariable("punkt1", value); } }
    public dynamic pw { get { return algorEngine.GetVariable("pw"); } set { algorEngine.SetVariable("pw", value); } }
    /// <summary>
    /// This last accessor uses the same get and set pattern, with "pwar11" as its key.
    /// </summary>
    public dynamic pwar11 { get { return algorEngine.GetVariable("pwar11"); } set { algorEngine.SetVariable("pwar11", value); } }

  }
}
