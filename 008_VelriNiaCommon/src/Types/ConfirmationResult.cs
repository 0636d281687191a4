namespace VelriNia.Common.Types;

/// <summary>
/// Defines the possible confirmation results.
/// </summary>
public enum ConfirmationResult
{
    Reject = 0,

    Cancel = 1,

    Apply = 2,

    New = 3,

    Save = 4
}
