// Stand-in for the Grid++Report report engine (COM interop grproLib and the ActiveX viewer
// AxgrproLib; not served by the package registry): written from this project's call sites. It is
// a plain recorder, not a renderer: it keeps the template text, takes the detail fields from it,
// keeps the posted records and field values, and Print/PrintPreview write them as plain text to
// Application.StartupPath/Print (one file per job) and show them in the attached viewer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace grproLib
{
    public interface IGRField
    {
        string Name { get; }
        /// <summary>Database field the value comes from (DBFieldName, else Name).</summary>
        string RunningDBField { get; }
        object Value { get; set; }
        string AsString { get; set; }
    }

    public class GRField : IGRField
    {
        public GRField(string name, string dbField = null) { Name = name; RunningDBField = string.IsNullOrEmpty(dbField) ? name : dbField; }
        public string Name { get; }
        public string RunningDBField { get; internal set; }
        public object Value { get; set; }
        public string AsString { get => Value == null ? "" : Convert.ToString(Value); set => Value = value; }
    }

    /// <summary>The detail records: Append starts a record, the fields take its values, Post keeps it.</summary>
    public class GRRecordset
    {
        internal readonly List<GRField> fields = new List<GRField>();
        internal readonly List<object[]> records = new List<object[]>();

        public IEnumerable Fields => fields;
        public int RecordCount => records.Count;

        public void Empty() => records.Clear();

        public void Append()
        {
            foreach (var f in fields) f.Value = null;
        }

        public void Post() => records.Add(fields.Select(f => f.Value).ToArray());
    }

    public class GRDetailGrid
    {
        public GRRecordset Recordset { get; } = new GRRecordset();
    }

    /// <summary>A named control of the template (only its visibility is kept).</summary>
    public class GRControl
    {
        public string Name { get; internal set; }
        public bool Visible { get; set; } = true;
    }

    public class GridppReport
    {
        private readonly Dictionary<string, GRControl> controls = new Dictionary<string, GRControl>(StringComparer.OrdinalIgnoreCase);
        private static int jobNumber;

        public GRDetailGrid DetailGrid { get; } = new GRDetailGrid();
        /// <summary>The loaded template text.</summary>
        public string TemplateText { get; private set; } = "";
        public string TemplateFile { get; private set; }
        /// <summary>The file the last Print/PrintPreview wrote.</summary>
        public string LastOutputFile { get; private set; }
        internal AxgrproLib.AxGRPrintViewer Viewer;

        /// <summary>Raised by Print/PrintPreview before output, so the caller can fill the records.</summary>
        public event Action FetchRecord;

        /// <summary>false (and nothing loaded) when the file does not exist.</summary>
        public bool LoadFromFile(string fileName)
        {
            if (!File.Exists(fileName)) return false;
            TemplateFile = fileName;
            return LoadFromStr(File.ReadAllText(fileName));
        }

        public bool LoadFromStr(string text)
        {
            TemplateText = text ?? "";
            controls.Clear();
            DetailGrid.Recordset.records.Clear();
            DetailGrid.Recordset.fields.Clear();
            DetailGrid.Recordset.fields.AddRange(ParseFields(TemplateText));
            Viewer?.ShowReport();
            return true;
        }

        public string SaveToStr() => TemplateText;

        /// <summary>
        /// Fields of the template's Recordset: the part of the text from "Recordset" to the first
        /// "Column" after it (text, XML or JSON template); each Name there is a field, a
        /// DBFieldName after it is that field's database field.
        /// </summary>
        private static List<GRField> ParseFields(string text)
        {
            var list = new List<GRField>();
            int start = text.IndexOf("Recordset", StringComparison.OrdinalIgnoreCase);
            if (start < 0) return list;
            int end = text.IndexOf("Column", start, StringComparison.OrdinalIgnoreCase);
            string part = end < 0 ? text.Substring(start) : text.Substring(start, end - start);
            foreach (Match m in Regex.Matches(part, @"\b(DBFieldName|Name)\b[""']?\s*[=:]\s*[""']?([^""'\r\n,}<>/]+)"))
            {
                string value = m.Groups[2].Value.Trim();
                if (m.Groups[1].Value == "Name") list.Add(new GRField(value));
                else if (list.Count > 0) list[list.Count - 1].RunningDBField = value;
            }
            return list;
        }

        /// <summary>The detail field of that name (null when the template has none).</summary>
        public IGRField FieldByName(string name)
            => DetailGrid.Recordset.fields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));

        public GRControl ControlByName(string name)
        {
            if (!controls.TryGetValue(name, out var c)) controls[name] = c = new GRControl { Name = name };
            return c;
        }

        public void Print(bool showPrintDialog = false) => Output("print");
        public void PrintPreview(bool showModal = false) => Output("preview");

        private void Output(string kind)
        {
            FetchRecord?.Invoke();
            string dir = Path.Combine(Application.StartupPath, "Print");
            Directory.CreateDirectory(dir);
            int n = System.Threading.Interlocked.Increment(ref jobNumber);
            LastOutputFile = Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + n + "_" + kind + ".txt");
            File.WriteAllText(LastOutputFile, ToText(kind), Encoding.UTF8);
            Viewer?.ShowReport();
        }

        /// <summary>The report as plain text: template, current field values, hidden controls, records.</summary>
        public string ToText(string kind = "report")
        {
            var rs = DetailGrid.Recordset;
            var sb = new StringBuilder();
            sb.AppendLine("[" + kind + "] " + (TemplateFile != null ? Path.GetFileName(TemplateFile) : "(template text)"));
            sb.AppendLine("[fields]");
            foreach (var f in rs.fields) sb.AppendLine(f.Name + "=" + f.AsString);
            foreach (var c in controls.Values.Where(c => !c.Visible)) sb.AppendLine("[hidden] " + c.Name);
            sb.AppendLine("[records] " + rs.records.Count);
            for (int i = 0; i < rs.records.Count; i++)
                sb.AppendLine((i + 1) + ": " + string.Join("; ", rs.fields.Select((f, k) => f.Name + "=" + Convert.ToString(rs.records[i][k]))));
            return sb.ToString();
        }
    }
}

namespace AxgrproLib
{
    /// <summary>Report viewer: a read-only text box showing the attached report as text.</summary>
    public class AxGRPrintViewer : TextBox, ISupportInitialize
    {
        private grproLib.GridppReport report;

        public AxGRPrintViewer()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }

        public grproLib.GridppReport Report
        {
            get => report;
            set
            {
                if (report != null) report.Viewer = null;
                report = value;
                if (report != null) report.Viewer = this;
                ShowReport();
            }
        }

        internal void ShowReport()
        {
            string text = report == null ? "" : report.ToText();
            if (InvokeRequired) BeginInvoke(new Action(() => Text = text));
            else Text = text;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
