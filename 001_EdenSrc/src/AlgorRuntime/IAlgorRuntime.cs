/*
 * Declares the runtime that executes Algor code by number, by name and number, or as raw lines,
 * and runs reports, headers and footers. Callers set it up through Initialise, which returns a
 * bool, or through EnsureInitialisation, which returns nothing. Variables are read and written by
 * name, and Dtv data is held as outer key to inner key to object array. Around these sit the page,
 * printer, header and footer settings and the year combo flags that report code reads and sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.MyGraphics;
using Eden.Src.Gui.Controls;
using Eden.Src.AlgorEngine;
using Eden.Src.Cache.Providers;
using Eden.Src.Gui;
using Syncfusion.Pdf.Graphics;

namespace Eden.Src.AlgorRuntime {
    public interface IAlgorRuntime {
        bool Initialise();
        void EnsureInitialisation();
        void RunAlgor(int number);
        void RunAlgor(string name, int number);
        void RunReport(string name, int number);
        void RunAlgorLines(string[] lines);
        void RunHeader();
        void RunFooter();
        void PanelSetCurrentCell(string mappingName);
        void GridRefresh(string name);
        void GridRefresh(string name, long id);
        bool IsVarNoEmpty(string name);

        void DodajZmienna(string nazwa, object wartosc);

        void MyPathMyFile(string fileName);
        void PageView();
        void PageView(PdfGraphics graphics);
        void HidePage(string textPage, bool hide);
        void MySpooler(object aObject, string aName, int aItem, MyImage myImage);
        void MyReport(object aObject, string aName, int aItem, MyImage myImage);

        void EmfToSpoolStream(string pathEmf, string nameStream);

        /// <summary>
        /// Returns dynamic, so member access on the result binds at run time, and a wrong member
        /// fails only then.
        /// </summary>
        dynamic GetVariableValue(string name);
        dynamic GetArrayVariableValue(string name);
        void Wars(IEnumerable<object> items);
        bool FAlgExec { get; set; }
        MyControlPanel ControlPanel { get; set; }
        bool RefreshPanel { get; set; }
        object Owner { get; }
        MyPrinter MyPrinter { get; set; }
        MyPictureBox PictureBox { get; set; }
        string NameFooter { get; set; }
        string NameReportV { get; set; }
        bool CurrentFooter { get; set; }
        Dictionary<string, ColumnParams> cpSelTextBox { get; set; }
        bool comboRok { get; set; }
        bool comboRok2 { get; set; }
        int comboRok2Delta { get; set; }
        bool comboRokMc { get; set; }
        bool comboRokMc2 { get; set; }
        int comboRokMc2Delta { get; set; }
        bool Result { get; }
        bool IsProgressRunning { get; }
        MyImage MyImage { get; }
        /// <summary>
        /// Settable from outside, unlike Result and IsProgressRunning, which are read-only.
        /// </summary>
        bool RunAbort { get; set; }
        RunnableReportElement HeaderElement { get; set; }
        RunnableReportElement FooterElement { get; set; }
        ICollection<string> DisabledDruFormats { get; }
        bool CtrlFooter { get; set; }
        bool CtrlHeader { get; set; }
        int AItemOn { get; }
        float HeightFooter { get; set; }
        float HeightHeader { get; set; }
        int LineFooter { get; set; }

        bool IsDruAlgorDisabled();

        int Progress { get; set; }
        List<LiniaSelekcji> LinieSelekcji { get; set; }
        /// <summary>
        /// Outer key maps to inner key, which maps to an object array; the GetDtv overloads return
        /// either one group or every group whose outer key satisfies the predicate.
        /// </summary>
        IDictionary<string, IDictionary<string, object[]>> ReadDtv();
        void DtvAdd(IEnumerable<object> items);
        IDictionary<string, object[]> GetDtv(string key);
        IDictionary<string, IDictionary<string, object[]>> GetDtv(Predicate<string> predicate);
        void SetVariableValue(string name, object value);
        /// <summary>
        /// IDbCommand is the provider-neutral ADO.NET command interface.
        /// </summary>
        IDbCommand GetCommand();
        Color[] HarmBZBKolor();
        string AName { get; }
    }
}
