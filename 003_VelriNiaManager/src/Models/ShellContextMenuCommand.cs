namespace VelriNia.Manager.Models
{
    /// <summary>
    /// A command chosen in Explorer's context menu and passed on the command line: CommandId 0
    /// opens the files in VelriNia, 1 applies an action to them, 2 is not implemented.
    /// </summary>
    public class ShellContextMenuCommand
    {
        public ShellContextMenuCommand(uint commandId, string[] filePaths)
        {
            CommandId = commandId;
            FilePaths = filePaths;
        }

        public uint CommandId { get; }

        public string[] FilePaths { get; }
    }
}
