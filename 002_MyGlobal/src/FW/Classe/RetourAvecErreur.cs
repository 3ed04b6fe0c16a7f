/*
 * Carries an operation's result, its success flag and its error message together; the properties
 * can only be set through the constructors.
 */
namespace MyGlobal.FW.Classe
{
    /// <summary>The result of an operation with, when it failed, the error message.</summary>
    public class RetourAvecErreur<T>
    {
        /// <summary>
        /// This short form always marks a failure, with the result set to default(T), such as null
        /// or 0.
        /// </summary>
        public RetourAvecErreur(string messageErreur)
            : this(default(T), false, messageErreur)
        {
        }

        public RetourAvecErreur(T retour, bool isOperationReussie, string messageErreur)
        {
            Retour = retour;
            IsOperationReussie = isOperationReussie;
            MessageErreur = messageErreur;
        }

        public T Retour { get; private set; }

        public bool IsOperationReussie { get; private set; }

        public string MessageErreur { get; private set; }
    }
}
