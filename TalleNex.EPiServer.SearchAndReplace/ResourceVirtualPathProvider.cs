using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Caching;
using System.Web.Hosting;

namespace TalleNex.EPiServer.SearchAndReplace
{
    /// <summary>
    /// Serves the plug-in's embedded files under a virtual folder, and hands every other path on.
    /// </summary>
    internal class ResourceVirtualPathProvider : VirtualPathProvider
    {
        #region Private fields

        private readonly string _virtualFolder;
        private readonly string _resourcePrefix;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="virtualFolder">The absolute virtual folder, such as /cms/SearchAndReplace/.</param>
        /// <param name="resourcePrefix">The prefix of the embedded files' names.</param>
        public ResourceVirtualPathProvider(string virtualFolder, string resourcePrefix)
        {
            _virtualFolder = virtualFolder;
            _resourcePrefix = resourcePrefix;
        }

        #region Methods

        /// <summary>
        /// Gets a value that indicates whether a file exists in the virtual file system.
        /// </summary>
        public override bool FileExists(string virtualPath)
        {
            return GetResourceName(virtualPath) != null || (Previous != null && Previous.FileExists(virtualPath));
        }

        /// <summary>
        /// Gets a virtual file from the virtual file system.
        /// </summary>
        public override VirtualFile GetFile(string virtualPath)
        {
            string resourceName = GetResourceName(virtualPath);

            if (resourceName != null) return new ResourceVirtualFile(virtualPath, resourceName);

            return Previous != null ? Previous.GetFile(virtualPath) : null;
        }

        /// <summary>
        /// Embedded files never change, so they have no cache dependency.
        /// </summary>
        public override CacheDependency GetCacheDependency(string virtualPath, IEnumerable virtualPathDependencies, DateTime utcStart)
        {
            if (GetResourceName(virtualPath) != null) return null;

            return Previous != null ? Previous.GetCacheDependency(virtualPath, virtualPathDependencies, utcStart) : null;
        }

        /// <summary>
        /// Gets the name of the embedded file at the path, or null.
        /// </summary>
        private string GetResourceName(string virtualPath)
        {
            if (!virtualPath.StartsWith(_virtualFolder, StringComparison.OrdinalIgnoreCase)) return null;

            string resourceName = _resourcePrefix + virtualPath.Substring(_virtualFolder.Length);

            return typeof(ResourceVirtualPathProvider).Assembly.GetManifestResourceNames()
                .FirstOrDefault(current => current.Equals(resourceName, StringComparison.OrdinalIgnoreCase));
        }

        #endregion

        /// <summary>
        /// One embedded file.
        /// </summary>
        private class ResourceVirtualFile : VirtualFile
        {
            private readonly string _resourceName;

            public ResourceVirtualFile(string virtualPath, string resourceName) : base(virtualPath)
            {
                _resourceName = resourceName;
            }

            public override Stream Open()
            {
                return Assembly.GetExecutingAssembly().GetManifestResourceStream(_resourceName);
            }
        }
    }
}
