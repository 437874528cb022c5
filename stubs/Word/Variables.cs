// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Document variables: named strings kept with the document (saved beside the text file, see Document.cs).
// Names are case-insensitive; adding an existing name or reading a missing one raises an error, as in Word.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public class Variables : IEnumerable
    {
        private readonly Document document;

        internal Variables(Document document) => this.document = document;

        public int Count { get { lock (document.Sync) return document.VariableList.Count; } }

        /// <summary>By name, or by 1-based index.</summary>
        public Variable this[object Index]
        {
            get
            {
                lock (document.Sync)
                {
                    var list = document.VariableList;
                    Variable v = Index is int i
                        ? (i >= 1 && i <= list.Count ? list[i - 1] : null)
                        : list.Find(x => string.Equals(x.Name, Index?.ToString(), StringComparison.OrdinalIgnoreCase));
                    return v ?? throw new COMException("Object has been deleted.");
                }
            }
        }

        public Variable Add(string Name, object Value = null)
        {
            if (string.IsNullOrEmpty(Name)) throw new COMException("Bad variable name.");
            lock (document.Sync)
            {
                if (document.VariableList.Exists(x => string.Equals(x.Name, Name, StringComparison.OrdinalIgnoreCase)))
                    throw new COMException("The variable name already exists.");
                var v = new Variable(document, Name) { Value = Value is System.Reflection.Missing ? "" : Value?.ToString() ?? "" };
                document.VariableList.Add(v);
                return v;
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (document.Sync) return new List<Variable>(document.VariableList).GetEnumerator();
        }
    }

    public class Variable
    {
        private readonly Document document;

        internal Variable(Document document, string name)
        {
            this.document = document;
            Name = name;
        }

        public string Name { get; }

        public string Value { get; set; } = "";

        public int Index { get { lock (document.Sync) return document.VariableList.IndexOf(this) + 1; } }

        public void Delete()
        {
            lock (document.Sync) document.VariableList.Remove(this);
        }
    }
}
