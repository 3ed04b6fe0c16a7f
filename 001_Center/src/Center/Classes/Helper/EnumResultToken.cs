namespace Center.Classes.Helper
{
    /// <summary>The answer to a token check: still cached, valid with a new token, or invalid.</summary>
    public enum EnumResultToken
    {
        Successful,
        SuccessfulWithNewToken,
        InvalidToken,
    }
}
