namespace VelriNia.Pastebin
{
    /// <summary>
    /// Who can see a paste. The numeric value is the code sent to the paste site as
    /// api_paste_private and read back from user_private.
    /// </summary>
    public enum Visibility
    {
        Public = 0,
        Unlisted = 1,
        Private = 2
    }
}
