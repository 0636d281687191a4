// Replacement for the Windows API Code Pack's Dialogs and Shell namespaces: the program names
// them (using directives) but calls none of their members.
namespace Microsoft.WindowsAPICodePack.Dialogs
{
    internal static class NamespaceMarker
    {
    }
}

namespace Microsoft.WindowsAPICodePack.Shell
{
    internal static class NamespaceMarker
    {
    }
}
