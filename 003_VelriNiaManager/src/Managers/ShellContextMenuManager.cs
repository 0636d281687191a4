using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using VelriNia.Common.Log;
using VelriNia.WindowsHost;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Adds the program's commands to Explorer's context menu, or removes them: registers (or
    /// unregisters) the shell extension VelriNia.ShellContextMenu.dll of the program's folder for
    /// COM, which runs its own registration with Explorer. Needs administrator rights. Without
    /// Windows there is no Explorer, and nothing is registered.
    /// </summary>
    public class ShellContextMenuManager
    {
        private const string ShellExtensionFileName = "VelriNia.ShellContextMenu.dll";

        private readonly string _shellExtensionPath;

        public ShellContextMenuManager(string applicationDirectoryPath)
        {
            _shellExtensionPath = Path.Combine(applicationDirectoryPath ?? string.Empty, ShellExtensionFileName);
        }

        public bool RegisterShellContextMenu() => Register(true);

        public bool UnRegisterShellContextMenu() => Register(false);

        private bool Register(bool register)
        {
            if (!Platform.IsWindows)
            {
                Log.Warning("ShellContextMenuManager: there is no Explorer to add the context menu commands to.");
                return false;
            }

            if (!File.Exists(_shellExtensionPath))
            {
                Log.Warning($"ShellContextMenuManager: the shell extension does not exist: {_shellExtensionPath}");
                return false;
            }

            try
            {
                var assembly = Assembly.LoadFrom(_shellExtensionPath);
                var registration = new RegistrationServices();
                return register
                    ? registration.RegisterAssembly(assembly, AssemblyRegistrationFlags.SetCodeBase)
                    : registration.UnregisterAssembly(assembly);
            }
            catch (Exception ex) when (ex is IOException || ex is BadImageFormatException || ex is UnauthorizedAccessException || ex is TargetInvocationException || ex is InvalidOperationException)
            {
                Log.Error($"ShellContextMenuManager.Register({register}) ==> Error: {ex.Message}", ex);
                return false;
            }
        }
    }
}
