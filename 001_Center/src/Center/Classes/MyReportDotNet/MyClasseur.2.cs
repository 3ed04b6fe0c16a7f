using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using System.Web;
using MyGlobal.FW.Classes;
using MyGlobal.FW.Classes.MyReportDotNet;
using MyGlobal.FW.Classes.MyReportDotNet.MyMDICloud;
using MyReportDotNet;
using MyTableur.FW.Classes;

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
                yield break;
            }
        }
    }
}
