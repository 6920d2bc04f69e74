// Stand-in for the Ninject.Web.Common package, which no registry here serves. It holds only
// InRequestScope. The real scope is the web host's current HTTP request; no web host runs here,
// so no request is ever current and every resolution gets its own instance, as the package does
// when it is asked outside a request.
using Ninject.Syntax;

namespace Ninject.Web.Common
{
    public static class RequestScopeExtensions
    {
        /// <summary>
        /// Scopes the binding to the current web request; with no request current the scope is
        /// null, which Ninject treats as transient.
        /// </summary>
        public static IBindingNamedWithOrOnSyntax<T> InRequestScope<T>(this IBindingInSyntax<T> syntax)
        {
            return syntax.InScope(context => null);
        }
    }
}
