/*
 * Exposes a set of engine variables as dynamic properties on AlgorBase. Each getter reads, and
 * each setter writes, the variable whose name string matches the property name. No value is kept
 * in the class itself, so every access goes through algorEngine at the moment of the call.
 */
namespace QualaTro.Algor {
  public abstract partial class AlgorBase {
    /// <summary>
    /// The key string must stay identical to the property name. Renaming only the property leaves
    /// it reading and writing the old variable.
    /// </summary>
    public dynamic kopia { get { return algorEngine.GetVariable("kopia"); } set { algorEngine.SetVariable("kopia", value); } }
    /// <summary>
    /// KOPIA passes a differently cased key from kopia. The two reach the same variable only if the
    /// engine ignores case.
    /// </summary>
    public dynamic KOPIA { get { return algorEngine.GetVariable("KOPIA"); } set { algorEngine.SetVariable("KOPIA", value); } }
    public dynamic kordek { get { return algorEngine.GetVariable("kordek"); } set { algorEngine.SetVariable("kordek", value); } }
    public dynamic korekt { get { return algorEngine.GetVariable("korekt"); } set { algorEngine.SetVariable("korekt", value); } }
    public dynamic korekta { get { return algorEngine.GetVariable("korekta"); } set { algorEngine.SetVariable("korekta", value); } }
    public dynamic kortresc { get { return algorEngine.GetVariable("kortresc"); } set { algorEngine.SetVariable("kortresc", value); } }
    public dynamic koszt { get { return algorEngine.GetVariable("koszt"); } set { algorEngine.SetVariable("koszt", value); } }
    public dynamic kosztorys { get { return algorEngine.GetVariable("kosztorys"); } set { algorEngine.SetVariable("kosztorys", value); } }
    public dynamic koszty { get { return algorEngine.GetVariable("koszty"); } set { algorEngine.SetVariable("koszty", value); } }
    /// <summary>
    /// The dynamic type means callers get whatever the engine holds, and member misuse fails only
    /// at run time.
    /// </summary>
    public dynamic koszty_xml { get { return algorEngine.GetVariable("koszty_xml"); } set { algorEngine.SetVariable("koszty_xml", value); } }
    public dynamic kp { get { return algorEngine.GetVariable("kp"); } set { algorEngine.SetVariable("kp", value); } }
    /// <summary>
    /// Same case distinction as KOPIA: KP and kp use different key strings.
    /// </summary>
    public dynamic KP { get { return algorEngine.GetVariable("KP"); } set { algorEngine.SetVariable("KP", value); } }
    public dynamic kpi { get { return algorEngine.GetVariable("kpi"); } set { algorEngine.SetVariable("kpi", value); } }
    public dynamic KPR { get { return algorEngine.GetVariable("KPR"); } set { algorEngine.SetVariable("KPR", value); } }
    public dynamic kpz { get { return algorEngine.GetVariable("kpz"); } set { algorEngine.SetVariable("kpz", value); } }
    public dynamic kraj { get { return algorEngine.GetVariable("kraj"); } set { algorEngine.SetVariable("kraj", value); } }
    public dynamic kre { get { return algorEngine.GetVariable("kre"); } set { algorEngine.SetVariable("kre", value); } }
    public dynamic kreska { get { return algorEngine.GetVariable("kreska"); } set { algorEngine.SetVariable("kreska", value); } }
  }
}
