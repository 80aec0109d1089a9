/*
 * Exposes variables held by algorEngine as dynamic properties of AlgorBase, so code in the class
 * and its subclasses can read and assign them like fields. Each getter calls
 * algorEngine.GetVariable and each setter calls algorEngine.SetVariable, passing the property's
 * own name as the key. Nothing is stored or cached here, so every access goes through the engine
 * and sees its current value.
 */
namespace QualaTro.Algor
{
  public abstract partial class AlgorBase 
  {
    /// <summary>
    /// Because the type is dynamic, the value from the engine is not type-checked at compile time;
    /// members used on it are bound at run time, and any value can be assigned.
    /// </summary>
    public dynamic sel_typw { get { return algorEngine.GetVariable("sel_typw"); } set { algorEngine.SetVariable("sel_typw", value); } }
    public dynamic sel_umowy { get { return algorEngine.GetVariable("sel_umowy"); } set { algorEngine.SetVariable("sel_umowy", value); } }
    public dynamic sel_urz { get { return algorEngine.GetVariable("sel_urz"); } set { algorEngine.SetVariable("sel_urz", value); } }
    public dynamic sel_w { get { return algorEngine.GetVariable("sel_w"); } set { algorEngine.SetVariable("sel_w", value); } }
    public dynamic sel_wag { get { return algorEngine.GetVariable("sel_wag"); } set { algorEngine.SetVariable("sel_wag", value); } }
    public dynamic sel_wal { get { return algorEngine.GetVariable("sel_wal"); } set { algorEngine.SetVariable("sel_wal", value); } }
    public dynamic sel_wersja { get { return algorEngine.GetVariable("sel_wersja"); } set { algorEngine.SetVariable("sel_wersja", value); } }
    public dynamic sel_wojew { get { return algorEngine.GetVariable("sel_wojew"); } set { algorEngine.SetVariable("sel_wojew", value); } }
    public dynamic sel_z { get { return algorEngine.GetVariable("sel_z"); } set { algorEngine.SetVariable("sel_z", value); } }
    public dynamic sel_zas { get { return algorEngine.GetVariable("sel_zas"); } set { algorEngine.SetVariable("sel_zas", value); } }
    public dynamic sel_zlec { get { return algorEngine.GetVariable("sel_zlec"); } set { algorEngine.SetVariable("sel_zlec", value); } }
    /// <summary>
    /// Each key string must stay identical to its property name; renaming one without the other
    /// makes the property reach a different engine variable.
    /// </summary>
    public dynamic sel1 { get { return algorEngine.GetVariable("sel1"); } set { algorEngine.SetVariable("sel1", value); } }
    public dynamic sel2 { get { return algorEngine.GetVariable("sel2"); } set { algorEngine.SetVariable("sel2", value); } }
    public dynamic select { get { return algorEngine.GetVariable("select"); } set { algorEngine.SetVariable("select", value); } }
    public dynamic selekcja { get { return algorEngine.GetVariable("selekcja"); } set { algorEngine.SetVariable("selekcja", value); } }
    public dynamic self { get { return algorEngine.GetVariable("self"); } set { algorEngine.SetVariable("self", value); } }
    /// <summary>
    /// Keys keep the mixed case exactly as written, here "selFirma".
    /// </summary>
    public dynamic selFirma { get { return algorEngine.GetVariable("selFirma"); } set { algorEngine.SetVariable("selFirma", value); } }
    public dynamic selkum { get { return algorEngine.GetVariable("selkum"); } set { algorEngine.SetVariable("selkum", value); } }
  }
}
