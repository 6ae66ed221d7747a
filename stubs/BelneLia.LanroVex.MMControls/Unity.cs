// Stand-in for the host program's dependency container (Microsoft.Practices.Unity is served by no
// registry): the one interface that the forms are handed. The host program implements it.
using System;

namespace Microsoft.Practices.Unity
{
    public interface IUnityContainer
    {
        /// <summary>
        /// The instance registered for the type under the name; null where there is none.
        /// </summary>
        object Resolve(Type type, string name);
    }
}
