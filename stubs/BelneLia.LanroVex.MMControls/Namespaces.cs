// Stand-in for the host program: namespaces of its libraries that the forms import and use nothing
// from. Each holds one empty internal class so that the namespace exists.
namespace AspEngLocalization
{
    internal static class NamespaceDoc
    {
    }
}

namespace BelneLia.Resources
{
    internal static class NamespaceDoc
    {
    }
}

namespace BelneLia.LanroVex.MMUtilities
{
    internal static class NamespaceDoc
    {
    }
}

namespace BelneLia.WpfControls.Engineering.Commands
{
    internal static class NamespaceDoc
    {
    }
}

namespace BelneLia.WpfControls.Engineering.Controls.Grid
{
    internal static class NamespaceDoc
    {
    }
}

namespace BelneLia.WpfControls.Engineering.Core
{
    internal static class NamespaceDoc
    {
    }
}

namespace BelneLia.WpfControls.Engineering.Data
{
    internal static class NamespaceDoc
    {
    }
}
