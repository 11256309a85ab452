// Stand-in for Xceed Words for .NET, which no package registry here serves. It holds only the
// types and members that Torsavex.Export calls. Its licence check stays in force: it knows no
// valid key, so DocX.Load refuses every key, and a missing one, before any template is read.
// Since no document can be loaded, the members behind that check have empty bodies.
using System;
using System.Collections.Generic;
using System.IO;
using Xceed.Document.NET;

namespace Xceed.Words.NET
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    public class DocX : IDisposable
    {
        private DocX()
        {
        }

        public static DocX Load(string filename)
        {
            throw LicenceRefused();
        }

        public static DocX Load(Stream stream)
        {
            throw LicenceRefused();
        }

        private static Exception LicenceRefused()
        {
            return new InvalidOperationException("The Xceed licence key is missing or not valid.");
        }

        public static void ConvertToPdf(DocX document, Stream output)
        {
        }

        public Paragraph InsertParagraph(string text)
        {
            return null;
        }

        public Table AddTable(int rowCount, int columnCount)
        {
            return null;
        }

        public void ReplaceText(string searchValue, string newValue)
        {
        }

        public void SaveAs(Stream stream)
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace Xceed.Document.NET
{
    public enum TableDesign
    {
        GridTable4_Accent5
    }

    public enum Alignment
    {
        center
    }

    public class Paragraph
    {
        public Paragraph SpacingAfter(double spacingAfter)
        {
            return this;
        }

        public Paragraph InsertParagraphAfterSelf(string text)
        {
            return null;
        }

        public Table InsertTableAfterSelf(Table table)
        {
            return table;
        }

        public Paragraph Append(string text)
        {
            return this;
        }
    }

    public class Table
    {
        public TableDesign Design { get; set; }

        public Alignment Alignment { get; set; }

        public List<Row> Rows { get; }
    }

    public class Row
    {
        public List<Cell> Cells { get; }
    }

    public class Cell
    {
        public List<Paragraph> Paragraphs { get; }
    }
}
