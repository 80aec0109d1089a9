/*
 * Exposes a fixed set of engine variables, lp_7 through lp_w, as dynamic properties on AlgorBase,
 * so derived algorithm code can read and write them like fields. Each accessor makes one call on
 * algorEngine with a fixed string key. That field must therefore be assigned before any of these
 * properties is touched, or the access throws a NullReferenceException.
 */
namespace QualaTro.Algor
{
  public abstract partial class AlgorBase
  {
    /// <summary>
    /// Each property is a pass-through to algorEngine under its own name, so the engine, not this
    /// object, holds the value; a value set here is the one any other reader of "lp_7" in the
    /// engine sees.
    /// </summary>
    public dynamic lp_7 { get { return algorEngine.GetVariable("lp_7"); } set { algorEngine.SetVariable("lp_7", value); } }
    /// <summary>
    /// A compound assignment such as lp_8 += 1 becomes one GetVariable call followed by one
    /// SetVariable call, so the engine sees two separate operations rather than a single update.
    /// </summary>
    public dynamic lp_8 { get { return algorEngine.GetVariable("lp_8"); } set { algorEngine.SetVariable("lp_8", value); } }
    public dynamic lp_9 { get { return algorEngine.GetVariable("lp_9"); } set { algorEngine.SetVariable("lp_9", value); } }
    /// <summary>
    /// lp_a and lp_an are unrelated keys and no prefix matching is involved, so writing lp_a leaves
    /// lp_an unchanged.
    /// </summary>
    public dynamic lp_a { get { return algorEngine.GetVariable("lp_a"); } set { algorEngine.SetVariable("lp_a", value); } }
    public dynamic lp_an { get { return algorEngine.GetVariable("lp_an"); } set { algorEngine.SetVariable("lp_an", value); } }
    public dynamic lp_b { get { return algorEngine.GetVariable("lp_b"); } set { algorEngine.SetVariable("lp_b", value); } }
    public dynamic lp_blad { get { return algorEngine.GetVariable("lp_blad"); } set { algorEngine.SetVariable("lp_blad", value); } }
    public dynamic lp_dekr { get { return algorEngine.GetVariable("lp_dekr"); } set { algorEngine.SetVariable("lp_dekr", value); } }
    public dynamic lp_k { get { return algorEngine.GetVariable("lp_k"); } set { algorEngine.SetVariable("lp_k", value); } }
    public dynamic lp_kontr { get { return algorEngine.GetVariable("lp_kontr"); } set { algorEngine.SetVariable("lp_kontr", value); } }
    /// <summary>
    /// The getter returns dynamic, so member access or arithmetic on the result is bound at run
    /// time, and a value of the wrong type fails where it is used, not here.
    /// </summary>
    public dynamic lp_m { get { return algorEngine.GetVariable("lp_m"); } set { algorEngine.SetVariable("lp_m", value); } }
    public dynamic lp_mc { get { return algorEngine.GetVariable("lp_mc"); } set { algorEngine.SetVariable("lp_mc", value); } }
    public dynamic lp_new { get { return algorEngine.GetVariable("lp_new"); } set { algorEngine.SetVariable("lp_new", value); } }
    public dynamic lp_p { get { return algorEngine.GetVariable("lp_p"); } set { algorEngine.SetVariable("lp_p", value); } }
    public dynamic lp_poz { get { return algorEngine.GetVariable("lp_poz"); } set { algorEngine.SetVariable("lp_poz", value); } }
    public dynamic lp_prac { get { return algorEngine.GetVariable("lp_prac"); } set { algorEngine.SetVariable("lp_prac", value); } }
    public dynamic lp_ujemne { get { return algorEngine.GetVariable("lp_ujemne"); } set { algorEngine.SetVariable("lp_ujemne", value); } }
    public dynamic lp_w { get { return algorEngine.GetVariable("lp_w"); } set { algorEngine.SetVariable("lp_w", value); } }
  }
}
