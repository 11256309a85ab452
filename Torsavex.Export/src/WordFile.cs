using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Xceed.Document.NET;
using Xceed.Words.NET;

namespace Torsavex.Export
{
    public class WordFile : File
    {
        static WordFile()
        {
            // A call to a static method doesn't run File's static constructor by itself.
            RuntimeHelpers.RunClassConstructor(typeof(File).TypeHandle);
        }

        /// <summary>
        /// Esta clase permite crear documento "docx" a partir de una plantilla en ".docx"
        /// </summary>
        /// <param name="pathTemplate">Path de tu plantilla</param>
        /// <param name="Tittle">Titulo del documento</param>
        /// <param name="Text">Parrafo del documento</param>
        /// <returns>Byte[] del documento docx</returns>
        public static byte[] Generate(string pathTemplate, string Tittle, string Text)
        {
            using (var document = DocX.Load(pathTemplate))
            {
                // Unlike the PDF version this adds no spacing after the title paragraph.
                document.InsertParagraph(Tittle).InsertParagraphAfterSelf(Text);

                using (MemoryStream stream = new MemoryStream())
                {
                    document.SaveAs(stream);
                    return stream.ToArray();
                }
            }
        }

        /// <summary>
        ///  Esta clase permite crear documento "docx" a partir de una plantilla en ".docx"
        /// </summary>
        /// <param name="pathTemplate">Path de tu plantilla</param>
        /// <param name="Tittle">Titulo del documento</param>
        /// <param name="list">Parrafos de la tabla</param>
        /// <returns></returns>
        public  byte[] Generate(string pathTemplate, string Tittle, List<Tuple<string, string>> list)
        {
            using (var document = DocX.Load(pathTemplate))
            {
                Paragraph paragraph = document.InsertParagraph(Tittle);
                paragraph.SpacingAfter(20);

                // One row per tuple, so an empty list gives a table with zero rows after the
                // title.
                Table table = document.AddTable(list.Count, 2);
                table.Design = TableDesign.GridTable4_Accent5;
                table.Alignment = Alignment.center;

                for (int i = 0; i < list.Count; i++)
                {
                    // Each row gets Item1 in the left cell and Item2 in the right, appended to the
                    // paragraph every new cell already holds.
                    table.Rows[i].Cells[0].Paragraphs[0].Append(list[i].Item1);
                    table.Rows[i].Cells[1].Paragraphs[0].Append(list[i].Item2);
                }


                //insert
                paragraph.InsertTableAfterSelf(table);

                using (MemoryStream stream = new MemoryStream())
                {
                    document.SaveAs(stream);
                    return stream.ToArray();
                }
            }
            
        }

        /// <summary>
        ///  Reemplaza valores de una plantilla en ".docx", los valores deben de estar en la ruta el key establecido
        ///  en el <paramref name="dic"/>
        /// </summary>
        /// <param name="pathTemplate">Path de la plantilla</param>
        /// <param name="dic">Diccionario algo asi {{Obigalo}} con su valor</param>
        /// <returns></returns>
        public static byte[] Generate(string pathTemplate, IDictionary dic)
        {
            using (var document = DocX.Load(pathTemplate))
            {

                // Keys are replaced in dictionary order, so a value that contains a later key's
                // text is replaced again by that key.
                foreach (DictionaryEntry item in dic)
                {
                    // A null value still clears its key from the document rather than leaving the
                    // placeholder text visible.
                    if(item.Value != null)
                        document.ReplaceText(item.Key.ToString(), item.Value.ToString());
                    else
                        document.ReplaceText(item.Key.ToString(), string.Empty);
                }

                using (MemoryStream stream = new MemoryStream())
                {
                    document.SaveAs(stream);
                    return stream.ToArray();
                }
            }

        }


        /// <summary>
        ///  Este mètodo exporta un docx a PDF.
        /// </summary>
        /// <param name="pathTemplate">Path completo de donde se leerá el documento</param>
        /// <returns>PDF</returns>
        public static byte[] ExportToPDF(string pathTemplate)
        {
            // The source file is only loaded and converted; nothing is saved back to that path.
            using (var document = DocX.Load(pathTemplate))
            {
                using (MemoryStream pdfDocumentStream = new MemoryStream())
                {
                    DocX.ConvertToPdf(document, pdfDocumentStream);
                    return pdfDocumentStream.ToArray();
                }
            }
        }

        /// <summary>
        /// Este mètodo exporta un docx a PDF.
        /// </summary>
        /// <param name="byteArrayTemplate">Array de los bytes para exportar a PDF.</param>
        /// <returns>PDF</returns>
        public static byte[] ExportToPDF(byte[] byteArrayTemplate)
        {
            // The input array backs the stream that Load reads from, so the stream stays open
            // until conversion ends.
            using (MemoryStream stream = new MemoryStream(byteArrayTemplate))
            {
                using (var document = DocX.Load(stream))
                {
                    using (MemoryStream pdfDocumentStream = new MemoryStream())
                    {
                        DocX.ConvertToPdf(document, pdfDocumentStream);
                        return pdfDocumentStream.ToArray();
                    }
                }
            }
        }
    }
}
