// Stand-in for the EPiServer CMS (the host, not rebuilt): its settings, start-up, hosting,
// plug-in and class-factory types, only the members that the plug-in and its tests call.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.Hosting;

namespace EPiServer.Configuration
{
    /// <summary>
    /// The host's settings, read from the "episerver" section.
    /// </summary>
    public class Settings : ConfigurationSection
    {
        private static Settings _all;
        private static Settings _instance;

        public static Settings Instance
        {
            get { return _instance ?? (_instance = ConfigurationManager.GetSection("episerver") as Settings ?? new Settings()); }
            set { _instance = value; }
        }

        [ConfigurationProperty("connectionStringName", DefaultValue = "EPiServerDB")]
        public string ConnectionStringName
        {
            get { return (string) this["connectionStringName"]; }
            set { this["connectionStringName"] = value; }
        }

        /// <summary>
        /// Gets or sets the application-relative path of the CMS user interface, such as "~/cms/".
        /// </summary>
        [ConfigurationProperty("uiUrl", DefaultValue = "~/cms/")]
        public string UIUrl
        {
            get { return (string) this["uiUrl"]; }
            set { this["uiUrl"] = value; }
        }

        [ConfigurationProperty("uiShowGlobalizationUserInterface", DefaultValue = false)]
        public bool UIShowGlobalizationUserInterface
        {
            get { return (bool) this["uiShowGlobalizationUserInterface"]; }
            set { this["uiShowGlobalizationUserInterface"] = value; }
        }

        public static void InitializeAllSettings(System.Configuration.Configuration configuration)
        {
            _all = configuration.GetSection("episerver") as Settings;

            if (_all == null) throw new ConfigurationErrorsException("The configuration has no episerver section");
        }

        public static Settings MapHostToSettings(string hostName, bool fallback)
        {
            // This stub ignores the host name and the fallback flag and gives the settings read by
            // InitializeAllSettings, else Instance, whereas EPiServer chooses the site settings
            // that match the host name.
            return _all ?? Instance;
        }
    }
}

namespace EPiServer.Framework.Initialization
{
    using EPiServer.PlugIn;

    public enum HostType
    {
        WebApplication,
        TestFramework
    }

    public class SiteMappingConfiguration
    {
        public static SiteMappingConfiguration Instance { get; set; }
    }

    public static class InitializationModule
    {
        /// <summary>
        /// Starts the host: calls the public static Start() of every plug-in attribute class in
        /// the application's assemblies.
        /// </summary>
        public static void FrameworkInitialization(HostType hostType)
        {
            if (Global.BaseDirectory == null) Global.BaseDirectory = HttpRuntime.AppDomainAppPath;

            foreach (Type type in GetAssemblies(hostType).SelectMany(GetTypes).Where(type => type.IsSubclassOf(typeof(PlugInAttribute))))
            {
                MethodInfo start = type.GetMethod("Start", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);

                if (start != null) start.Invoke(null, null);
            }
        }

        /// <summary>
        /// Gets the web application's assemblies, or those in the application folder.
        /// </summary>
        public static IEnumerable<Assembly> GetAssemblies(HostType hostType)
        {
            if (hostType == HostType.WebApplication) return BuildManager.GetReferencedAssemblies().Cast<Assembly>();

            var assemblies = new List<Assembly>();

            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try
                {
                    assemblies.Add(Assembly.Load(AssemblyName.GetAssemblyName(file)));
                }
                catch (Exception)
                {
                    // not a loadable assembly
                }
            }

            return assemblies;
        }

        private static IEnumerable<Type> GetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                return exception.Types.Where(type => type != null);
            }
        }
    }
}

namespace EPiServer.Web.Hosting
{
    public interface IHostingEnvironment
    {
        void RegisterVirtualPathProvider(VirtualPathProvider virtualPathProvider);

        VirtualPathProvider VirtualPathProvider { get; }

        string MapPath(string virtualPath);
    }

    public static class GenericHostingEnvironment
    {
        private static IHostingEnvironment _instance;

        /// <summary>
        /// Gets or sets the hosting environment; by default ASP.NET's.
        /// </summary>
        public static IHostingEnvironment Instance
        {
            get { return _instance ?? (_instance = new AspNetHostingEnvironment()); }
            set { _instance = value; }
        }

        private class AspNetHostingEnvironment : IHostingEnvironment
        {
            public void RegisterVirtualPathProvider(VirtualPathProvider virtualPathProvider)
            {
                HostingEnvironment.RegisterVirtualPathProvider(virtualPathProvider);
            }

            public VirtualPathProvider VirtualPathProvider
            {
                get { return HostingEnvironment.VirtualPathProvider; }
            }

            /// <summary>
            /// Maps on any thread, also outside a request.
            /// </summary>
            public string MapPath(string virtualPath)
            {
                return Path.Combine(HostingEnvironment.ApplicationPhysicalPath, VirtualPathUtility.ToAppRelative(virtualPath).TrimStart('~', '/'));
            }
        }
    }
}

namespace EPiServer.PlugIn
{
    /// <summary>
    /// Marks a plug-in; the host calls the public static Start() of every subclass at start-up.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PlugInAttribute : Attribute
    {
        public string DisplayName { get; set; }

        public string Description { get; set; }
    }

    [Flags]
    public enum PlugInArea
    {
        None = 0,
        AdminMenu = 1
    }

    /// <summary>
    /// A plug-in page; a relative Url is resolved against the CMS user interface path.
    /// </summary>
    public class GuiPlugInAttribute : PlugInAttribute
    {
        public PlugInArea Area { get; set; }

        public string Url { get; set; }
    }

    public interface ICustomPlugInLoader
    {
        PlugInDescriptor[] List();
    }

    public class PlugInDescriptor
    {
        public Type PlugInType { get; private set; }

        public static PlugInDescriptor Load(Type plugInType)
        {
            return new PlugInDescriptor { PlugInType = plugInType };
        }

        public PlugInAttribute GetAttribute(Type attributeType)
        {
            return (PlugInAttribute) Attribute.GetCustomAttribute(PlugInType, attributeType);
        }
    }
}

namespace EPiServer.BaseLibrary
{
    using EPiServer.Implementation;

    public interface IRuntimeCache
    {
    }

    public static class ClassFactory
    {
        public static DefaultBaseLibraryFactory Instance { get; set; }

        public static void RegisterClass(Type type, Type implementation)
        {
            Instance.Classes[type] = implementation;
        }
    }
}

namespace EPiServer.Implementation
{
    using EPiServer.BaseLibrary;

    public class DefaultBaseLibraryFactory
    {
        public DefaultBaseLibraryFactory(string configuration)
        {
            Classes = new Dictionary<Type, Type>();
        }

        public Dictionary<Type, Type> Classes { get; private set; }
    }

    public class DefaultRuntimeCache : IRuntimeCache
    {
    }
}
