namespace VelriNia.Common.Types;

/// <summary>
/// Defines the cryptographic providers used for entries.
/// </summary>
public enum EntryCryptoProvider
{
    Md5 = 0,

    Sha1 = 1,

    Md5X = 2,
    
    Sha1X = 3
}
