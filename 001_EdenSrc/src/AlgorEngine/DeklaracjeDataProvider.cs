/*
 * Streams the stored rows of a main declaration and then of each attachment, in the order given to
 * the constructor, through one server-side database cursor per declaration, and turns each row
 * into keyed values and choice decisions. The constructor loads the path definitions of every
 * configuration involved, which also decides whether values must be taken in strict queue order,
 * and then opens the first cursor. ContainsKey and the key-based TryGetValue pull batches of 1000
 * rows on demand through FetchData. When a cursor is exhausted, FetchData calls PrepareFetcher to
 * move on to the next declaration's cursor. Progress reporting is started for each cursor and
 * finished when that cursor is replaced, when the id queue runs out, or when the object is
 * disposed.
 */
using Eden.Src.Sql;
using Eden.Src.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Eden.Src.AlgorEngine
{
    public class DeklaracjeDataProvider : IDeklaracjeDataProvider, IDisposable
    {
        #region Fields
        /// <summary>
        /// Set once the id queue is empty; from then on both lookups return false and fetching
        /// stops.
        /// </summary>
        private bool allRead = false;
        /// <summary>
        /// Row count of the declaration whose cursor is open; readRows is reset with it in
        /// PrepareFetcher, and the pair tells FetchData whether that cursor may still hold rows.
        /// </summary>
        private long totalRows;
        /// <summary>
        /// Quoted name of the open cursor, or null once it is closed; a non-empty value is how the
        /// code knows progress was started and a cursor still needs closing.
        /// </summary>
        private string cursorName;
        private string attachmentName;
        /// <summary>
        /// Becomes true when a second cursor replaces the first and then stays true, so the name is
        /// read for every declaration after the first.
        /// </summary>
        private bool attachment = false;
        private long readRows;
        private readonly DeklaracjeData deklaracjeData = new DeklaracjeData();
        /// <summary>
        /// Declaration ids not yet streamed: the main id first, then the attachments in the order
        /// given.
        /// </summary>
        private readonly Queue<long> dataIds = new Queue<long>();
        /// <summary>
        /// Maps a spec id to its (xpath, xpath_choice) pair; either part may be null.
        /// </summary>
        private readonly IDictionary<long, Tuple<string, string>> deklaracjeConfSpec;
        /// <summary>
        /// Informacja, ze wszystkie wartosci musza byc wyciagane w kolejnosci okreslonej przez kolejke
        /// </summary>
        private bool enforceQueue;
        #endregion Fields

        #region Constructors
        public DeklaracjeDataProvider(long id, IList<long> attachmentsIds)
        {
            this.dataIds.Enqueue(id);
            foreach (var attachmentId in attachmentsIds)
                this.dataIds.Enqueue(attachmentId);

            // Union drops duplicate ids for the SQL IN list, while dataIds keeps them. This call
            // also sets enforceQueue, so it must run before the first fetch.
            this.deklaracjeConfSpec = GetDeklaracjeConfSpec(new[] { id }.Union(attachmentsIds));
            this.PrepareFetcher();
        }
        #endregion Constructors
        #region Methods
        #region Private
        private void PrepareFetcher()
        {
            if (this.allRead)
                return;

            // With no ids left, the last cursor is closed and its progress finished, and allRead
            // ends all further fetching.
            if (this.dataIds.Count == 0)
            {
                this.allRead = true;
                if (!string.IsNullOrEmpty(cursorName))
                    BackgroundOperationProgressHelper.Finish();
                this.CloseCursor();
                return;
            }

            long id = this.dataIds.Dequeue();

            this.totalRows = GetTotalRows(id);
            this.readRows = 0L;

            // A cursor that is still open belongs to the previous declaration, so it is closed
            // before a new one is declared under a new name.
            if (!string.IsNullOrEmpty(cursorName))
            {
                BackgroundOperationProgressHelper.Finish();
                this.CloseCursor();
                attachment = true;
            }

            if (attachment)
                using (var nameCmd = DbFactory.GetCommand(string.Format("SELECT nazwa FROM v_e_deklaracje WHERE id = {0}", id)))
                    this.attachmentName = nameCmd.ExecuteScalar().ToString();

            // Embedded quotes are doubled so that the name stays a valid quoted identifier; for id
            // 5 it becomes "<login>_DEKLARACJA_5" with the user's login.
            this.cursorName = "\"" + string.Format("{0}_DEKLARACJA_{1}", UserDataProvider.UserLogin, id).Replace("\"", "\"\"") + "\"";

            BackgroundOperationProgressHelper.Start(totalRows);

            // WITH HOLD keeps the cursor usable after the declaring transaction ends. NULLS FIRST
            // puts rows without nr_2 before the numbered rows of the same nr.
            using (var cursorCmd = DbFactory.GetCommand(string.Format("DECLARE {0} NO SCROLL CURSOR WITH HOLD FOR " +
                                                            "SELECT id_e_deklaracje_conf_spec, wartosc, nr, nr_2 " +
                                                            "FROM e_deklaracje_spec WHERE id_e_deklaracje = {1} " +
                                                            "order by sort, nr, nr_2 NULLS FIRST, lp", this.cursorName, id)))
                cursorCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Fills deklaracjeData from the open cursor and recurses across cursors according to the
        /// policy described below the read loop.
        /// </summary>
        private void FetchData()
        {
            if (this.allRead)
                return;

            // In queue mode each batch replaces the previous one; otherwise values pile up across
            // all batches and declarations.
            if (this.enforceQueue)
                this.deklaracjeData.Clear();

            using (var fetchCmd = DbFactory.GetCommand("FETCH FORWARD 1000 IN " + this.cursorName))
            {
                var hasRead = false;
                using (var reader = fetchCmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        readRows++;
                        BackgroundOperationProgressHelper.OnProgress(readRows, "Tworzę XML");
                        hasRead = true;

                        var specId = reader.GetInt64(0);
                        var value = reader[1].ToString();
                        var nr = reader[2].ToString();
                        var nr2 = reader[3].ToString();

                        // Every spec id read from the rows must be in the map loaded by the
                        // constructor, or the indexer throws.
                        var xpath = this.deklaracjeConfSpec[specId].Item1;
                        var xpathChoice = this.deklaracjeConfSpec[specId].Item2;

                        //brak definicji dla wartosci
                        if (string.IsNullOrEmpty(xpath) && string.IsNullOrEmpty(xpathChoice))
                            continue;

                        if (!string.IsNullOrEmpty(xpath))

                            xpath.Split(new[] { '|' }).ToList().ForEach((key) =>
                            {
                                if (!string.IsNullOrEmpty(nr))
                                {
                                    var actualKey = key;
                                    var startIndex = actualKey.IndexOf('*');
                                    var endIndex = actualKey.IndexOf('*', startIndex + 1);

                                    // Inserting at endIndex first keeps startIndex valid, because
                                    // endIndex lies after it.
                                    if (!string.IsNullOrEmpty(nr2))
                                        actualKey = actualKey.Insert(endIndex, nr2.ToString());

                                    actualKey = actualKey.Insert(startIndex, nr.ToString());
                                    actualKey = actualKey.Replace("*", string.Empty);

                                    this.deklaracjeData.AddData(actualKey, value);
                                }
                                else
                                    this.deklaracjeData.AddData(key, value);
                            });

                        if (!string.IsNullOrEmpty(xpathChoice))
                            foreach (var xpathItem in xpathChoice.Split(new[] { '#' }))
                            {
                                var choice = xpathItem.Split(new[] { '=' });
                                // choice[0] is used as a regex pattern as it stands and must match
                                // the whole value.
                                if (Regex.IsMatch(value, "^(" + choice[0] + ")$"))
                                {
                                    // The right side has the form path@number@decision. A later
                                    // match for the same path and number overwrites the earlier
                                    // decision.
                                    var labels = choice[1].Split(new[] { '@' });
                                    var currentPath = labels[0];
                                    var choiceNumber = int.Parse(labels[1]);
                                    var decisionValue = labels[2];

                                    if (this.deklaracjeData.ChoiceDecisions.ContainsKey(currentPath))
                                        this.deklaracjeData.ChoiceDecisions[currentPath][choiceNumber] = decisionValue;
                                    else
                                        this.deklaracjeData.ChoiceDecisions[currentPath] = new Dictionary<int, string>() { { choiceNumber, decisionValue } };
                                }
                            }
                    }
                }

                //Z kolejka: wyciagalismy cos w fetchu wiec przestajemy. Bez kolejki czytamy dalej reszte kursora, potem kolejne kursory. Jesli nic sie nie wyciagnelo, probujemy kolejny kursor
                var cursorLeft = hasRead && this.readRows < this.totalRows;
                // After the final rows in non-queue mode, allRead stays false and the cursor stays
                // open. A later fetch that finds no rows goes through PrepareFetcher, which then
                // sets allRead and closes the cursor.
                if (hasRead && (this.enforceQueue || (!cursorLeft && this.dataIds.Count == 0)))
                    return;

                if (!cursorLeft)
                    this.PrepareFetcher();
                // The recursion stops when a batch returns rows under the rule above, or when
                // PrepareFetcher has set allRead.
                this.FetchData();
            }
        }

        /// <summary>
        /// Clearing cursorName afterwards makes a second call, for example from Dispose, do
        /// nothing.
        /// </summary>
        private void CloseCursor()
        {
            if (string.IsNullOrEmpty(this.cursorName))
                return;

            using (var closeCmd = DbFactory.GetCommand("CLOSE " + this.cursorName))
                closeCmd.ExecuteNonQuery();
            this.cursorName = null;
        }

        public static long GetTotalRows(long id)
        {
            long count;
            // count(*) returns a 64-bit value, which the cast to long expects.
            using (var totalRowsCmd = DbFactory.GetCommand(string.Format("SELECT count(*) FROM e_deklaracje_spec WHERE id_e_deklaracje = {0}", id)))
                count = (long)totalRowsCmd.ExecuteScalar();

            return count;
        }
        #endregion Private
        #region IDeklaracjeDataProvider
        /// <summary>
        /// If the data's queue is empty, another batch is fetched and the check repeats until
        /// something is queued or allRead is set.
        /// </summary>
        public bool ContainsKey(string key)
        {
            if (this.allRead)
                return false;

            if (this.deklaracjeData.Queue.Count == 0)
            {
                this.FetchData();
                return this.ContainsKey(key);
            }

            return this.deklaracjeData.Subvalues.Contains(key) || this.deklaracjeData.Values.ContainsKey(key);
        }

        public bool TryGetValue(string key, out string value)
        {
            if (this.allRead)
            {
                value = null;
                return false;
            }

            if (this.deklaracjeData.Queue.Count == 0)
            {
                this.FetchData();
                return this.TryGetValue(key, out value);
            }

            // In queue mode only the key at the head of the queue is answered, and it is dequeued.
            // Any other key returns false without consuming anything.
            if (string.Equals(this.deklaracjeData.Queue.Peek(), key, System.StringComparison.Ordinal) && enforceQueue)
            {
                this.deklaracjeData.Queue.Dequeue();
                return this.deklaracjeData.Values.TryGetValue(key, out value);
            }

            if (!enforceQueue)
                return this.deklaracjeData.Values.TryGetValue(key, out value);

            value = null;
            return false;
        }

        /// <summary>
        /// Looks only at values already fetched and never triggers a fetch, so an absent key gives
        /// null.
        /// </summary>
        public string GetValue(string key)
        {
            string retVal = null;
            this.deklaracjeData.Values.TryGetValue(key, out retVal);
            return retVal;
        }

        /// <summary>
        /// When the path is known but choiceNumber is not, for example a later choice at the same
        /// path without a decision of its own, this returns false.
        /// </summary>
        public bool TryGetValue(string currentPath, int choiceNumber, out string decisionValue)
        {
            // Reads only the decisions recorded from rows fetched so far; it never fetches.
            decisionValue = null;
            var containsKey = this.deklaracjeData.ChoiceDecisions.ContainsKey(currentPath)
                && this.deklaracjeData.ChoiceDecisions[currentPath].ContainsKey(choiceNumber);
            if (containsKey)
                decisionValue = this.deklaracjeData.ChoiceDecisions[currentPath][choiceNumber];

            return containsKey;
        }
        #endregion IDeklaracjeDataProvider
        #region IDispose
        /// <summary>
        /// Finishes progress only while a cursor is still open, so it is not finished twice after
        /// PrepareFetcher has already closed the last cursor.
        /// </summary>
        public void Dispose()
        {
            if (!string.IsNullOrEmpty(this.cursorName))
                BackgroundOperationProgressHelper.Finish();
            CloseCursor();
        }
        #endregion IDispose
        #region Private
        /// <summary>
        /// Loads the spec definitions of every configuration used by the given declarations, keyed
        /// by spec id.
        /// </summary>
        private Dictionary<long, Tuple<string, string>> GetDeklaracjeConfSpec(IEnumerable<long> id)
        {
            var cmd = "SELECT id, xpath, xpath_choice "
           + " FROM e_deklaracje_conf_spec "
           + " WHERE id_e_deklaracje_conf IN (SELECT id_e_deklaracje_conf FROM e_deklaracje WHERE id IN (" + string.Join(",", id) + "))";

            var returnVal = new Dictionary<long, Tuple<string, string>>();

            using (var read = DbFactory.GetCommand(cmd))
            using (var reader = read.ExecuteReader())
            {
                while (reader.Read())
                {
                    var id2 = reader.GetInt64(0);
                    var xpath = reader[1] == System.DBNull.Value ? null : reader.GetString(1);
                    // A single xpath containing '*' is enough to switch the whole provider into
                    // strict queue order.
                    this.enforceQueue = this.enforceQueue || (xpath != null && xpath.Contains('*'));
                    var xpathChoice = reader[2] == DBNull.Value ? null : reader.GetString(2);
                    returnVal[id2] = new Tuple<string, string>(xpath, xpathChoice);
                }
            }

            return returnVal;
        }
        #endregion Private
        #endregion Methods
    }
}
