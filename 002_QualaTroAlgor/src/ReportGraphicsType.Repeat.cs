/*
 * Lists the graphics kinds a row's GraphicsType takes: Brak, Rtf or Emf.
 */
namespace QualaTro.Algor
{
    public enum ReportGraphicsType
	{
		Brak,
		Rtf,
		Emf
	}

    public abstract partial class AlgorBase
    {
    }
}
