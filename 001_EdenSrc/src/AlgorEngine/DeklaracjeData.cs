using System.Collections.Generic;
using System.Text;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Object representation of the data from the declarations
    /// </summary>
    public class DeklaracjeData
    {
        private readonly StringBuilder sb = new StringBuilder();

        /// <summary>
        /// Values assigned to the paths of the data structure.
        /// </summary>
        public IDictionary<string, string> Values { get; }

        /// <summary>
        /// All possible subvalues in current structure.
        /// </summary>
        public HashSet<string> Subvalues { get; }

        public IDictionary<string, IDictionary<int, string>> ChoiceDecisions { get; }

        /// <summary>
        /// Queue of the paths in the order they were added
        /// </summary>
        public Queue<string> Queue { get; }

        /// <summary>
        /// Base constructor
        /// </summary>
        public DeklaracjeData()
        {
            Values = new Dictionary<string, string>();
            Subvalues = new HashSet<string>();
            ChoiceDecisions = new Dictionary<string, IDictionary<int, string>>();
            Queue = new Queue<string>();
        }

        /// <summary>
        /// Reset the data structure
        /// </summary>
        public void Clear()
        {
            Values.Clear();
            Subvalues.Clear();
            ChoiceDecisions.Clear();
            Queue.Clear();
        }

        /// <summary>
        /// Add value based on the key
        /// </summary>
        /// <param name="key">path of the current the data structure</param>
        /// <param name="value">value of the specified path</param>
        public void AddData(string key, string value)
        {
            Values[key] = value;
            AddSubvalues(key);

            Queue.Enqueue(key);
        }

        /// <summary>
        /// Add subvalues of the key
        /// </summary>
        /// <param name="key">path which subvalues needs to be added</param>
        private void AddSubvalues(string key)
        {
            sb.Clear();
            string[] subvaluesTable = key.Split(new char[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < subvaluesTable.Length - 1; i++)
            {
                sb.Append('/')
                    .Append(subvaluesTable[i]);
                Subvalues.Add(sb.ToString());
            }
        }
    }
}
