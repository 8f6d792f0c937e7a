<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="EPiServer.Configuration" %>
<%@ Import Namespace="EPiServer.Framework.Initialization" %>
<%@ Import Namespace="EPiServer.PlugIn" %>
<script runat="server">
    // The example host's admin menu: the admin-menu plug-ins, as their loaders offer them.
    protected IEnumerable<GuiPlugInAttribute> AdminPlugIns()
    {
        foreach (Type type in InitializationModule.GetAssemblies(HostType.WebApplication).SelectMany(assembly => assembly.GetTypes()))
        {
            var attribute = (GuiPlugInAttribute) Attribute.GetCustomAttribute(type, typeof(GuiPlugInAttribute));

            if (attribute == null || (attribute.Area & PlugInArea.AdminMenu) == 0) continue;

            PlugInDescriptor[] descriptors = typeof(ICustomPlugInLoader).IsAssignableFrom(type)
                                                 ? ((ICustomPlugInLoader) Activator.CreateInstance(type)).List()
                                                 : new[] { PlugInDescriptor.Load(type) };

            foreach (PlugInDescriptor descriptor in descriptors)
            {
                yield return (GuiPlugInAttribute) descriptor.GetAttribute(typeof(GuiPlugInAttribute));
            }
        }
    }
</script>
<!DOCTYPE html>
<html>
<head><title>Admin</title></head>
<body>
    <h1>Admin</h1>
    <ul>
    <% foreach (GuiPlugInAttribute plugIn in AdminPlugIns()) { %>
        <li><a href="<%= ResolveUrl(Settings.Instance.UIUrl + plugIn.Url) %>"><%= HttpUtility.HtmlEncode(plugIn.DisplayName) %></a>: <%= HttpUtility.HtmlEncode(plugIn.Description) %></li>
    <% } %>
    </ul>
</body>
</html>
