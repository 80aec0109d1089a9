/*
 * Hosts algorithm runs by building an AlgorEngine and an AlgorRunner around itself and keeping the
 * state they share, such as disabled print formats and algorithms, progress, header and footer
 * flags. The run entry points reset that state through InitInternal and then hand a name or number
 * to the runner. MyReport and MySpooler first bind a MyImage, take an instance from the runner and
 * prepare it as a report. Most other members forward to the engine, ControlPanelHelper or
 * MyImageHelper, or are plain state read by other code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.MyGraphics;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using Syncfusion.Pdf.Graphics;

namespace Eden.Src.AlgorRuntime
{
	public class AlgorRuntime : IAlgorRuntime
	{
		private readonly object owner;
		private readonly AlgorRunner algorRunner;
		private readonly IAlgorEngine engine;
		private MyImage myImage;

		public MyControlPanel ControlPanel { get; set; } //panel na ktorym dodamy kontrolki
		private readonly ICollection<string> disabledDruFormats = new HashSet<string>();
		private readonly HashSet<int> disabledDruAlgors = new HashSet<int>();
		/// <summary>
		/// Shared by every instance and returned by GetDtv for a missing key, so callers get an
		/// empty map instead of null.
		/// </summary>
		private static readonly IDictionary<string, object[]> emptyDtv = new Dictionary<string, object[]>();
		private readonly IDictionary<string, IDictionary<string, object[]>> dtv = new Dictionary<string, IDictionary<string, object[]>>();
		/// <summary>
		/// -1 means no numbered run has been stored; InitInternal resets state only while this is
		/// -1, and the AItemOn getter never reads it.
		/// </summary>
		private int aItemOn = -1;
	
		/// <summary>
		/// The engine is built first because AlgorRunner takes it; both receive this runtime.
		/// </summary>
		public AlgorRuntime(object owner, MyControlPanel controlPanel = null)
		{
			AName = String.Empty;
			this.owner = owner;
			engine = new AlgorEngine.AlgorEngine(this);
			algorRunner = new AlgorRunner(engine, this);
			NameFooter = String.Empty;
			LinieSelekcji = new List<LiniaSelekcji>();
			ControlPanel = controlPanel;
		
		}

		public bool Initialise()
		{
			AlgorDefinitionHolder.Initialise();
			return true;
		}
	
		/// <summary>
		/// After AlgorDefinitionHolder.Join, zero loaded definitions shows a message, closes the
		/// main form and exits the application.
		/// </summary>
		public void EnsureInitialisation()
		{
			AlgorDefinitionHolder.Join();
			if (0 == AlgorDefinitionHolder.Count)
			{
				Messages.ShowMessage("Algorytmy nie zostały załadowane, system zostanie zamknięty.");
				Program.MainForm.Close();
				Application.Exit();
			}
		}

		public void RunAlgor(int number)
		{
			InitInternal();
			algorRunner.Run(number);
		}

		public void RunAlgor(string name, int number)
		{
			// InitInternal runs before aItemOn is stored, so the first numbered call still resets
			// the run state and later ones skip it.
			InitInternal();
			aItemOn = number;
			algorRunner.Run(name, number);
		}
		public void RunReport(string name, int number)
		{
			InitInternal();
			aItemOn = number;
			// Assigned after InitInternal, which may clear NameReportV.
			NameReportV = name;
			algorRunner.RunReport(name, number);
		}
	
		/// <summary>
		/// The caller must set AName and myImage first. The instance receives this runtime's engine
		/// and must be a ReportBase, or the cast throws. Its adapted format is built, cached in
		/// FormatReports under AName, and given fresh rows and columns only when GetReportR finds
		/// none.
		/// </summary>
		private void InitReport(AlgorBase instance)
		{
			NameReportV = AName;
			instance.InjectAlgorEngine(engine);
			ReportBase report = (ReportBase)instance;
			report.Initialise();
			if (!myImage.GetReportR(AName))
			{
				myImage.formatReportR = report.Adapt(AName);
				myImage.FormatReports[AName] = myImage.formatReportR;
				myImage.ColumnsLeftX = new Dictionary<string, float>();
				myImage.CreateRowColumnR(AName);
			}
			myImage.GetReportV(NameReportV);
		}

		/// <summary>
		/// Skips InitInternal, so flags and disabled sets from the current run carry over; the
		/// prepared instance itself is what the runner executes.
		/// </summary>
		public void MyReport(Object o, string name, int number, MyImage image)
		{
			AName = name;
			myImage = image;
			AlgorBase instance = algorRunner.GetInstance(name);
			InitReport(instance);
			algorRunner.Run(algorRunner.GetDefinition(name), instance, number);
		}
		/// <summary>
		/// Nothing is reset once aItemOn holds a number; NameReportV survives when CurrentFooter is
		/// set.
		/// </summary>
		private void InitInternal()
		{
			if (-1 == aItemOn)
			{
				disabledDruFormats.Clear();
				disabledDruAlgors.Clear();
				CtrlHeader = false;
				CtrlFooter = false;
				Progress = 0;
				FAlgExec = true;
				if (!CurrentFooter)
				{
					NameReportV = string.Empty;
				}
			}
		}

		public void DodajZmienna(string nazwa, Object wartosc)
		{
			engine.SetVariable(nazwa, wartosc);
		}

		public object Owner
		{ 
			get { return owner; }
		}

		public bool MyAlgDrukInit { get; set; }

		public bool RunAbort { get; set; }

		/// <summary>
		/// Needs at least 20 items: the first 20 go positionally to engine.WARS, extra items are
		/// ignored, and fewer throw ArgumentOutOfRangeException.
		/// </summary>
		public void Wars(IEnumerable<object> items)
		{
			List<dynamic> list = items.ToList<dynamic>();
			engine.WARS(list[0], list[1], list[2], list[3], list[4], list[5], list[6], list[7], list[8], list[9], list[10], list[11], list[12], list[13], list[14], list[15], list[16], list[17], list[18], list[19]);
		}

		public string NameReportV { get; set; }

		public MyPrinter MyPrinter { get; set; }

		public void MyPathMyFile(string fileName)
		{
			engine.MyPathMyFile(fileName);
		}

		/// <summary>
		/// The first two items become separate arguments and the rest one array, e.g. {"a", "b", 1,
		/// 2} calls DTVAdd("a", "b", [1, 2]); fewer than two items throw.
		/// </summary>
		public void DtvAdd(IEnumerable<object> items)
		{
			dynamic[] args = items.ToArray<dynamic>();
			engine.DTVAdd(args[0], args[1], args.Skip(2).ToArray());
		}

		public void PageView(PdfGraphics graphics)
		{
			MyImageHelper.PageView(this, graphics);
		}

		public bool IsVarNoEmpty(string name)
		{
			return engine.IsVarNoEmpty(name);
		}

		public IDictionary<string, object[]> GetDtv(string key)
		{
			IDictionary<string, object[]> value;
			if (dtv.TryGetValue(key, out value))
			{
				return value;
			}
			return emptyDtv;
		}

		public IDictionary<string, IDictionary<string, object[]>> GetDtv(Predicate<string> predicate)
		{
			// Builds a new outer dictionary, but the inner maps are the same objects held in dtv.
			return dtv.Where(x => predicate(x.Key)).ToDictionary(x => x.Key, x => x.Value);
		}

		public bool FAlgExec { get; set; }

		public void PageView()
		{
			MyImageHelper.PageView(this);
		}

		public Color[] HarmBZBKolor()
		{
			return ControlPanelHelper.HarmBZBKolor(ControlPanel);
		}

		public bool RefreshPanel { get; set; }

		public string AName { get; set; }

		public void PanelSetCurrentCell(string mappingName)
		{
			engine.PanelSetCurrentCell(mappingName);
		}

		public MyPictureBox PictureBox { get; set; }

		public string NameFooter { get; set; }

		public bool CurrentFooter { get; set; }

		/// <summary>
		/// Prepares the report as MyReport does but does not run it, then clears NameReportV.
		/// </summary>
		public void MySpooler(Object aObject, string aName, int aItem, MyImage myImage)
		{
			FAlgExec = true;
			AName = aName;
			this.myImage = myImage;
			AlgorBase instance = algorRunner.GetInstance(aName);
			InitReport(instance);
			NameReportV = "";
		}

		public List<LiniaSelekcji> LinieSelekcji { get; set; }

		public void GridRefresh(string name)
		{
			ControlPanelHelper.GridRefresh(owner, name);
		}

		public void GridRefresh(string name, long id)
		{
			ControlPanelHelper.GridRefresh(owner, name, id);
		}

		public float HeightHeader { get; set; }

		public float HeightFooter { get; set; }

		public int LineFooter { get; set; }

		public int itemFooter { get; set; }

		public void HidePage(string textPage, bool hide)
		{
			ControlPanelHelper.HidePage(ControlPanel, textPage, hide);
		}

		public void EmfToSpoolStream(string pathEmf, string nameStream)
		{
			engine.EmfToSpoolStream(pathEmf, nameStream);
		}

		public dynamic GetVariableValue(string name)
		{
			return engine.GetVariable(name);
		}

		public void SetVariableValue(string name, dynamic value)
		{
			engine.SetVariable(name, value);
		}

		public IDbCommand GetCommand()
		{
			return SqlClient.DbCommand;
		}

		public dynamic GetArrayVariableValue(string name)
		{
			return engine.GetVariable(name);
		}

		public Dictionary<string, ColumnParams> cpSelTextBox { get; set; }

		public bool comboRok { get; set; }

		public bool comboRok2 { get; set; }

		public int comboRok2Delta { get; set; }

		public bool comboRokMc { get; set; }

		public bool comboRokMc2 { get; set; }

		public int comboRokMc2Delta { get; set; }

		public void RunAlgorLines(String[] lines)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// A null "result" counts as true; any other value is converted to bool at run time, so a
		/// non-boolean value throws RuntimeBinderException.
		/// </summary>
		public bool Result => (dynamic)engine.GetVariable("result") ?? true;

		public bool IsProgressRunning => ProgressBarHelper.IsProgressRunning(ControlPanel, owner);

		/// <summary>
		/// Only asks ControlPanel to create its picture box; PictureBox is not assigned here, and a
		/// null ControlPanel throws.
		/// </summary>
		public void EnsurePictureBox()
		{
			if (null == PictureBox)
			{
				ControlPanel.EnsurePanel2PictureBox();
			}
		}

		public MyImage MyImage => myImage;

		public RunnableReportElement HeaderElement { get; set; }

		public RunnableReportElement FooterElement { get; set; }

		public ICollection<string> DisabledDruFormats => disabledDruFormats;

		/// <summary>
		/// Checks the algorithm on top of the runner's stack; with nothing running this tests -1.
		/// </summary>
		public bool IsDruAlgorDisabled()
		{
			return IsDruAlgorDisabled(AItemOn);
		}

		public bool IsDruAlgorDisabled(int algor)
		{
			return disabledDruAlgors.Contains(algor);
		}

		public void RunHeader()
		{
			if (HeaderElement != null)
			{
				HeaderElement.Run();
			}
		}

		public void RunFooter()
		{
			if (FooterElement != null)
			{
				FooterElement.Run();
			}
		}

		public int Progress { get; set; }

		public bool CtrlHeader { get; set; }

		public bool CtrlFooter { get; set; }

		public int AItemOn
		{
			// Reads the third element of the runner's top stack entry, or -1 on an empty stack.
			get => algorRunner.StackTrace.Any() ? algorRunner.StackTrace.Peek().Item3 : -1;
			set => aItemOn = value;
		}

		public IDictionary<string, IDictionary<string, object[]>> ReadDtv()
		{
			return dtv;
		}

		public void EnableDruAlgor(int algor)
		{
			disabledDruAlgors.RemoveWhere(x => x == algor);
		}

		public void DisableDruAlgor(int algor)
		{
			disabledDruAlgors.Add(algor);
		}
	}
}
