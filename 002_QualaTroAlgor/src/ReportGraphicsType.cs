/*
 * Report graphic kinds, RTF or image; numbered from 1, so default 0 names neither.
 */
namespace QualaTro.Algor
{
  public enum ReportGraphicsType 
  {
    RtfType=1,
    ImageType=2
  }
}
