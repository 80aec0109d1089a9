/*
 * Exposes a group of engine variables on AlgorBase as dynamic properties, so algorithm code can
 * read and assign them like fields. The properties hold no state of their own: each getter and
 * setter passes a fixed string key to the shared algorEngine, which owns the values.
 */
namespace QualaTro.Algor
{
	public abstract partial class AlgorBase 
	{
		
		/// <summary>
		/// Each access is a fresh call to the engine, so a read returns whatever the engine holds
		/// for that key at that moment, including values set through other code using the same
		/// engine.
		/// </summary>
		public  dynamic SP_szk_sw      {get {return this.algorEngine.GetVariable("SP_szk_sw")     ;} set {this.algorEngine.SetVariable("SP_szk_sw", value)     ;}} 
		public  dynamic sp1       {get {return this.algorEngine.GetVariable("sp1")     ;} set {this.algorEngine.SetVariable("sp1", value)     ;}} 
		public  dynamic sp2       {get {return this.algorEngine.GetVariable("sp2")     ;} set {this.algorEngine.SetVariable("sp2", value)     ;}} 
		public  dynamic spawanie        {get {return this.algorEngine.GetVariable("spawanie")      ;} set {this.algorEngine.SetVariable("spawanie", value)      ;}} 
		public  dynamic spb       {get {return this.algorEngine.GetVariable("spb")     ;} set {this.algorEngine.SetVariable("spb", value)     ;}} 
		public  dynamic spec        {get {return this.algorEngine.GetVariable("spec")      ;} set {this.algorEngine.SetVariable("spec", value)      ;}} 
		/// <summary>
		/// The key string is written separately from the property name. They match in every
		/// property here, and changing one without the other makes the property address a different
		/// engine variable.
		/// </summary>
		public  dynamic sporz_kres    {get {return this.algorEngine.GetVariable("sporz_kres")  ;} set {this.algorEngine.SetVariable("sporz_kres", value)  ;}} 
		public  dynamic sporz_name    {get {return this.algorEngine.GetVariable("sporz_name")  ;} set {this.algorEngine.SetVariable("sporz_name", value)  ;}} 
		public  dynamic sporz_opis    {get {return this.algorEngine.GetVariable("sporz_opis")  ;} set {this.algorEngine.SetVariable("sporz_opis", value)  ;}} 
		public  dynamic sporzadzil    {get {return this.algorEngine.GetVariable("sporzadzil")  ;} set {this.algorEngine.SetVariable("sporzadzil", value)  ;}} 
		public  dynamic sposob        {get {return this.algorEngine.GetVariable("sposob")      ;} set {this.algorEngine.SetVariable("sposob", value)      ;}} 
		public  dynamic Sprawdz        {get {return this.algorEngine.GetVariable("Sprawdz")     ;} set {this.algorEngine.SetVariable("Sprawdz", value)     ;}} 
		/// <summary>
		/// Sprawdz and Sprawdz2 use separate key strings, so they address separate engine
		/// variables.
		/// </summary>
		public  dynamic Sprawdz2        {get {return this.algorEngine.GetVariable("Sprawdz2")    ;} set {this.algorEngine.SetVariable("Sprawdz2", value)    ;}} 
		public  dynamic sprz        {get {return this.algorEngine.GetVariable("sprz")      ;} set {this.algorEngine.SetVariable("sprz", value)      ;}} 
		public  dynamic sprzed        {get {return this.algorEngine.GetVariable("sprzed")      ;} set {this.algorEngine.SetVariable("sprzed", value)      ;}} 
		public  dynamic sr        {get {return this.algorEngine.GetVariable("sr")      ;} set {this.algorEngine.SetVariable("sr", value)      ;}} 
		public  dynamic srt       {get {return this.algorEngine.GetVariable("srt")     ;} set {this.algorEngine.SetVariable("srt", value)     ;}} 
		/// <summary>
		/// Because the type is dynamic, operations on returned values are bound at runtime, so a
		/// type mismatch surfaces as a runtime exception rather than a compile error.
		/// </summary>
		public  dynamic ss        {get {return this.algorEngine.GetVariable("ss")      ;} set {this.algorEngine.SetVariable("ss", value)      ;}} 
	}
}
