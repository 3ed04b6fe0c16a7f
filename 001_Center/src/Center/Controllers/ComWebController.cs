/*
 * Exposes thin HTTP GET endpoints under api/1.0/comweb that pass route segments straight to
 * RemoteReportService and return its string results, plus the full editor version at the route
 * root. Only CreateGUIDLogin reshapes its output, packing the service's out parameters together
 * with the GUID into a Result data contract. Web API binds route tokens to parameters
 * case-insensitively, so {guidlogin} fills guidLogin.
 */
using System;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Web.Http;
using System.Web.Script.Serialization;
using Center.Classes;
using Center.Classes.MyReportDotNet;
using Center.Classes.Helper;

namespace Center.Controllers
{
    [RoutePrefix("api/1.0/comweb")]
    public sealed class ComWebController : ApiController
    {
        public ComWebController()
        {
        }

        [HttpGet, Route("")]
        public string Version()
        {
            string _sResult = MyGlobal.MyEditeur.Editeur.VersionComplete;
            return _sResult;
        }

        [HttpGet, Route("helloworld/{firstName}/{lastName}")]
		public string HelloWorld(string firstName, string lastName)
		{
            string _sResult = "Hello " + firstName + " " + lastName;
			return _sResult;
		}

        [HttpGet, Route("createguidlogin/{guidcenter}/{login}")]
		public Result CreateGUIDLogin(string guidCenter, string login)
        {
            // Errors come back through the out flags. The GUID is passed through whatever its
            // value, so a caller has to check IsErreur before using Guid.
            string sGUID = RemoteReportService.CreateGuidLogin(guidCenter, login, out bool _bIsError, out string _sError);
            Result _cResult = new Result(sGUID, _bIsError, _sError);
            return _cResult;
        }

        [HttpGet, Route("refresh/{guidlogin}/{projet}")]
		public string Refresh(string guidLogin, string projet)
		{
            // The service's string is returned unchanged, with no error wrapping as in
            // CreateGUIDLogin.
            string sReporting = RemoteReportService.LoginWithGuid(guidLogin, projet);
            return sReporting;
        }

        [HttpGet, Route("reporting/{guidlogin}/{projet}/{reporting}/{attribut}")]
        public string GetReporting(string guidLogin, string projet, string reporting, string attribut)
        {
            string sReporting = RemoteReportService.FetchReportHtml(guidLogin, projet, reporting, attribut);
            return sReporting;
        }

        [HttpGet, Route("reportingxml/{guidlogin}/{projet}/{reporting}/{attribut}")]
        public string GetReportingXML(string guidLogin, string projet, string reporting, string attribut)
        {
            string sReporting = RemoteReportService.GenerateReportXml(guidLogin, projet, reporting, attribut);
            return sReporting;
        }
    }

    //=====================================

    [DataContract]
	public sealed class Result
	{
		/// <summary>
		/// Carries the outcome of CreateGUIDLogin; only the members marked DataMember take part in
		/// the DataContract serialization.
		/// </summary>
		public Result(string guid, bool isErreur, string erreur)
		{
			Guid = guid;
			IsErreur = isErreur;
			Erreur = erreur;
		}

		[DataMember]
		public string Guid { get; set; }

        [DataMember]
		public bool IsErreur { get; set; }

        [DataMember]
		public string Erreur { get; set; }
	}
}
