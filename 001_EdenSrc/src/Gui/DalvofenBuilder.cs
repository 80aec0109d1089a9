/*
 * Builds WinForms screens from layout definitions kept in the iksys tables and cached locally as
 * one zip file. WriteIksys reads the a7, a6, a1/a2 and grid colour tables and serializes each into
 * its own zip entry. ReadIksys, run by the private singleton constructor, deserializes those
 * entries, keeps only rows matching the current firm id, and derives grid brushes, the module
 * context menu, user permissions and scaling from them. BuildDalvofen then walks a dalvofen's
 * ordered node list, creating controls from a7 or panels from a1, attaching each to the given
 * parent or to an earlier-built control named as its Parent, and recursing into child dalvofens.
 * Static helpers turn database notices into tray balloon tips and search control trees upwards and
 * downwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.AlgorRuntime;
using Eden.Src.Sql;
using Eden.Src.Utils;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Dialogs;
using Npgsql;

namespace Eden.Src.Gui
{
    /// <summary>
    /// Lazily created singleton; its loaded dictionaries are shared by every build, and Reset drops
    /// it so the next GetInstance constructs it again and re-reads the cache file.
    /// </summary>
    public class DalvofenBuilder
    {
        /// <summary>
        /// Entry names inside the cache zip; WriteIksys creates entries under these names and
        /// ReadIksys looks them up by the same names, so the order of entries in the archive does
        /// not matter.
        /// </summary>
        public static string FileA7 = "a7.dat";
        public static string FileA6 = "a6.dat";
        public static string FileA1 = "a1.dat";
        public static string FileGridColors = "grid_colors.dat";

        private static DalvofenBuilder instance;
        /// <summary>
        /// Controls made during the current build, keyed by control name; nested child-dalvofen
        /// builds add to the same map so later nodes can find their Parent, and only the outermost
        /// build clears it.
        /// </summary>
        private readonly Dictionary<string, IEdenControl> currentDalvofenObjects = new Dictionary<string, IEdenControl>();
        private static readonly object Padlock = new object();
        /// <summary>
        /// Dalvofen name to its node list, in the lpfor order of the query, already filtered to the
        /// current firm by ReadIksys.
        /// </summary>
        private Dictionary<string, List<DalvofenTreeNode>> a6;
        private static readonly ColorConverter colorConverter = new ColorConverter();
        /// <summary>
        /// Object name to control parameters; checked before A1 when a node is resolved, so a name
        /// present in both is built as a control.
        /// </summary>
        private Dictionary<string, ControlParams> a7;
        private static NotifyIcon notifyIcon;
        private readonly Dictionary<string, ControlPermission> controlPermissions = new Dictionary<string, ControlPermission>();
        public static readonly IDictionary<string, Image> ImageMap;
        /// <summary>
        /// Number of balloon tips shown and not yet clicked or closed; the tray icon is hidden once
        /// it returns to zero.
        /// </summary>
        private static int notifyCount = 0;
        private MyContextMenuStrip edenContextMenuStrip;

        // Algor and Application settings
        public static IAlgorRuntime Algor { set; get; }
        /// <summary>
        /// Grid colour number to its three colours, in the order kolor, kolor2, kolor3; GridBrushes
        /// is rebuilt from it on every read.
        /// </summary>
        public Dictionary<int, Color[]> GridColors { private set; get; }
        public Dictionary<int, MyGridBrushInfo> GridBrushes { private set; get; }
        public Dictionary<string, ControlPermission> ControlPermissions
        {
            get
            {
                return controlPermissions;
            }
        }

        public Dictionary<string, PanelParams> A1 { private set; get; }
        public IEdenControl Sender { set; get; }
        public MyControl MyControl { set; get; }
        public string ChildPanelName { set; get; }

        /// <summary>
        /// Loading the cache happens before the tray icon exists, so ShowBalloonTip must not be
        /// reached during this first ReadIksys.
        /// </summary>
        private DalvofenBuilder()
        {
            ReadIksys(null);
            SetNotifyIcon();
        }

        /// <summary>
        /// Loads every embedded resource whose name starts with the image prefix into ImageMap,
        /// keyed by its full resource name; runs once per process, before the first use of the
        /// class.
        /// </summary>
        static DalvofenBuilder()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var names = assembly.GetManifestResourceNames();
            ImageMap = names.Where(x => x.StartsWith("Eden.Img")).ToList()
                            .ToDictionary(x => x, x => Image.FromStream(assembly.GetManifestResourceStream(x)));
        }

        /// <summary>
        /// Creates a fresh tray icon reusing the main form's icon; clicking or closing a balloon
        /// goes through one handler, which counts it down. With PostgreSQL the current connection's
        /// notices are also routed here.
        /// </summary>
        private static void SetNotifyIcon()
        {
            notifyIcon = new NotifyIcon
            {
                Icon = Program.MainForm.Icon,
                BalloonTipIcon = ToolTipIcon.Info,
            };
            notifyIcon.BalloonTipClicked += NotifyIconBalloonTipClicked;
            notifyIcon.DoubleClick += NotifyIconDoubleClick;
            notifyIcon.BalloonTipClosed += NotifyIconBalloonTipClicked;
            notifyIcon.Text = string.Empty;

            // The cast assumes CurrConn is an NpgsqlConnection whenever the type is PostgreSQL.
            if (DbFactory.DbmsType == DBMSType.PostgreSQL)
                ((NpgsqlConnection)DbFactory.CurrConn).Notice += DalvofenBuilderNotice;
        }

        /// <summary>
        /// Double-clicking the icon discards all pending balloons at once, resetting the counter
        /// rather than counting down.
        /// </summary>
        private static void NotifyIconDoubleClick(object sender, EventArgs e)
        {
            notifyCount = 0;
            notifyIcon.Visible = false;
        }

        /// <summary>
        /// Warnings are ignored. A notice starting with the six-character prefix "ALGOR|" has the
        /// prefix cut off and the rest stored as view ":NOTICE2"; any other notice text appears as
        /// a balloon tip. For example "ALGOR|x=1" stores "x=1".
        /// </summary>
        private static void DalvofenBuilderNotice(object sender, NpgsqlNoticeEventArgs e)
        {
            if (e.Notice.Severity != "WARNING")
            {
                if (e.Notice.MessageText.StartsWith("ALGOR|"))
                {
                    // A running Algor control panel takes priority; only without one is the
                    // focused window used to find a form.
                    if (Algor != null && Algor.ControlPanel != null)
                    {
                        Algor.ControlPanel.MyForm.SaveView(":NOTICE2", e.Notice.MessageText.Substring(6));
                    }
                    else
                    {
                        var handle = NativeMethods.GetFocus();
                        if (handle != IntPtr.Zero)
                        {
                            Control c = Control.FromHandle(handle);
                            // The walk does not stop at the first MyForm, so every MyForm among
                            // the focused control's ancestors receives the same notice.
                            while (c != null)
                            {
                                if (c is MyForm)
                                {
                                    ((MyForm)c).SaveView(":NOTICE2", e.Notice.MessageText.Substring(6));
                                }
                                c = c.Parent;
                            }
                        }
                    }
                }
                else
                {
                    ShowBalloonTip(e.Notice.MessageText);
                }
            }
        }

        /// <summary>
        /// Shared by balloon click and balloon close, so each shown balloon is counted down once
        /// whichever way it ends.
        /// </summary>
        private static void NotifyIconBalloonTipClicked(object sender, EventArgs e)
        {
            notifyCount--;
            if (notifyCount == 0)
                notifyIcon.Visible = false;
        }

        /// <summary>
        /// Requires SetNotifyIcon to have run. Each call raises notifyCount by one; the 100 ms
        /// passed to ShowBalloonTip is the requested display time.
        /// </summary>
        public static void ShowBalloonTip(string title, string text, ToolTipIcon toolTipIcon)
        {
            if (!notifyIcon.Visible)
                notifyIcon.Visible = true;
            notifyIcon.BalloonTipTitle = title;
            notifyIcon.BalloonTipText = text;
            notifyIcon.BalloonTipIcon = toolTipIcon;
            notifyIcon.ShowBalloonTip(100);
            notifyCount++;
        }

        public static void ShowBalloonTip(string title, string text)
        {
            ShowBalloonTip(title, text, ToolTipIcon.Info);
        }

        public static void ShowBalloonTip(string text)
        {
            ShowBalloonTip("Zintegrowany System Zarządzania <eden>", text, ToolTipIcon.Info);
        }

        /// <summary>
        /// Hides the icon without resetting notifyCount, so later clicks keep counting down from
        /// the old value.
        /// </summary>
        public static void HideBalloonTip()
        {
            notifyIcon.Visible = false;
        }

        /// <summary>
        /// Called at shutdown; checks for null because the singleton, which creates the icon, may
        /// never have been built.
        /// </summary>
        public static void MyDispose()
        {
            if (notifyIcon != null)
            {
                notifyIcon.Visible = false;
                notifyIcon.Dispose();
            }
        }

        // Singleton property definition
        public static DalvofenBuilder GetInstance
        {
            get
            {
                // The lock makes concurrent first calls share one instance, since the constructor
                // reads files and the database.
                lock (Padlock)
                {
                    return instance ?? (instance = new DalvofenBuilder());
                }
            }
        }

        /// <summary>
        /// Runs outside the lock; the old instance and its tray icon are not disposed here.
        /// </summary>
        public static void Reset()
        {
            instance = null;
        }

        /// <summary>
        /// Groups reader rows into one list per dalvofen. It relies on the rows arriving sorted by
        /// dalvofen, as the a6 query orders them: a new group starts each time the value changes. A
        /// parent must appear earlier in the same group, or the row is rejected with an error. For
        /// example rows (D1,""), (D1,P) where P was the first row's name, then (D2,"") give D1 with
        /// two nodes and D2 with one.
        /// </summary>
        private static Dictionary<string, List<DalvofenTreeNode>> ReadA6(IDataReader dr)
        {
            var a6 = new Dictionary<string, List<DalvofenTreeNode>>();
            var lastDalvofen = string.Empty;
            var dalvofenObjects = new List<DalvofenTreeNode>();
            bool first = true;
            StringCollection panelObjects = new StringCollection();
            while (dr.Read())
            {
                var dalvofen = dr["dalvofen"].ToString();
                // The first row only seeds lastDalvofen so the change test below does not close a
                // group before any row is read.
                if (first)
                {
                    lastDalvofen = dalvofen;
                    first = false;
                }

                // A dalvofen that reappears after another group would hit Add with an existing key
                // and throw, which is why the input must be sorted.
                if (dalvofen != lastDalvofen)
                {
                    a6.Add(lastDalvofen, dalvofenObjects);
                    dalvofenObjects = new List<DalvofenTreeNode>();
                    // Parent names are only looked up within the current dalvofen, so the
                    // known-names set restarts with each group.
                    panelObjects.Clear();
                }

                var parentName = dr["parent"].ToString();
                // Rows naming a parent that is not yet known are skipped and never added, and no
                // later row can use them as a parent.
                if (!string.IsNullOrEmpty(parentName) && !panelObjects.Contains(parentName))
                {
                    Messages.ShowError(string.Format("Parent {0} nie znaleziony.\nDalvofen {1}\nObiekt {2}", parentName, dalvofen, dr["object_name"]), "Odswiezanie A6 A7", true);
                    lastDalvofen = dalvofen;
                    continue;
                }

                var dalvofenTreeNode = new DalvofenTreeNode();
                dalvofenTreeNode.ObjectName = dr["object_name"].ToString();
                dalvofenTreeNode.Firma = dr["firma"].ToString();
                dalvofenTreeNode.Parent = parentName;
                // A panel value that does not parse leaves Panel at 0.
                int.TryParse(dr["panel"].ToString(), out dalvofenTreeNode.Panel);
                dalvofenTreeNode.Lp = (int)dr["lpfor"];
                //gdy brak obiektu, to obiekt dalvofen, z domyslnii stow. obiekt_algor. Nazwa taka sama jak nazwa alforu
                if (string.IsNullOrEmpty(dalvofenTreeNode.ObjectName))
                {
                    // A row with no object name stands for an embedded child dalvofen; appending
                    // the node's hash code gives it a name that differs from other names in the
                    // group, and ChildDalvofen marks it for BuildObjects.
                    dalvofenTreeNode.ObjectName = dr["child_dalvofen"]?.ToString() + dalvofenTreeNode.GetHashCode();
                    dalvofenTreeNode.ChildDalvofen = dr["child_dalvofen"].ToString();
                }
                try
                {
                    // A repeated object name within one dalvofen is reported through the catch
                    // below and the row is dropped, so the first occurrence wins.
                    if (panelObjects.Contains(dalvofenTreeNode.ObjectName))
                        throw new ArgumentException(dalvofenTreeNode.ObjectName);
                    dalvofenObjects.Add(dalvofenTreeNode);
                    panelObjects.Add(dalvofenTreeNode.ObjectName);
                }
                catch (Exception)
                {
                    Messages.ShowError("Obiekt " + dalvofenTreeNode.ObjectName + " już znajduje się na alforze: " + dalvofen, "Odswiezanie A6 A7", true);
                }
                lastDalvofen = dalvofen;
            }

            // Closes the last group. With no rows at all this adds an empty list under an empty
            // name.
            a6.Add(lastDalvofen, dalvofenObjects);
            dr.Close();
            return a6;
        }

        /// <summary>
        /// Loads every unblocked a1 row into a PanelParams, each with its a2 columns, keyed by
        /// object name; a repeated object name makes Add throw. The rows are buffered into a
        /// DataTable first, so no reader is still open when GetParams queries a2 on the same
        /// connection.
        /// </summary>
        private static Dictionary<string, PanelParams> ReadA1(IDbConnection connection)
        {
            var a1 = new Dictionary<string, PanelParams>();
            using (IDbCommand dc = DbFactory.GetCommand("SELECT * FROM iksys.a1  WHERE bloka=false", connection))
            using (DbDataAdapter da = DbFactory.GetDataAdapter(dc))
            using (DataTable dt = new DataTable())
            {
                da.Fill(dt);
                foreach (DataRow dr in dt.Rows)
                {
                    PanelParams panelParams = GetParams(dr, connection);
                    a1.Add(dr["object_name"].ToString(), panelParams);
                }
            }

            return a1;
        }

        /// <summary>
        /// Column 0 is taken as the colour number, which matches the column order of the grid_color
        /// query in WriteIksys. Each colour string goes through ColorConverter, so it may be a
        /// colour name or a hex form; a repeated number makes Add throw.
        /// </summary>
        private static Dictionary<int, Color[]> ReadGridColors(IDataReader dr)
        {
            var gridColors = new Dictionary<int, Color[]>();
            while (dr.Read())
            {
                var nr = dr.GetInt32(0);
                var color1 = (Color)colorConverter.ConvertFromString(dr["kolor"].ToString());
                var color2 = (Color)colorConverter.ConvertFromString(dr["kolor2"].ToString());
                var color3 = (Color)colorConverter.ConvertFromString(dr["kolor3"].ToString());
                gridColors.Add(nr, new[] { color1, color2, color3 });
            }

            dr.Close();
            return gridColors;
        }

        /// <summary>
        /// Always acts on the singleton instance rather than this, and clears the built-object map
        /// when it finishes.
        /// </summary>
        public void BuildDalvofen(IEdenControl sender, string dalvofenName, IEdenControl parent)
        {
            GetInstance.BuildDalvofen(sender, dalvofenName, parent, true);
        }

        /// <summary>
        /// Top-level entry. Sender is visible to controls while they are built. When clearObjects
        /// is true the finally block raises DalvofenCompleted and clears Sender even after an
        /// error; with false, the caller must call RaiseDalvofenCompleted itself.
        /// </summary>
        public void BuildDalvofen(IEdenControl sender, string dalvofenName, IEdenControl parent, bool clearObjects)
        {
            try
            {
                this.Sender = sender;
                BuildDalvofen(dalvofenName, parent, clearObjects);
            }
            catch (Exception e)
            {
                Messages.ShowMessage(e.Message +"\n\n" + e.StackTrace, "Komunikat", MessageBoxButtons.OK, 0, 0);
            }
            finally
            {
                if (clearObjects)
                {
                    OnDalvofenCompleted(EventArgs.Empty);
                    this.Sender = null;
                }
            }
        }

        /// <summary>
        /// Raised once per top-level build, after all nested child dalvofens are built.
        /// </summary>
        public event EventHandler DalvofenCompleted;

        private void OnDalvofenCompleted(EventArgs e)
        {
            var handler = DalvofenCompleted;
            if (handler != null) handler(this, e);
        }

        public void RaiseDalvofenCompleted()
        {
            OnDalvofenCompleted(EventArgs.Empty);
        }

        /// <summary>
        /// Reports only whether the name exists in the filtered a6; it builds nothing.
        /// </summary>
        public bool BuildDalvofenTest(string dalvofenName)
        {
            List<DalvofenTreeNode> rootNode;
            if (!a6.TryGetValue(dalvofenName, out rootNode))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks up the node list and builds it into parent. Names starting with "TBRAPORT|" that
        /// are missing are skipped without a message. The finally block clears the shared map only
        /// when clearObjects is true, so nested calls made with false keep the outer build's
        /// controls available as parents.
        /// </summary>
        private void BuildDalvofen(string dalvofenName, IEdenControl parent, bool clearObjects)
        {
            try
            {
                List<DalvofenTreeNode> rootNode;
                if (!a6.TryGetValue(dalvofenName, out rootNode))
                {
                    if (dalvofenName.StartsWith("TBRAPORT|"))
                        return;
                    Messages.ShowError("Dalvofen " + dalvofenName + " nie zostal odnaleziony w A6", "Komunikat", true);
                    return;
                }
                BuildObjects(parent, rootNode);
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message + "\n" + ex.StackTrace, "Błąd", true);
            }
            finally
            {
                if (clearObjects)
                    currentDalvofenObjects.Clear();
            }
        }

        /// <summary>
        /// Resolves each node in list order: a7 control first, then a1 panel, then child dalvofen,
        /// else an error. Nodes without a Parent go into the passed parent and are dropped when it
        /// is null; nodes with a Parent go into the control already registered under that name.
        /// Because ReadA6 keeps a parent row ahead of its children, the parent is always built
        /// first.
        /// </summary>
        private void BuildObjects(IEdenControl parent, IEnumerable<DalvofenTreeNode> rootNode)
        {
            // Reused across iterations as the ref target; every branch that builds something
            // assigns it again before use.
            IEdenControl mojObiekt = null;
            ControlParams parametry;
            PanelParams panelParams;
            foreach (DalvofenTreeNode item in rootNode)
            {
                if (a7.TryGetValue(item.ObjectName, out parametry))
                {
                    if (string.IsNullOrEmpty(item.Parent))
                    {
                        if (parent != null)
                        {
                            BuildObject(ref mojObiekt, parametry, parent);
                            // BuildObject sets the object to null for an unknown class, so nothing
                            // is attached in that case.
                            if (mojObiekt != null)
                                parent.AddChild(mojObiekt, item.Panel);
                        }
                    }
                    else
                    {
                        IEdenControl parentControl;
                        if (currentDalvofenObjects.TryGetValue(item.Parent, out parentControl))
                        {
                            BuildObject(ref mojObiekt, parametry, parentControl);
                            if (mojObiekt != null)
                                parentControl.AddChild(mojObiekt, item.Panel);
                        }
                        else
                        {
                            // The named parent was not built in this build, for example because
                            // its own node failed to resolve.
                            Messages.ShowMessage("Blad kladzenia obiektow. 2a", "Komunikat", MessageBoxButtons.OK, 0, 0);
                        }
                    }
                }
                else if (A1.TryGetValue(item.ObjectName, out panelParams))
                {
                    if (string.IsNullOrEmpty(item.Parent))
                    {
                        if (parent != null)
                        {
                            BuildPanel(ref mojObiekt, panelParams, parent);
                            // Unlike the a7 branch there is no null check;
                            // MyControlPanelFactory.Create is expected to return a panel.
                            parent.AddChild(mojObiekt, item.Panel);
                        }
                    }
                    else
                    {
                        IEdenControl parentControl;
                        if (currentDalvofenObjects.TryGetValue(item.Parent, out parentControl))
                        {
                            BuildPanel(ref mojObiekt, panelParams, parentControl);
                            parentControl.AddChild(mojObiekt, item.Panel);
                        }
                        else
                        {
                            Messages.ShowMessage("Blad kladzenia obiektow. 2b", "Komunikat", MessageBoxButtons.OK, 0, 0);
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(item.ChildDalvofen))
                {
                    IEdenControl parentControl;
                    if (currentDalvofenObjects.TryGetValue(item.Parent, out parentControl))
                    {
                        BuildDalvofen(item.ChildDalvofen, parentControl, false);
                    }
                    else
                    {
                        BuildDalvofen(item.ChildDalvofen, parent, false);
                    }
                }
                else
                {
                    Messages.ShowError("Obiekt " + item.ObjectName + ", nie zostal odnaleziony", "Budowanie formatki", true);
                }
            }
        }

        /// <summary>
        /// Maps the numeric class in the parameters to a control type and creates it with parent as
        /// owner. Class 1 depends on the parent: menu strips, menu items, drop buttons and context
        /// menus get a menu item; a tool strip gets a drop button, report button or plain tool
        /// button according to VarCtrl; any other parent gets a button. Every created control is
        /// registered and its permissions applied; an unknown class is reported and leaves the
        /// object null.
        /// </summary>
        private void BuildObject(ref IEdenControl mojObiekt, ControlParams parametry, IEdenControl parent)
        {
            switch (parametry.Class)
            {
                case 1:
                    if (parent is MyMenuStrip)
                        mojObiekt = new MyMenuItem(parametry, parent);
                    else if (parent is MyMenuItem)
                        mojObiekt = new MyMenuItem(parametry, parent);
                    else if (parent is MyToolStripDropButton)
                        mojObiekt = new MyMenuItem(parametry, parent);
                    else if (parent is MyToolStrip)
                    {
                        switch (parametry.VarCtrl)
                        {
                            case TypeSpecCtrl.DropDownType:
                                mojObiekt = new MyToolStripDropButton(parametry, parent);
                                break;
                            case TypeSpecCtrl.GridRaportType:
                                mojObiekt = new MyRapGridToolButton(parametry, parent);
                                break;
                            default:
                                mojObiekt = new MyToolButton(parametry, parent);
                                break;
                        }

                    }
                    else if (parent is ContextMenuStrip)
                        mojObiekt = new MyMenuItem(parametry, parent);
                    else
                        mojObiekt = new MyButton(parametry, parent);
                    break;
                case 2:
                    mojObiekt = new MyToolStripSeparator(parametry, parent);
                    break;
                case 3:
                    mojObiekt = new MyToolStrip(parametry, parent);
                    break;
                case 4:
                    mojObiekt = new MyToolButton(parametry, parent);
                    break;
                case 5:
                    mojObiekt = new MyToolStripDropButton(parametry, parent);
                    break;
                case 6:
                    mojObiekt = new MyButtonPaint(parametry, parent, 0);
                    break;
                case 8:
                    mojObiekt = new MySplitter(parametry, parent);
                    break;
                case 9:
                    mojObiekt = new MyTabControlAdv(parametry, parent);
                    break;
                case 10:
                    mojObiekt = new MyTabPageAdv(parametry);
                    break;
                case 12:
                    mojObiekt = new MySelectionGrid(parametry, parent);
                    break;
                case 13:
                    mojObiekt = new MyToolCombo(parametry, parent);
                    break;
                case 14:
                    mojObiekt = new MyPanel(parametry, parent);
                    break;
                case 15:
                    mojObiekt = new MyToolText(parametry, parent);
                    break;
                case 16:
                    mojObiekt = new MyToolStripLabel(parametry, parent);
                    break;
                default:
                    Messages.ShowError("Nieznana klasa obiektu " + parametry.Class, "Budowanie formatki", true);
                    mojObiekt = null;
                    return;
            }

            // A second control with the same name is stored under its name plus hash code, so it
            // still exists in the map but cannot be found as a Parent by its plain name.
            if (!currentDalvofenObjects.ContainsKey(mojObiekt.Name))
            {
                currentDalvofenObjects.Add(mojObiekt.Name, mojObiekt);
            }
            else
            {
                currentDalvofenObjects.Add(mojObiekt.Name + mojObiekt.GetHashCode().ToString(), mojObiekt);
            }

            SetPermissions(mojObiekt);
        }

        /// <summary>
        /// Creates a data panel through the factory and registers it by name under the same
        /// duplicate rule as BuildObject, then applies permissions.
        /// </summary>
        private void BuildPanel(ref IEdenControl mojObiekt, PanelParams parametry, IEdenControl parent)
        {
            mojObiekt = MyControlPanelFactory.Create(parametry, parent);
            if (!currentDalvofenObjects.ContainsKey(mojObiekt.Name))
            {
                currentDalvofenObjects.Add(mojObiekt.Name, mojObiekt);
            }
            else
            {
                currentDalvofenObjects.Add(mojObiekt.Name + mojObiekt.GetHashCode().ToString(), mojObiekt);
            }

            SetPermissions(mojObiekt);
        }

        /// <summary>
        /// Copies the a7 parameters for objectName into cp and returns true when found; when
        /// missing, cp is overwritten with the type's default value.
        /// </summary>
        public bool BuildParam(string objectName, ref ControlParams cp)
        {
            if (a7.TryGetValue(objectName, out cp))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Creates the editor for a grid column by class; the unnamed class values and the default
        /// case all give a MyTextBox. Class 21 leaves mojObiekt as passed in. The result is neither
        /// registered nor given permissions here, unlike BuildObject.
        /// </summary>
        public void BuildColumn(ref IEdenControl mojObiekt, ColumnParams parametry, IEdenControl parent)
        {
            switch (parametry.Class)
            {
                case 11:
                    mojObiekt = new MyTextBox(parametry, parent);
                    break;
                case 13:
                    mojObiekt = new MyTextBox(parametry, parent);
                    break;
                case 14:
                    mojObiekt = new MyTextBox(parametry, parent);
                    break;
                case 15:
                    mojObiekt = new MyTextBox(parametry, parent);
                    break;
                case 16:
                    mojObiekt = new MyTextBox(parametry, parent);
                    break;
                case 17:
                    mojObiekt = new MyTextBox(parametry, parent);
                    break;
                case 18:
                    mojObiekt = new MyTextBox(parametry, parent);
                    break;
                case 19:
                    mojObiekt = new MyLabelBox(parametry, parent);
                    break;
                case 20:
                    mojObiekt = new MyLabelBinded(parametry, parent);
                    break;
                case 22:
                    mojObiekt = new MyGroupBox(parametry, parent);
                    break;
                case 81:
                    mojObiekt = new MySchedule2(parametry, parent);
                    break;
                case 91:
                    mojObiekt = new MyCaption(parametry, parent);
                    break;
                case 92:
                    mojObiekt = new MyBox(parametry, parent);
                    break;
                case 21:
                    break;
                default:
                    mojObiekt = new MyTextBox(parametry, parent);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the cache file from the database on the current connection.
        /// </summary>
        public void WriteIksys(object sender)
        {
            WriteIksys(sender, DbFactory.CurrConn);
        }

        /// <summary>
        /// Writes the cache zip from the database. It runs only when DbFactory.IsNet is true and
        /// only for the configured firm id or the listed logins; everyone else gets a message and
        /// nothing changes. An existing file is deleted first, and if that fails the method stops
        /// before touching the file.
        /// </summary>
        public static void WriteIksys(object sender, IDbConnection connection)
        {
            if (!DbFactory.IsNet)
                return;

            var login = UserDataProvider.UserLogin;
            if (!(Program.EdenConfig.IdFirm == "DEM" || login == "tech_a" ||
                  login == "tech_b" || login == "tech_c" || login == "tech_d" ||
                  login == "tech_e" || login == "tech_f"))
            {
                Messages.ShowMessage("Funkcja do użytku serwisu oprogramowania.", "Komunikat", MessageBoxButtons.OK, 0, 0);
                return;
            }

            var fileNameDef = GetEdprimoFileName();
            if (File.Exists(fileNameDef))
            {
                try
                {
                    File.Delete(fileNameDef);
                }
                catch (Exception e)
                {
                    Messages.ShowError("Nie moglem skasowac pliku " + fileNameDef + "\n" + e.Message, "Zapis edprimo", true);
                    return;
                }            
            }

            // FileMode.Create together with the earlier delete leaves no entries from a previous
            // file. Each table is serialized with BinaryFormatter into its own entry, so the types
            // must stay serializable for ReadIksys to load them.
            using (FileStream fsx = new FileStream(fileNameDef, FileMode.Create))
            using (ZipArchive file = new ZipArchive(fsx, ZipArchiveMode.Create))
            {
                var bf = new BinaryFormatter();
                var a7 = new Dictionary<string, ControlParams>();
                using (IDbCommand a7x = DbFactory.GetCommand("SELECT * FROM iksys.a7 WHERE bloka = false", connection))
                using (IDataReader dr = a7x.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var name = dr["object_name"].ToString();
                        var c = new ControlParams(dr["class_name"].ToString(), dr);
                        a7.Add(name, c);
                        // DoEvents keeps the window responding while many rows are read.
                        System.Windows.Forms.Application.DoEvents();
                    }
                    dr.Close();
                }
                using (Stream writer = file.CreateEntry(FileA7).Open())
                {
                    bf.Serialize(writer, a7);
                    writer.Close();
                }

                Dictionary<string, List<DalvofenTreeNode>> a6;
                // The ORDER BY dalvofen is required by ReadA6, which groups rows by changes in the
                // dalvofen value.
                using (
                    var a6x = DbFactory.GetCommand(
                                  new StringBuilder("SELECT dalvofen, parent, object_name, child_dalvofen, panel, lpfor, firma ").Append(
                                      "FROM iksys.a6 ").Append("WHERE bloka=false ").Append("ORDER BY dalvofen, lpfor")
                                      .ToString(), connection))
                using (IDataReader dr = a6x.ExecuteReader())
                {
                    a6 = ReadA6(dr);
                }

                using (var writer = file.CreateEntry(FileA6).Open())
                {
                    bf.Serialize(writer, a6);
                    writer.Close();
                }

                var a1 = ReadA1(connection);
                using (var writer = file.CreateEntry(FileA1).Open())
                {
                    bf.Serialize(writer, a1);
                    writer.Close();
                }

                Dictionary<int, Color[]> gridColors;
                using (IDbCommand dc = DbFactory.GetCommand("SELECT nr_koloru, kolor, kolor2, kolor3 FROM iksys.grid_color", connection))
                using (IDataReader dr = dc.ExecuteReader())
                {
                    gridColors = ReadGridColors(dr);
                }
                using (var writer = file.CreateEntry(FileGridColors).Open())
                {
                    bf.Serialize(writer, gridColors);
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Uses the configured EdPrimoPath or, when it is empty, the executable directory; if
        /// neither gives a directory, the bare file name is used, which resolves against the
        /// current working directory.
        /// </summary>
        public static string GetEdprimoFileName()
        {
            var dir = string.IsNullOrEmpty(Program.EdenConfig.EdPrimoPath)
                          ? LocalAppPathProvider.GetExecutableDirectory()
                          : Program.EdenConfig.EdPrimoPath;
            if (dir == null)
                dir = string.Empty;
            return Path.Combine(dir, "edprimo.dat");
        }

        /// <summary>
        /// Loads all four dictionaries from the cache zip, creating the zip first when it is
        /// missing. The order after loading matters: the context menu is built, then groups and
        /// permissions are read, then permissions are applied to the menu, since the menu items
        /// were built before the new permissions existed. sender is null only on the constructor
        /// call.
        /// </summary>
        public void ReadIksys(object sender)
        {
            try
            {
                string fileNameDef = GetEdprimoFileName();
                if (!File.Exists(fileNameDef))
                {
                    // If WriteIksys declines to write, the file stays missing and the FileStream
                    // below throws, which the catch turns into closing the main form on the
                    // startup call.
                    WriteIksys(sender);
                }
                using (FileStream fsx = new FileStream(fileNameDef, FileMode.Open, FileAccess.Read))
                using (ZipArchive file = new ZipArchive(fsx))
                {
                    var a1_archive = file.GetEntry(FileA1);
                    var a6_archive = file.GetEntry(FileA6);
                    var a7_archive = file.GetEntry(FileA7);
                    var grid_color_archive = file.GetEntry(FileGridColors);
                    var notifyMessage = false;
                    #region ReadA7
                    // A loaded a7 means this is a refresh rather than the first load, so the
                    // completion message is shown only then.
                    if (a7 != null)
                    {
                        a7.Clear();
                        a7 = null;
                        notifyMessage = true;
                    }
                    var formatter = new BinaryFormatter();
                    using (Stream reader = a7_archive.Open())
                    {
                        a7 = (Dictionary<string, ControlParams>)formatter.Deserialize(reader);
                        reader.Close();
                    }

                    #endregion ReadA7
                    #region ReadA6
                    if (a6 != null)
                    {
                        a6.Clear();
                        a6 = null;
                    }
                    using (Stream reader = a6_archive.Open())
                    {
                        a6 = (Dictionary<string, List<DalvofenTreeNode>>)formatter.Deserialize(reader);
                        reader.Close();
                    }

                    // The current firm id is used as a case-insensitive regex pattern matched
                    // anywhere inside each row's Firma text; for example id AB keeps rows with
                    // Firma "ab" or "AB|CD" and drops "CD". Rows with an empty Firma are kept for
                    // every firm.
                    var regex = new Regex(CompanyDataProvider.IdFirm, RegexOptions.IgnoreCase);
                    // Keys are copied to a list first because assigning a6[key] while enumerating
                    // the key collection would throw.
                    foreach (var dalvofen in a6.Keys.ToList())
                    {
                        a6[dalvofen] = a6[dalvofen].Where(x => string.IsNullOrEmpty(x.Firma) || regex.IsMatch(x.Firma)).ToList();
                    }
                    #endregion ReadA6
                    #region ReadA1
                    if (A1 != null)
                    {
                        A1.Clear();
                        A1 = null;
                    }
                    using (Stream reader = a1_archive.Open())
                    {
                        A1 = (Dictionary<string, PanelParams>)formatter.Deserialize(reader);
                        reader.Close();
                    }

                    // Rebuilds each panel's Columns from the full ColumnList: a column is kept
                    // when Firma is empty or matches, and NotFirma is empty or does not match. Two
                    // kept columns with the same MappingName make ToDictionary throw.
                    foreach (var panel in A1)
                    {
                        var columns = panel.Value.ColumnList.Where(x => (string.IsNullOrEmpty(x.Firma) || regex.IsMatch(x.Firma)) && (string.IsNullOrEmpty(x.NotFirma) || !regex.IsMatch(x.NotFirma)))
                                                            .ToDictionary(x => x.MappingName, x => x);
                        panel.Value.Columns = columns;
                    }
                    #endregion ReadA1
                    #region ReadGridColors

                    if (GridColors != null)
                    {
                        GridColors.Clear();
                        GridColors = null;
                    }
                    using (Stream reader = grid_color_archive.Open())
                    {
                        GridColors = (Dictionary<int, Color[]>)formatter.Deserialize(reader);
                        reader.Close();
                    }

                    // The brush dictionary is reused and refilled; each brush takes the three
                    // colours in stored order.
                    if (GridBrushes != null)
                    {
                        GridBrushes.Clear();
                    }
                    else
                    {
                        GridBrushes = new Dictionary<int, MyGridBrushInfo>();
                    }
                    foreach (var color in GridColors)
                    {
                        GridBrushes.Add(color.Key, new MyGridBrushInfo(color.Value[0], color.Value[1], color.Value[2]));
                    }

                    #endregion ReadGridColors

                    SetEdenContextMenuStrip();
                    ReadUserGroups();
                    ReadObjectPermissions();
                    SetPermissionContextMenuStrip();
                    ScaleIksys();

                    if (notifyMessage)
                        Messages.ShowMessage("Odświeżanie obiektów zostało zakończone", "Komunikat", MessageBoxButtons.OK, 0, 0);
                }
            }
            catch (Exception e)
            {
                Messages.ShowError(e.Message + " " + e.StackTrace, "Komunikat", true);
                // On startup, or when any dictionary failed to load, the application cannot build
                // screens, so the main form is closed; a failed refresh with everything loaded
                // leaves the application running.
                if (sender == null || a7 == null || a6 == null || A1 == null || GridColors == null)
                {
                    Program.MainForm.Close();
                }
            }
        }

        /// <summary>
        /// Applies SetScale to every control and panel parameter set. Each value is written back so
        /// the change is kept even for value types, and the key lists are copied because the
        /// dictionaries are assigned during the loop. It runs on freshly deserialized data, so each
        /// load scales once.
        /// </summary>
        private void ScaleIksys()
        {
            foreach (var key in a7.Keys.ToList())
            {
                var cp = a7[key];
                cp.SetScale();                 
                a7[key] = cp;
            }                

            foreach (var key in A1.Keys.ToList())
            {
                var pp = A1[key];
                pp.SetScale();
                A1[key] = pp;
            }
        }

        private void SetEdenContextMenuStrip()
        {
            // Each load makes a new menu of module shortcuts. Each item comes from a7 by a fixed
            // object name; a missing name throws KeyNotFoundException, which ReadIksys reports.
            edenContextMenuStrip = new MyContextMenuStrip();
            var mi = new ToolStripMenuItem {Text = "Pokaż moduły systemu <eden>"};
            mi.Click += mi_Click;
            edenContextMenuStrip.Items.Add(mi);
            // The administration item is added only for administrators.
            if (UserDataProvider.IsAdmin)
            {
                edenContextMenuStrip.Items.Add(new ToolStripSeparator());
                SetContextMenuStripItem("BMMODADM");
            }
            edenContextMenuStrip.Items.Add(new ToolStripSeparator());

            SetContextMenuStripItem("TBKADRY");
            SetContextMenuStripItem("TBPLACE");
            edenContextMenuStrip.Items.Add(new ToolStripSeparator());
            SetContextMenuStripItem("TBKSIEGOWOSC");
            SetContextMenuStripItem("TBKASA");
            SetContextMenuStripItem("TBBANK");
            SetContextMenuStripItem("TBFINANSE");
            SetContextMenuStripItem("TBSRODKI");
            edenContextMenuStrip.Items.Add(new ToolStripSeparator());

            SetContextMenuStripItem("TBMAGAZYN");
            SetContextMenuStripItem("TBWYPOSAZENIE");
            SetContextMenuStripItem("TBZAKUP");
            SetContextMenuStripItem("TBSPRZEDAZ");

            SetContextMenuStripItem("TBMODSIK");
            SetContextMenuStripItem("TBZAMOWIENIA");
            SetContextMenuStripItem("TBCRM");
            edenContextMenuStrip.Items.Add(new ToolStripSeparator());

            SetContextMenuStripItem("TBPRELIMINARZ");
            SetContextMenuStripItem("TBMODSEKRETARIAT");
            edenContextMenuStrip.Items.Add(new ToolStripSeparator());

            // Some items are added only for specific configured firm ids.
            if (Program.EdenConfig.IdFirm == "WPK")
            {
                SetContextMenuStripItem("TBOPLATY");
                edenContextMenuStrip.Items.Add(new ToolStripSeparator());
            }

            SetContextMenuStripItem("TBEFAK");
            edenContextMenuStrip.Items.Add(new ToolStripSeparator());

            if (Program.EdenConfig.IdFirm == "DKI")
            {
                SetContextMenuStripItem("TBOCYNK");
                edenContextMenuStrip.Items.Add(new ToolStripSeparator());
            }
        }

        private void mi_Click(object sender, EventArgs e)
        {
            RunModulyForm(sender);
        }

        public static void RunModulyForm(object sender = null)
        {
            string ver = LocalAppPathProvider.EdenFileVersion.Substring(0, LocalAppPathProvider.EdenFileVersion.LastIndexOf('.'));
            ver = ver.Substring(0, ver.LastIndexOf('.'));
            EdenControlsEventMethods.OpenForm(sender, string.Format("        <eden>   v. {0}||1|MMMODULY", "#" + ver));
        }

        /// <summary>
        /// Builds the named a7 object with the context menu as parent, which makes class 1 objects
        /// menu items, shrinks any image to a 16 by 16 thumbnail, and adds it to the menu directly
        /// rather than through AddChild.
        /// </summary>
        private void SetContextMenuStripItem(string s)
        {
            Image.GetThumbnailImageAbort callback = ThumbnailCallback;
            IEdenControl mojObiekt = null;
            ControlParams parametry;
            parametry = a7[s];
            BuildObject(ref mojObiekt, parametry, edenContextMenuStrip);
            if (((ToolStripItem)mojObiekt).Image != null)
            {
                Image i = ((ToolStripItem)mojObiekt).Image.GetThumbnailImage(16, 16, callback, IntPtr.Zero);
                ((ToolStripItem)mojObiekt).Image = i;
            }
            edenContextMenuStrip.Items.Add((ToolStripItem)mojObiekt);
        }

        /// <summary>
        /// Callback required by GetThumbnailImage; returning false means the thumbnail is never
        /// aborted.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Replaces PermissionsHelper.UserGroups with the trimmed names of the groups the
        /// application login belongs to; a null login is sent as DBNull so the query returns no
        /// rows.
        /// </summary>
        private void ReadUserGroups()
        {
            var login = UserDataProvider.UserLogin;
            using (IDbCommand dc = DbFactory.GetCommand("select nazwa from firma_grupy_upr where id in (select id_firma_grupy_upr " +
                                                        "from firma_grupy_upr_osoby where user_name = @login)"))
            {
                var loginParam = dc.CreateParameter();
                loginParam.ParameterName = "login";
                loginParam.Value = (object)login ?? DBNull.Value;
                dc.Parameters.Add(loginParam);
                using (IDataReader dr = dc.ExecuteReader())
                {
                    PermissionsHelper.UserGroups.Clear();
                    while (dr.Read())
                    {
                        PermissionsHelper.UserGroups.Add(dr[0].ToString().Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds controlPermissions for the database session user (current_user), not the
        /// application login used by ReadUserGroups. It first checks whether the readonly column
        /// exists; if it does not, or the check fails, the query supplies a constant false instead.
        /// </summary>
        private void ReadObjectPermissions()
        {
            controlPermissions.Clear();
            var readOnlyColumnExists = false;
            var sqlColumnExists =
                "SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where table_name='firma_grupy_upr_spec' and column_name='readonly' ";
            using (IDbCommand dc = DbFactory.GetCommand(sqlColumnExists))
            {
                try
                {
                    using (IDataReader dr = dc.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            readOnlyColumnExists = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    Messages.ShowError(e.Message, "Błąd przy czytaniu firma_grupy_upr_spec  [readonly].", true);
                }
            }
            string sql;
            if (readOnlyColumnExists)
            {
                sql = " select object_name, button, grid, grid_column, grid_where, grid_tab, readonly from firma_grupy_upr_spec where (coalesce(object_name, '') <> '') " +
                      " and id_firma_grupy_upr in (" +
                      "  select id from firma_grupy_upr where id in " +
                      " (select id_firma_grupy_upr from firma_grupy_upr_osoby where user_name = current_user)) ";
            }
            else
            {
                sql = " select object_name, button, grid, grid_column, grid_where, grid_tab, false::boolean as readonly from firma_grupy_upr_spec where (coalesce(object_name, '') <> '') " +
                      " and id_firma_grupy_upr in (" +
                      "  select id from firma_grupy_upr where id in " +
                      " (select id_firma_grupy_upr from firma_grupy_upr_osoby where user_name = current_user)) ";
            }
            using (IDbCommand dc = DbFactory.GetCommand(sql))
            {
                using (IDataReader dr = dc.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var objectName = dr["object_name"].ToString();
                        ControlPermission controlPermission;
                        // Several group rows for one object are combined with the
                        // ControlPermission + operator; the result is stored again by Remove and
                        // Add.
                        if (controlPermissions.TryGetValue(objectName, out controlPermission))
                        {
                            // bool.Parse accepts only true or false text in any case, so the
                            // readonly value must arrive as a boolean.
                            controlPermission += new ControlPermission(dr["button"].ToString(), dr["grid"].ToString(), dr["grid_column"].ToString(), dr["grid_where"].ToString(), dr["grid_tab"].ToString(), bool.Parse(dr["readonly"].ToString()));
                            controlPermissions.Remove(objectName);
                            controlPermissions.Add(objectName, controlPermission);
                        }
                        else
                        {
                            controlPermission = new ControlPermission(dr["button"].ToString(), dr["grid"].ToString(), dr["grid_column"].ToString(), dr["grid_where"].ToString(), dr["grid_tab"].ToString(), bool.Parse(dr["readonly"].ToString()));
                            controlPermissions.Add(objectName, controlPermission);
                        }
                    }
                }
            }
        }

        public ContextMenuStrip EdenContextMenuStrip
        {
            get { return edenContextMenuStrip; }
        }

        /// <summary>
        /// Re-applies permissions to the menu items, which were built before ReadObjectPermissions
        /// ran; non-IEdenControl items such as separators are skipped.
        /// </summary>
        private void SetPermissionContextMenuStrip()
        {
            if (edenContextMenuStrip != null)
            {
                foreach (var item in edenContextMenuStrip.Items)
                {
                    if (item is IEdenControl)
                    {
                        SetPermissions(item as IEdenControl);
                    }
                }
            }
        }

        /// <summary>
        /// Objects with no permission entry keep their current Enabled and Visible state. Panels
        /// also receive the whole permission so they can apply their own settings.
        /// </summary>
        public void SetPermissions(IEdenControl c)
        {
            ControlPermission controlPermission;
            if (controlPermissions.TryGetValue(c.Name, out controlPermission))
            {
                c.Enabled = controlPermission.Enabled;
                c.Visible = controlPermission.Visible;
                //setting readonly for panels
                if (c is MyControlPanel)
                {
                    (c as MyControlPanel).SetPermissions(controlPermission);
                }
            }
        }

        /// <summary>
        /// Looks 1, 2 or 3 parent levels above c for a MyControlPanel; any other level gives false.
        /// A missing intermediate parent raises NullReferenceException, which the catch turns into
        /// false.
        /// </summary>
        public bool TryGetPanel(int pOFamilyPanel, Control c, out MyControlPanel cp)
        {
            try
            {
                switch (pOFamilyPanel)
                {
                    case 1:
                        {
                            cp = c.Parent as MyControlPanel;
                            return cp != null;
                        }
                    case 2:
                        {
                            cp = c.Parent.Parent as MyControlPanel;
                            return cp != null;
                        }
                    case 3:
                        {
                            cp = c.Parent.Parent.Parent as MyControlPanel;
                            return cp != null;
                        }
                    default:
                        cp = null;
                        return false;
                }
            }
            catch
            {
                cp = null;
                return false;
            }
        }

        /// <summary>
        /// Walks upwards until obj is an instance of type, returning null when the chain ends
        /// first. For tool strip items it climbs OwnerItem but stops at an overflow button, then
        /// moves to the owning strip's parent. Any other object type throws ArgumentException; a
        /// null obj returns null at once.
        /// </summary>
        public static Control FindTopControl(object obj, Type type)
        {
            while (obj != null && !type.IsAssignableFrom(obj.GetType()))
                if (obj is Control)
                {
                    obj = ((Control)obj).Parent;
                    if (obj == null)
                        return null;
                }
                else if (obj is ToolStripItem)
                {
                    while (((ToolStripItem)obj).OwnerItem != null &&
                           !(((ToolStripItem)obj).OwnerItem is ToolStripOverflowButton))
                        obj = ((ToolStripItem)obj).OwnerItem;
                    obj = ((ToolStripItem)obj).Owner.Parent;
                    if (obj == null)
                        return null;
                }
                else
                    throw new ArgumentException("Parent nie zostal odnaleziony");
            return (Control)obj;
        }

        /// <summary>
        /// Walks upwards until a MyForm, MyControl, MyTabPageAdv or Form is reached. Unlike
        /// FindTopControl, the OwnerItem climb does not stop at overflow buttons. An object that is
        /// neither Control nor ToolStripItem, including null, shows a message and returns null.
        /// </summary>
        public static Control FindTopControlOrTab(object obj)
        {
            while (!(obj is MyForm || obj is MyControl || obj is MyTabPageAdv || obj is Form))
                if (obj is Control)
                    obj = ((Control)obj).Parent;
                else if (obj is ToolStripItem)
                {
                    while (((ToolStripItem)obj).OwnerItem != null)
                        obj = ((ToolStripItem)obj).OwnerItem;
                    obj = ((ToolStripItem)obj).Owner.Parent;
                }
                else
                {
                    Messages.ShowMessage("Parent nie zostal odnaleziony DalvofenBuilder - OpenTab", "Komunikat", MessageBoxButtons.OK, 0, 0);
                    return null;
                }
            return (Control)obj;
        }

        /// <summary>
        /// Depth-first search, parent before children, for a control whose Name equals childName
        /// with surrounding spaces removed; only childName is trimmed, not the control names.
        /// </summary>
        public static Control FindBottomControl(Control parent, string childName)
        {
            if (parent.Name == childName.Trim())
                return parent;
            foreach (var child in parent.Controls)
            {
                var wrk = FindBottomControl((Control)child, childName);
                if (wrk != null) return wrk;
            }

            return null;
        }

        /// <summary>
        /// Matches the exact type, not subclasses. Matches found below parent are returned only
        /// when Enabled; otherwise the search goes on with the next sibling. parent itself is
        /// returned when it matches, whether or not it is enabled.
        /// </summary>
        public static Control FindBottomControl(Control parent, Type type)
        {
            if (parent.GetType().Equals(type))
                return parent;
            foreach (var child in parent.Controls)
            {
                var wrk = FindBottomControl((Control)child, type);
                if (wrk != null && wrk.Enabled) return wrk;
            }
            return null;
        }

        /// <summary>
        /// Finds the form of a menu item by climbing to its top-level owner item and asking that
        /// item's strip; returns null when that form is not a MyForm.
        /// </summary>
        public static MyForm FindForm(ToolStripItem tsi)
        {
            ToolStripItem owner = null;
            if (tsi.OwnerItem != null)
            {
                owner = tsi.OwnerItem;

                while (owner.OwnerItem != null)
                    owner = owner.OwnerItem;
            }

            return owner == null ? tsi.Owner.FindForm() as MyForm : owner.Owner.FindForm() as MyForm;
        }

        /// <summary>
        /// Copies one a1 row into PanelParams. Each TryParse leaves false or 0 when the text does
        /// not parse, including for a DB null, which becomes an empty string. A non-empty master
        /// text is padded with a space on each side. EditTabs is reset before GetColumns, which may
        /// set it for column tab pages, and it is set again when the panel's own tabs text is
        /// non-empty.
        /// </summary>
        private static PanelParams GetParams(DataRow dr, IDbConnection connection)
        {
            var par = new PanelParams();
            par.ObjectName = dr["object_name"].ToString();
            par.Tekst = dr["tekst"].ToString();
            par.Select = dr["_select"].ToString();
            par.From = dr["_from"].ToString();
            par.Where = dr["_where"].ToString();
            par.OrderBy = dr["_order_by"].ToString();
            bool.TryParse(dr["lp_rec"].ToString(), out par.LpRec);
            bool.TryParse(dr["enable_insert"].ToString(), out par.EnableInsert);
            bool.TryParse(dr["enable_update"].ToString(), out par.EnableUpdate);
            bool.TryParse(dr["enable_delete"].ToString(), out par.EnableDelete);
            bool.TryParse(dr["enable_drag_cols"].ToString(), out par.EnableDragCols);
            bool.TryParse(dr["av_algor"].ToString(), out par.AvAlgor);
            short.TryParse(dr["splitter_distance"].ToString(), out par.SplitterDistance);
            par.ToolStrips = dr["ToolStrips"].ToString();
            par.Dock = dr["dock"].ToString();
            int.TryParse(dr["x"].ToString(), out par.X);
            int.TryParse(dr["y"].ToString(), out par.Y);
            int.TryParse(dr["width"].ToString(), out par.Width);
            int.TryParse(dr["height"].ToString(), out par.Height);
            par.WstawKropki = dr["wstaw_kropki"].ToString();
            par.MasterText = dr["master_text"].ToString();
            par.PreSelect = dr["preselect"].ToString();
            if (!string.IsNullOrEmpty(par.MasterText))
                par.MasterText = " " + par.MasterText + " ";
            par.Filter = dr["_filter"].ToString();
            par.Alias = dr["_alias"].ToString();
            par.Tabs = dr["tabs"].ToString();
            par.FunSelect = dr["funselect"].ToString();
            bool.TryParse(dr["viewer"].ToString(), out par.Viewer);
            bool.TryParse(dr["refresh_msg"].ToString(), out par.RefreshMsg);
            par.RefreshReceive = dr["refresh_receive"].ToString();
            bool.TryParse(dr["block_archive"].ToString(), out par.BlockArchive);
            bool.TryParse(dr["master_arrows"].ToString(), out par.MasterArrows);
            var w = 0;
            int.TryParse(dr["var_view"].ToString(), out w);
            par.VarView = (PanelVarViewType)w;
            w = 0;
            int.TryParse(dr["var_ctrl"].ToString(), out w);
            par.VarCtrl = (PanelVarCtrlType)w;
            par.Class = 2;
            par.EditTabs = false;

            // The id column is unboxed directly as long, so it must be a bigint column.
            par.ColumnList = GetColumns((long)dr["id"], par, connection);

            if (!string.IsNullOrEmpty(par.Tabs))
                par.EditTabs = true;

            return par;
        }

        /// <summary>
        /// Reads the unblocked a2 columns of one panel in lp order. Each column with a tab page
        /// marks the panel as editing tabs, and any positive LpSelekcja marks it as a selection
        /// panel. A row that fails to build is reported and skipped, and the loop continues with
        /// the next row.
        /// </summary>
        public static List<ColumnParams> GetColumns(long id_a1, PanelParams panelParams, IDbConnection connection)
        {
            var columnList = new List<ColumnParams>();
            // id_a1 is a long, so joining it into the SQL text produces only digits.
            var sql = new StringBuilder("SELECT * FROM iksys.a2 WHERE bloka = false AND id_a1 =").Append(id_a1.ToString())
                                .Append(" ORDER BY lp").ToString();
            using (IDbCommand dc = DbFactory.GetCommand(sql, connection))
            using (IDataReader dr = dc.ExecuteReader())
            {
                while (dr.Read())
                {
                    try
                    {
                        var par = new ColumnParams(dr["class_name"].ToString(), dr);
                        columnList.Add(par);
                        if (!string.IsNullOrEmpty(par.Tabpage))
                            panelParams.EditTabs = true;
                        if (par.LpSelekcja > 0)
                        {
                            panelParams.IsSelection = true;
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                    catch (ArgumentException ex)
                    {
                        Messages.ShowError("Blad zapisu iksys. Panel: " + panelParams.ObjectName + "\nMappingName: " + dr["mapping_name"] + " nie może się powtarzać", ex, true);
                    }
                    catch (Exception exx)
                    {
                        Messages.ShowError("Blad zapisu iksys", exx, true);
                    }
                }
                dr.Close();
            }
            return columnList;
        }
        #region MyContextMenuStrip
        /// <summary>
        /// Context menu that can act as a parent in BuildObject; the explicit IEdenControl members
        /// pass Name, Enabled and Visible through to the menu itself so SetPermissions can act on
        /// it. Items are added through Items.Add, not AddChild.
        /// </summary>
        internal class MyContextMenuStrip : ContextMenuStrip, IEdenControl
        {
            public void AddChild(IEdenControl child, int tryb)
            {
                throw new Exception("The method or operation is not implemented.");
            }

            public MyForm MyForm
            {
                get { throw new Exception("The method or operation is not implemented."); }
            }

            string IEdenControl.Name
            {
                get
                {
                    return Name;
                }
                set
                {
                    Name = value;
                }
            }

            bool IEdenControl.Enabled
            {
                get
                {
                    return Enabled;
                }
                set
                {
                    Enabled = value;
                }
            }

            bool IEdenControl.Visible
            {
                get
                {
                    return Visible;
                }
                set
                {
                    Visible = value;
                }
            }

        }
        #endregion
    }
}
