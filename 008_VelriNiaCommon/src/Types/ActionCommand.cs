namespace VelriNia.Common.Types;

/// <summary>
/// Defines the actions that can be taken.
/// </summary>
public enum ActionCommand
{
    /// <summary>
    /// Represents no specific action or an undefined state.
    /// </summary>
    None = 0,

    /// <summary>
    /// Represents an action to cancel a current operation.
    /// </summary>
    Cancel = 1,

    /// <summary>
    /// Represents an action to start an operation.
    /// </summary>
    Start = 2,

    /// <summary>
    /// Represents an action to run an operation.
    /// </summary>
    Run = 3,

    /// <summary>
    /// Represents an action to pause an ongoing operation.
    /// </summary>
    Pause = 4,

    /// <summary>
    /// Represents an action to stop an ongoing operation.
    /// </summary>
    Stop = 5,

    /// <summary>
    /// Represents an action to indicate that an operation has been completed.
    /// </summary>
    Done = 6,

    /// <summary>
    /// Represents an action to finish an operation, similar to 'Done' but may imply a finalization.
    /// </summary>
    Finish = 7,

    /// <summary>
    /// Represents an action to indicate a warning.
    /// </summary>
    Warning = 8,

    /// <summary>
    /// Represents an action to indicate an error has occurred.
    /// </summary>
    Error = 9,

    /// <summary>
    /// Represents a stopping operation, during which queued work is ignored.
    /// </summary>
    Stopping = 10,

    /// <summary>
    /// Represents an action to initialize a window region from the given region data.
    /// </summary>
    InitializeRegion = 11
}
