namespace VelriNia.Common.Types;

/// <summary>
/// Defines short names for languages that could be used in the application.
/// </summary>
public enum LanguageShortName
{
    /// <summary>
    /// Represents English language.
    /// </summary>
    En = 0,

    /// <summary>
    /// Represents German language.
    /// </summary>
    De = 1,

    /// <summary>
    /// Represents Spanish language.
    /// </summary>
    Es = 2,

    /// <summary>
    /// Represents French language.
    /// </summary>
    Fr = 3,

    /// <summary>
    /// Represents Dutch language.
    /// </summary>
    Nl = 4,

    /// <summary>
    /// Represents Portuguese language.
    /// </summary>
    Pt = 5,

    /// <summary>
    /// Represents Russian language.
    /// </summary>
    Ru = 6,

    /// <summary>
    /// Represents Ukrainian language.
    /// </summary>
    Uk = 7
}
