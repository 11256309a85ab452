/*
 * Checks that each entry point of Torsavex.Export fails with the Xceed licence error instead of
 * producing a document. This covers Word and PDF output, from a template path or from bytes. After
 * every refusal it also checks the licence key that Torsavex.Export had set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Torsavex.Export;
using Xceed.Words.NET;
using Xunit;

namespace Torsavex.Tests
{
    public class ExportTests
    {
        [Fact]
        public void EveryJobStopsAtTheXceedLicenceCheck()
        {
            // GetTempFileName creates an empty file, so the path exists; the refusal comes before
            // the template would be read.
            var template = Path.GetTempFileName();
            var jobs = new Func<byte[]>[]
            {
                () => WordFile.Generate(template, "Title", "Text"),
                () => WordFile.Generate(template, new Hashtable { { "{{Name}}", "Maria" }, { "{{Empty}}", null } }),
                () => WordFile.ExportToPDF(template),
                () => WordFile.ExportToPDF(new byte[] { 1, 2, 3 }),
                () => PDFFile.Generate(template, "Title", "Text"),
                () => new WordFile().Generate(template, "Title", new List<Tuple<string, string>> { Tuple.Create("a", "b") }),
            };

            try
            {
                foreach (var job in jobs)
                {
                    // Assert.Throws requires the exact type InvalidOperationException, not a
                    // subclass.
                    var refused = Assert.Throws<InvalidOperationException>(job);
                    Assert.Equal("The Xceed licence key is missing or not valid.", refused.Message);
                    // File sets its key before any DocX call, static calls included.
                    Assert.Equal("YOUR-XCEED-LICENSE-KEY", Licenser.LicenseKey);
                }
            }
            finally
            {
                // The temporary file is removed even when an assertion fails.
                System.IO.File.Delete(template);
            }
        }
    }
}
