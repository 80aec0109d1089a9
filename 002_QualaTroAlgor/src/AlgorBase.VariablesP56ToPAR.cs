/*
 * Exposes named values held by algorEngine as dynamic properties of AlgorBase, so derived code can
 * read and write them like fields. Each getter and setter passes its own name as the string key to
 * GetVariable or SetVariable and keeps no copy in the class, so every read goes back to the engine
 * and every write goes straight to it.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
		/// <summary>
		/// The key string matches the property name exactly; renaming one without the other would
		/// make the property reach a different engine entry.
		/// </summary>
		public dynamic p56
		{
			// The result is dynamic, so member access and conversions on it are bound at run time
			// and type errors appear only when the value is used.
			get { return algorEngine.GetVariable("p56");}
			set { algorEngine.SetVariable("p56", value); }
		}
        
		public dynamic p6
		{
			get { return algorEngine.GetVariable("p6");}
			set { algorEngine.SetVariable("p6", value); }
		}
        
		public dynamic p69C
		{
			get { return algorEngine.GetVariable("p69C");}
			set { algorEngine.SetVariable("p69C", value); }
		}
        
		/// <summary>
		/// Differs from p69C only by case; it is a separate property with its own key string, so
		/// the two are not interchangeable in code.
		/// </summary>
		public dynamic P69C
		{
			get { return algorEngine.GetVariable("P69C");}
			set { algorEngine.SetVariable("P69C", value); }
		}
        
		public dynamic p7
		{
			get { return algorEngine.GetVariable("p7");}
			set { algorEngine.SetVariable("p7", value); }
		}
        
		public dynamic p8
		{
			get { return algorEngine.GetVariable("p8");}
			set { algorEngine.SetVariable("p8", value); }
		}
        
		public dynamic p9
		{
			get { return algorEngine.GetVariable("p9");}
			set { algorEngine.SetVariable("p9", value); }
		}
        
		public dynamic paczka
		{
			get { return algorEngine.GetVariable("paczka");}
			set { algorEngine.SetVariable("paczka", value); }
		}
        
		/// <summary>
		/// Separate from paczka by case, with its own key string.
		/// </summary>
		public dynamic PACZKA
		{
			get { return algorEngine.GetVariable("PACZKA");}
			set { algorEngine.SetVariable("PACZKA", value); }
		}
        
		public dynamic palety
		{
			get { return algorEngine.GetVariable("palety");}
			set { algorEngine.SetVariable("palety", value); }
		}
        
		public dynamic paliwo
		{
			get { return algorEngine.GetVariable("paliwo");}
			set { algorEngine.SetVariable("paliwo", value); }
		}
        
		public dynamic pallete
		{
			get { return algorEngine.GetVariable("pallete");}
			set { algorEngine.SetVariable("pallete", value); }
		}
        
		public dynamic panel
		{
			get { return algorEngine.GetVariable("panel");}
			set { algorEngine.SetVariable("panel", value); }
		}
        
		public dynamic panel_paint
		{
			get { return algorEngine.GetVariable("panel_paint");}
			set { algorEngine.SetVariable("panel_paint", value); }
		}
        
		public dynamic panelName
		{
			get { return algorEngine.GetVariable("panelName");}
			set { algorEngine.SetVariable("panelName", value); }
		}
        
		public dynamic panelNameMulti
		{
			get { return algorEngine.GetVariable("panelNameMulti");}
			set { algorEngine.SetVariable("panelNameMulti", value); }
		}
        
		public dynamic par
		{
			get { return algorEngine.GetVariable("par");}
			set { algorEngine.SetVariable("par", value); }
		}
        
		/// <summary>
		/// Separate from par by case, with its own key string.
		/// </summary>
		public dynamic PAR
		{
			get { return algorEngine.GetVariable("PAR");}
			set { algorEngine.SetVariable("PAR", value); }
		}
	}
}
