// Stand-in for the client of the publisher's licence server. There is no licence server here: the
// client calls the endpoint that Web.config names (system.serviceModel/client, on 127.0.0.1), where
// nothing answers, so every call is refused (an EndpointNotFoundException or a
// CommunicationException reaches the caller).
using System.ServiceModel;

namespace Center.SerialisationService
{
    [ServiceContract(Namespace = "urn:center:serialisation")]
    public interface ProfilPortType
    {
        [OperationContract]
        string CheckLocation(string licence, string code);

        [OperationContract]
        string ActiverIdProfil(string licence, string produit, string machine, string utilisateur, string code);

        [OperationContract]
        string ActiverProfil(string licence, string editeur, string produit, string gamme, string type, string flottant,
            string codeTempo, string machine, string utilisateur, string code);

        [OperationContract]
        string DesactiverProfil(string numero, string code);

        [OperationContract]
        string ListeProfil(string ids, string code);
    }

    public class ProfilPortTypeClient : ClientBase<ProfilPortType>, ProfilPortType
    {
        public string CheckLocation(string licence, string code) => Channel.CheckLocation(licence, code);

        public string ActiverIdProfil(string licence, string produit, string machine, string utilisateur, string code)
            => Channel.ActiverIdProfil(licence, produit, machine, utilisateur, code);

        public string ActiverProfil(string licence, string editeur, string produit, string gamme, string type, string flottant,
            string codeTempo, string machine, string utilisateur, string code)
            => Channel.ActiverProfil(licence, editeur, produit, gamme, type, flottant, codeTempo, machine, utilisateur, code);

        public string DesactiverProfil(string numero, string code) => Channel.DesactiverProfil(numero, code);

        public string ListeProfil(string ids, string code) => Channel.ListeProfil(ids, code);
    }
}
