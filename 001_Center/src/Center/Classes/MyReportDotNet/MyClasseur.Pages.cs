using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Web;

namespace Center.Classes.MyReportDotNet
{
    public sealed partial class MyClasseur
    {
        /// <summary>
        /// The first page always comes first, before any from AutresPages; PremierePage is called
        /// even when there are no other pages.
        /// </summary>
        public IEnumerable<MyPage> EnumPages
        {
            get
            {
                yield return this.PremierePage();
                foreach (MyPage page in this.AutresPages())
                {
                    yield return page;
                }
            }
        }

        private static readonly string[] ExtensionsScannees = { ".pdf", ".tif", ".tiff", ".jpg", ".jpeg", ".png", ".bmp" };

        /// <summary>A published scan: the reporting's name ends with an image or PDF extension.</summary>
        public bool EstFichierScanne => ExtensionsScannees.Contains(System.IO.Path.GetExtension(this.Name).ToLowerInvariant());

        /// <summary>A published file of another kind: the name has another extension (a workbook has none).</summary>
        public bool EstFichierAutre => System.IO.Path.HasExtension(this.Name) && !this.EstFichierScanne;

        /// <summary>The first page of the loaded workbook, or null when it has none.</summary>
        private MyPage PremierePage()
        {
            return this.GetPages().FirstOrDefault();
        }

        private IEnumerable<MyPage> AutresPages()
        {
            return this.GetPages().Skip(1);
        }

        /// <summary>The reports of all the pages, in page order: the same instances as the pages hold.</summary>
        private void LoadReports(mrReporting.TmrReporting e)
        {
            this.SetReports(this.GetPages().SelectMany(p => p.GetReports()).ToList());
        }

        /// <summary>Enumerates the pages of the loaded workbook.</summary>
        private sealed class ClasseurPageIterator : IEnumerable<MyPage>
        {
            private readonly MyClasseur classeur;

            internal ClasseurPageIterator(int state, MyClasseur classeur)
            {
                this.classeur = classeur;
            }

            public IEnumerator<MyPage> GetEnumerator() => this.classeur.GetPages().GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
        }
    }
}
