using System.IO;
using System.Runtime.CompilerServices;
using Xceed.Document.NET;
using Xceed.Words.NET;

namespace Torsavex.Export
{
    public class PDFFile : File
    {
        static PDFFile()
        {
            // A call to a static method doesn't run File's static constructor by itself.
            RuntimeHelpers.RunClassConstructor(typeof(File).TypeHandle);
        }

        /// <summary>
        /// Esta clase permite crear PDF a partir de una plantilla ".docx".
        /// </summary>
        /// <param name="pathTemplate">Path de tu plantilla</param>
        /// <param name="Tittle">Titulo del documento</param>
        /// <param name="Text">Texto del documento</param>
        /// <returns>PDF en array de bytes</returns>
        public static byte[] Generate(string pathTemplate, string Tittle, string Text)
        {
            // The template file is only read; the new title and text are added to the in-memory
            // copy, and the file on disk stays unchanged.
            using (var document = DocX.Load(pathTemplate))
            {
                Paragraph paragraph = document.InsertParagraph(Tittle);
                paragraph.SpacingAfter(20);
                paragraph.InsertParagraphAfterSelf(Text);

                // Save docx document to pdf and return byte[].
                using (MemoryStream pdfDocumentStream = new MemoryStream())
                {
                    // The conversion writes PDF bytes into the stream; ToArray copies them out
                    // before both usings dispose the stream and document.
                    DocX.ConvertToPdf(document, pdfDocumentStream);
                    return pdfDocumentStream.ToArray();
                }
            }
        }

    }
}
