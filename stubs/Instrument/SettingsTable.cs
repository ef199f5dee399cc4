// Stands in for the dosimeter's settings memory: a text file of "id=value" lines ("id,index=value"
// for indexed settings, e.g. one per dosimeter); queries read it and updates write it back.
using System;
using System.IO;
using System.Linq;

namespace InstrumentStandIn
{
    /// <summary>
    /// The instrument's settings, one line per setting; lines starting with '#' are comments.
    /// </summary>
    internal sealed class SettingsTable
    {
        private readonly string _path;
        private readonly string[] _lines;

        public SettingsTable(string path)
        {
            _path = path;
            _lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        /// <summary>
        /// A query &lt;id()&gt; gives the value; an indexed query &lt;id(i)&gt; gives "i,value"; an
        /// update &lt;id(value)&gt; or &lt;id(i,value)&gt; stores the value and gives OK. An id the
        /// table lacks gives ERR,2 (unknown command), a known id with a wrong index ERR,5.
        /// </summary>
        public string Answer(string id, string args)
        {
            if (args.Length == 0)
            {
                return Find(id) < 0 ? Unknown(id) : Value(Find(id));
            }
            if (Find(id + "," + args) >= 0)
            {
                return args + "," + Value(Find(id + "," + args));
            }
            int comma = args.IndexOf(',');
            if (comma > 0 && Find(id + "," + args.Substring(0, comma)) >= 0)
            {
                return Store(id + "," + args.Substring(0, comma), args.Substring(comma + 1));
            }
            return Find(id) < 0 ? Unknown(id) : Store(id, args);
        }

        private int Find(string key)
        {
            return Array.FindIndex(_lines, line => !line.StartsWith("#") && line.StartsWith(key + "=", StringComparison.Ordinal));
        }

        private string Value(int line)
        {
            return _lines[line].Substring(_lines[line].IndexOf('=') + 1);
        }

        private string Unknown(string id)
        {
            return _lines.Any(line => line.StartsWith(id + ",", StringComparison.Ordinal)) ? "ERR,5" : "ERR,2";
        }

        private string Store(string key, string value)
        {
            _lines[Find(key)] = key + "=" + value;
            File.WriteAllLines(_path, _lines);
            return "OK";
        }
    }
}
