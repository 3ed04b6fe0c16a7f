/*
 * Exposes report functions as SOAP web methods. CreateGUIDLogin, Refresh, GetReporting and
 * GetReportingXML pass their arguments unchanged to RemoteReportService and return its string
 * result; Version returns the product's full version and HelloWorld only echoes its inputs.
 */
using System;
using System.Web;
using System.Web.Services;
using MyGlobal.MyEditeur;

namespace Center.COM_WEB
{
    /// <summary>
    /// Description résumée de ComWeb
    /// </summary>
    [WebService(Namespace = "http://webservice.example/comweb/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class ComWeb : System.Web.Services.WebService
    {
        /// <summary>
        /// RemoteReportService fills isErreur and message, and both go back to the SOAP caller
        /// along with the returned string.
        /// </summary>
        [WebMethod]
        public string CreateGUIDLogin(string guidCenter, string login, out bool isErreur, out string message)
        {
            return RemoteReportService.CreateGuidLogin(guidCenter, login, out isErreur, out message);
        }

        [WebMethod]
        public string HelloWorld(string firstName, string lastName)
        {
            return "HelloWorld " + firstName + " " + lastName;
        }

        /// <summary>
        /// Refresh returns whatever LoginWithGuid gives for this guid login and project.
        /// </summary>
        [WebMethod]
        public string Refresh(string guidLogin, string projet)
        {
            return RemoteReportService.LoginWithGuid(guidLogin, projet);
        }

        [WebMethod]
        public string Version()
        {
            return Editeur.VersionComplete;
        }

        /// <summary>
        /// GetReporting and GetReportingXML take the same four arguments. This one returns
        /// FetchReportHtml's result, and the next returns GenerateReportXml's.
        /// </summary>
        [WebMethod]
        public string GetReporting(string guidLogin, string projet, string reporting, string attribut)
        {
            return RemoteReportService.FetchReportHtml(guidLogin, projet, reporting, attribut);
        }

        [WebMethod]
        public string GetReportingXML(string guidLogin, string projet, string reporting, string attribut)
        {
            return RemoteReportService.GenerateReportXml(guidLogin, projet, reporting, attribut);
        }
    }
}
