/*
 * Exposes named variables held by algorEngine as dynamic properties of AlgorBase, so algorithm
 * code can read and write them like ordinary members. Each getter calls algorEngine.GetVariable
 * and each setter calls algorEngine.SetVariable with a string key spelled exactly as the property
 * name. The properties keep no state of their own, so every read goes back to the engine rather
 * than to a cached copy.
 */
using QualaTro.Algor;
using System.Xml.Serialization;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
/// <summary>
/// Because the type is dynamic, member access and conversions on the returned value are bound at
/// run time, so a mismatch with what the engine stored shows up as a run-time error rather than a
/// compile error.
/// </summary>
public dynamic procent_d
        {
            get {
                // The key must match the property name character for character; renaming the
                // property without changing this string would leave it reading the old variable.
                return algorEngine.GetVariable("procent_d");
            }
            set { 
                // value is passed on unchanged, so any conversion or checking is up to
                // SetVariable.
                algorEngine.SetVariable("procent_d", value);
            }
        }
public dynamic PROCES
        {
            get {
                return algorEngine.GetVariable("PROCES");
            }
            set { 
                algorEngine.SetVariable("PROCES", value);
            }
        }
public dynamic proj
        {
            get {
                return algorEngine.GetVariable("proj");
            }
            set { 
                algorEngine.SetVariable("proj", value);
            }
        }
public dynamic projekt
        {
            get {
                return algorEngine.GetVariable("projekt");
            }
            set { 
                algorEngine.SetVariable("projekt", value);
            }
        }
/// <summary>
/// Projekt and projekt pass keys that differ only in letter case; whether they reach one variable
/// or two depends on how the engine compares keys.
/// </summary>
public dynamic Projekt
        {
            get {
                return algorEngine.GetVariable("Projekt");
            }
            set { 
                algorEngine.SetVariable("Projekt", value);
            }
        }
public dynamic projektw
        {
            get {
                return algorEngine.GetVariable("projektw");
            }
            set { 
                algorEngine.SetVariable("projektw", value);
            }
        }
public dynamic prrm
        {
            get {
                return algorEngine.GetVariable("prrm");
            }
            set { 
                algorEngine.SetVariable("prrm", value);
            }
        }
public dynamic prrmm
        {
            get {
                return algorEngine.GetVariable("prrmm");
            }
            set { 
                algorEngine.SetVariable("prrmm", value);
            }
        }
/// <summary>
/// The underscored prrmm_0 to prrmm_4 and the plain prrmm1 to prrmm4 pass different keys, so
/// prrmm_1 and prrmm1 are not aliases of each other here.
/// </summary>
public dynamic prrmm_0
        {
            get {
                return algorEngine.GetVariable("prrmm_0");
            }
            set { 
                algorEngine.SetVariable("prrmm_0", value);
            }
        }
public dynamic prrmm_1
        {
            get {
                return algorEngine.GetVariable("prrmm_1");
            }
            set { 
                algorEngine.SetVariable("prrmm_1", value);
            }
        }
public dynamic prrmm_2
        {
            get {
                return algorEngine.GetVariable("prrmm_2");
            }
            set { 
                algorEngine.SetVariable("prrmm_2", value);
            }
        }
public dynamic prrmm_3
        {
            get {
                return algorEngine.GetVariable("prrmm_3");
            }
            set { 
                algorEngine.SetVariable("prrmm_3", value);
            }
        }
public dynamic prrmm_4
        {
            get {
                return algorEngine.GetVariable("prrmm_4");
            }
            set { 
                algorEngine.SetVariable("prrmm_4", value);
            }
        }
public dynamic prrmm_d
        {
            get {
                return algorEngine.GetVariable("prrmm_d");
            }
            set { 
                algorEngine.SetVariable("prrmm_d", value);
            }
        }
public dynamic prrmm1
        {
            get {
                return algorEngine.GetVariable("prrmm1");
            }
            set { 
                algorEngine.SetVariable("prrmm1", value);
            }
        }
public dynamic prrmm2
        {
            get {
                return algorEngine.GetVariable("prrmm2");
            }
            set { 
                algorEngine.SetVariable("prrmm2", value);
            }
        }
public dynamic prrmm3
        {
            get {
                return algorEngine.GetVariable("prrmm3");
            }
            set { 
                algorEngine.SetVariable("prrmm3", value);
            }
        }
/// <summary>
/// Adding another variable means adding a block like this one with its name repeated in both
/// accessors.
/// </summary>
public dynamic prrmm4
        {
            get {
                return algorEngine.GetVariable("prrmm4");
            }
            set { 
                algorEngine.SetVariable("prrmm4", value);
            }
        }


    }
}
