// Stand-in for Syncfusion (tools, schedule, pdf, xlsio, docio shells), written from Eden's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Collections { internal class _ns { } }
namespace Syncfusion.Data.Extensions { internal class _ns { } }
namespace Syncfusion.Diagram.Windows { internal class _ns { } }
namespace Syncfusion.Grouping { internal class _ns { } }
namespace Syncfusion.Windows.Forms.Grid.Grouping { internal class _ns { } }
namespace Syncfusion.Windows.Forms.Drawing { internal class _ns { } }
namespace Syncfusion.Windows.Forms.Tools.Enums { internal class _ns { } }
namespace Syncfusion.Windows.Forms.Edit.Enums { internal class _ns { } }
namespace Syncfusion.XlsIO.Interfaces { internal class _ns { } }
namespace Syncfusion.GridHelperClasses.Windows { internal class _ns { } }
namespace Syncfusion.Pdf.Interactive { internal class _ns { } }
namespace Syncfusion.Pdf.Grid { internal class _ns { } }
namespace Syncfusion.DocIO { internal class _ns { } }

namespace Syncfusion.Drawing
{
    /// <summary>A solid or two-colour gradient fill.</summary>
    public class BrushInfo
    {
        public static BrushInfo Empty { get; } = new BrushInfo();
        public BrushInfo() { IsEmpty = true; GradientColors = new Color[0]; }
        public BrushInfo(Color color) { BackColor = color; GradientColors = new[] { color, color }; }
        public BrushInfo(GradientStyle style, Color from, Color to) { Style = style; BackColor = from; GradientColors = new[] { from, to }; }
        public bool IsEmpty { get; }
        public GradientStyle Style { get; }
        public Color BackColor { get; }
        public Color[] GradientColors { get; }

        /// <summary>Fills a rectangle with this brush.</summary>
        public void Fill(Graphics g, Rectangle r)
        {
            if (IsEmpty || r.Width <= 0 || r.Height <= 0) return;
            using (Brush b = Style == GradientStyle.None ? (Brush)new SolidBrush(BackColor) : new System.Drawing.Drawing2D.LinearGradientBrush(r, GradientColors[0], GradientColors[1], Style == GradientStyle.Vertical ? 90f : 0f)) g.FillRectangle(b, r);
        }
    }
    public class IconPaint { }
}

namespace Syncfusion.Windows.Forms
{
    public class PopupControlContainer : UserControl { }
}

namespace Syncfusion.Windows.Forms.Edit
{
    public class EditControl : UserControl { }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public class GradientPanel : Panel { }
    public class TabControlAdv : TabControl { }
    public class TabPageAdv : TabPage { }
    public class CurrencyTextBox : TextBox { }
    public class DockingManager : Component { }
    public class DockingClientPanel : Panel { }
    public class DockHost : Control { }
    public class DockHostController { }
    public class MainFormController { }
    public class CaptionPainter { }
    public interface ITabControl { }
    public class TabPanelRenderer { }
    public class SingleLineTabPanelRenderer : TabPanelRenderer { }
    public class AHTabControl : TabControl { }
    public class DrawTabEventArgs : EventArgs { }
    public class SelectedIndexChangingEventArgs : CancelEventArgs { }
    public class DockStateChangeEventArgs : EventArgs { }
    public class AutoHideAnimationEventArgs : EventArgs { }
    public delegate void AutoHideAnimationEventHandler(object sender, AutoHideAnimationEventArgs e);
}

namespace Syncfusion.Schedule
{
    public class ArrayListDataProvider { }
    public class ArrayListAppointment { }
    public class ArrayListAppointmentList : ArrayList { }
}

namespace Syncfusion.Windows.Forms.Schedule
{
    public class ScheduleControl : Control { }
    public class ScheduleAppointmentClickEventArgs : EventArgs { }
    public delegate void ScheduleAppointmentClickEventHandler(object sender, ScheduleAppointmentClickEventArgs e);
    public class ShowingAppointFormEventArgs : CancelEventArgs { }
}

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public class PdfViewerControl : UserControl { }
}

namespace Syncfusion.GridHelperClasses
{
    public class GridPDFConverter { }
    public class PDFHeaderFooterEventArgs : EventArgs { }
    public class PDFExportingEventArgs : EventArgs { }
    public class PDFExportedEventArgs : EventArgs { }
}

namespace Syncfusion.Pdf
{
    public class PdfDocument { }
    public class PdfPage { }
    public class PdfSection { }
}

namespace Syncfusion.Pdf.Graphics
{
    public class PdfGraphics { }
    public class PdfFont { }
    public class PdfStandardFont : PdfFont { }
    public class PdfTrueTypeFont : PdfFont { }
    public class PdfBrush { }
    public class PdfSolidBrush : PdfBrush { }
    public class PdfLinearGradientBrush : PdfBrush { }
    public class PdfPen { }
    public class PdfStringFormat { }
    public class PdfUnitConvertor { }
    public class PdfMetafile { }
    public class PdfTextElement { }
    public class PdfLayoutFormat { }
    public class PdfLayoutResult { }
}

namespace Syncfusion.Pdf.Tables
{
    public class PdfLightTable { }
    public class PdfCellStyle { }
    public class PdfColumnCollection { }
    public class BeginCellLayoutEventArgs : EventArgs { }
    public class EndCellLayoutEventArgs : EventArgs { }
    public class BeginRowLayoutEventArgs : EventArgs { }
    public delegate void BeginCellLayoutEventHandler(object sender, BeginCellLayoutEventArgs args);
    public delegate void EndCellLayoutEventHandler(object sender, EndCellLayoutEventArgs args);
    public delegate void BeginRowLayoutEventHandler(object sender, BeginRowLayoutEventArgs args);
}

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument { }
}

namespace Syncfusion.Pdf.Security
{
    public class PdfSignature { }
    public class PdfCertificate { }
}

namespace Syncfusion.XlsIO
{
    public class ExcelEngine : IDisposable { public void Dispose() { } }
    public interface IApplication { }
    public interface IWorkbook { }
    public interface IWorksheet { }
    public interface IRange { }
    public interface IStyle { }
}

namespace Syncfusion.DocIO.DLS
{
    public class WordDocument { }
    public interface IWSection { }
    public class WSection : IWSection { }
    public class WTextBody { }
    public interface IWParagraph { }
    public class WParagraph : IWParagraph { }
    public interface IWTable { }
    public class WTable : IWTable { }
    public class WTableRow { }
    public class WTableCell : WTextBody { }
    public interface IWTextRange { }
    public class WTextRange : IWTextRange { }
    public class TextBodyPart { }
    public class TextBodyItem { }
    public class TextSelection { }
    public class MergeFieldEventArgs : EventArgs { }
    public class MergeImageFieldEventArgs : EventArgs { }
    public delegate void MergeFieldEventHandler(object sender, MergeFieldEventArgs args);
    public delegate void MergeImageFieldEventHandler(object sender, MergeImageFieldEventArgs args);
    public class MailMergeDataTable { }
    public enum ImportOptions { UseDestinationStyles, KeepSourceFormatting }
}

namespace Syncfusion.Windows.Forms
{
    public class VListBox : ListBox { }
    public class ButtonAdv : Button { }
}
