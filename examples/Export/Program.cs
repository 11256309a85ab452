// Fills a .docx template through WordFile.Generate(template, dictionary) and writes the result:
// dotnet run --project examples/Export -- template.docx filled.docx
// With the Xceed stand-in in stubs/Xceed the licence check refuses every key, so this reports it.
using System;
using System.Collections;
using Torsavex.Export;

try
{
    var values = new Hashtable { { "{{Nome}}", "Maria Silva Santos" }, { "{{Data}}", DateTime.Today.ToString("dd-MM-yyyy") } };
    System.IO.File.WriteAllBytes(args[1], WordFile.Generate(args[0], values));
    Console.WriteLine($"Wrote {args[1]}");
    return 0;
}
catch (Exception refused)
{
    Console.WriteLine($"Not generated: {refused.Message}");
    return 1;
}
