// Stand-in for the Office core interop namespace (Microsoft.Office.Core): Office cannot run here and no interop
// package is served. The program only names the namespace in using lines and calls nothing in it; this type
// only makes the namespace exist.
namespace Microsoft.Office.Core
{
    internal sealed class CoreNamespace
    {
    }
}
