/*
 * Supplies EPiServer's hosting abstraction for unit tests that run without a web server. It keeps
 * a chain of virtual path providers and resolves virtual paths against a fixed application root of
 * "/", mapped onto Global.BaseDirectory.
 */
using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using EPiServer;
using EPiServer.Web.Hosting;

namespace SearchAndReplaceUnitTests.Environment
{
    public class EPiServerHostingEnvironment : IHostingEnvironment
    {
        private VirtualPathProvider _virtualPathProvider;

        public void RegisterVirtualPathProvider(VirtualPathProvider virtualPathProvider)
        {
            // Links the new provider to the current one through the private "_previous" field
            // (Mono's "prev"), so requests it does not handle fall through to the provider
            // registered before it.
            var previous = typeof(VirtualPathProvider).GetField("_previous", BindingFlags.Instance | BindingFlags.NonPublic) ?? typeof(VirtualPathProvider).GetField("prev", BindingFlags.Instance | BindingFlags.NonPublic);
            // The current provider is read before the property is replaced below. On the first
            // registration it is null, so that provider has nothing to fall through to.
            previous.SetValue(virtualPathProvider, VirtualPathProvider);

            VirtualPathProvider = virtualPathProvider;
        }

        public VirtualPathProvider VirtualPathProvider
        {
            get { return _virtualPathProvider; }
            private set
            {
                _virtualPathProvider = value;
            }
        }

        public String MapPath(string virtualPath)
        {
            // Example: "~/lang/a.xml" becomes "/lang/a.xml", then "lang\a.xml", and is then joined
            // to the base directory. The leading slash is trimmed because Path.Combine would treat
            // a rooted second part as the whole result and drop the base.
            return Path.Combine(ApplicationPhysicalPath, VirtualPathUtility.ToAbsolute(virtualPath, ApplicationVirtualPath).TrimStart('/').Replace('/', '\\'));

        }

        public String ApplicationID
        {
            get { return String.Empty; }
        }

        public String ApplicationPhysicalPath
        {
            get { return Global.BaseDirectory; }
        }

        public String ApplicationVirtualPath
        {
            get { return "/"; }
        }
    }
}
