using Xceed.Words.NET;
using System.IO;

namespace Torsavex.Export
{
    public abstract class File
    {
        /// <summary>
        /// Every subclass triggers this static constructor before its first use, so the license key
        /// is set once before any DocX call.
        /// </summary>
        static File()
        {
            // Este codigo es el mismo para todos los File, crear una nueva licencia si no ce valida mas.
            string Licencia = "YOUR-XCEED-LICENSE-KEY";
            Licenser.LicenseKey = Licencia;
        }
    }
}
