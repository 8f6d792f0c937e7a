/*
 * Gives unit tests typed access to non-public static and instance members of four types in the
 * search-and-replace assembly, by reflection through the test framework's PrivateType and
 * PrivateObject. Each wrapper class builds one PrivateType in its static constructor from an
 * assembly-qualified name and a full type name. Static members go through InvokeStatic,
 * GetStaticField and SetStaticField on that PrivateType. Instance members go through Invoke,
 * GetField and SetField on the PrivateObject that the BaseShadow base keeps for a wrapped object.
 * Property reads and writes call the target's get_ and set_ accessor methods by name, while field
 * members read and write the backing fields directly and skip those accessors.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TalleNex.EPiServer.SearchAndReplace.Configuration {

/// <summary>
/// The attribute's string is the full name of the type this class reaches, and each member below
/// carries the name of the target member it maps to in its own attribute.
/// </summary>
[ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.Configuration.ConfigurationHelper")]
public class ConfigurationHelper_Accessor : BaseShadow {
    /// <summary>
    /// The PrivateObject passed in must already wrap an object of the target type. All members of
    /// this class are static, so a wrapper instance adds nothing beyond what AttachShadow returns.
    /// </summary>
    public ConfigurationHelper_Accessor (PrivateObject instance) : 
            base(instance) {
    }
    
    /// <summary>
    /// Exposes the same PrivateType used internally, so a test can call static members of the
    /// target that this class does not wrap.
    /// </summary>
    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }
    
    /// <summary>
    /// Wraps an existing object and tells PrivateObject to treat it as the target type rather than
    /// as its runtime type.
    /// </summary>
    public static ConfigurationHelper_Accessor AttachShadow (object instance) {
        return new ConfigurationHelper_Accessor(new PrivateObject(instance, m_privateType));
    }
    
    /// <summary>
    /// Shared by every static member of this class and assigned once, by the static constructor.
    /// </summary>
    protected static PrivateType m_privateType;
    
    /// <summary>
    /// Runs once, before the first use of any member. If the assembly or type cannot be found, the
    /// PrivateType constructor throws, the runtime reports a TypeInitializationException, and every
    /// later use of this class fails the same way.
    /// </summary>
    static ConfigurationHelper_Accessor () {
        m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Configuration.ConfigurationHelper");
    }
    
    /// <summary>
    /// The number after the @ matches the parameter count of the mapped method. For example
    /// get_Enabled@0 takes none, Translate@1 takes one and SearchAndReplace@2 takes two.
    /// </summary>
    [ShadowingAttribute("Enabled")]
    public static bool Enabled {
        [ShadowingAttribute("get_Enabled@0")]
        get {
            // An empty type array selects the parameterless method get_Enabled, which is the
            // compiled getter of the static property. The values array must have the same length
            // as the types array.
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_Enabled", types, values);
            // The unboxing cast succeeds only if the getter returned a boxed bool; a null result
            // would throw NullReferenceException here.
            return (bool)objectValue;
        }
    }
    
    [ShadowingAttribute("AllowDeletionOfSearchAndReplaces")]
    public static bool AllowDeletionOfSearchAndReplaces {
        [ShadowingAttribute("get_AllowDeletionOfSearchAndReplaces@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_AllowDeletionOfSearchAndReplaces", types, values);
            // This getter and the ones below follow the same pattern as Enabled and differ only in
            // the accessor name they call and the type they cast to.
            return (bool)objectValue;
        }
    }
    
    [ShadowingAttribute("AllowUpdatingOfDynamicProperties")]
    public static bool AllowUpdatingOfDynamicProperties {
        [ShadowingAttribute("get_AllowUpdatingOfDynamicProperties@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_AllowUpdatingOfDynamicProperties", types, values);
            return (bool)objectValue;
        }
    }
    
    [ShadowingAttribute("DisableApproveAndRollbackButtonsIfSearchNotCompleted")]
    public static bool DisableApproveAndRollbackButtonsIfSearchNotCompleted {
        [ShadowingAttribute("get_DisableApproveAndRollbackButtonsIfSearchNotCompleted@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_DisableApproveAndRollbackButtonsIfSearchNotCompleted", types, values);
            return (bool)objectValue;
        }
    }
    
    [ShadowingAttribute("AllowMarkupToBeReplacedIfFindTextIsMarkup")]
    public static bool AllowMarkupToBeReplacedIfFindTextIsMarkup {
        [ShadowingAttribute("get_AllowMarkupToBeReplacedIfFindTextIsMarkup@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_AllowMarkupToBeReplacedIfFindTextIsMarkup", types, values);
            return (bool)objectValue;
        }
    }
    
    [ShadowingAttribute("AllowedRoles")]
    public static System.Collections.ObjectModel.ReadOnlyCollection<string> AllowedRoles {
        [ShadowingAttribute("get_AllowedRoles@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_AllowedRoles", types, values);
            // This is a reference cast, so a null result passes through as null, and an object of
            // any other type throws InvalidCastException.
            return (System.Collections.ObjectModel.ReadOnlyCollection<string>)objectValue;
        }
    }
    
    [ShadowingAttribute("XmlFilePathType")]
    public static XmlFilePathType XmlFilePathType {
        [ShadowingAttribute("get_XmlFilePathType@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_XmlFilePathType", types, values);
            // The cast unboxes the returned value into XmlFilePathType, the enum type this
            // accessor declares for the property.
            return (XmlFilePathType)objectValue;
        }
    }
    
    [ShadowingAttribute("XmlFilePath")]
    public static string XmlFilePath {
        [ShadowingAttribute("get_XmlFilePath@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_XmlFilePath", types, values);
            // A string cast lets null through unchanged, so callers must handle a missing path
            // themselves.
            return (string)objectValue;
        }
    }
    
    [ShadowingAttribute("DataHelperFullTypeName")]
    public static string DataHelperFullTypeName {
        [ShadowingAttribute("get_DataHelperFullTypeName@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_DataHelperFullTypeName", types, values);
            return (string)objectValue;
        }
    }
    
    [ShadowingAttribute("ConnectionStringName")]
    public static string ConnectionStringName {
        [ShadowingAttribute("get_ConnectionStringName@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_ConnectionStringName", types, values);
            return (string)objectValue;
        }
    }
    
    [ShadowingAttribute("CreateTablesAndStoredProcedures")]
    public static bool CreateTablesAndStoredProcedures {
        [ShadowingAttribute("get_CreateTablesAndStoredProcedures@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_CreateTablesAndStoredProcedures", types, values);
            return (bool)objectValue;
        }
    }
    
    [ShadowingAttribute("ExcludedPageTypeNames")]
    public static System.Collections.ObjectModel.ReadOnlyCollection<string> ExcludedPageTypeNames {
        [ShadowingAttribute("get_ExcludedPageTypeNames@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_ExcludedPageTypeNames", types, values);
            return (System.Collections.ObjectModel.ReadOnlyCollection<string>)objectValue;
        }
    }
    
    [ShadowingAttribute("ExcludedPropertyNames")]
    public static System.Collections.ObjectModel.ReadOnlyCollection<string> ExcludedPropertyNames {
        [ShadowingAttribute("get_ExcludedPropertyNames@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_ExcludedPropertyNames", types, values);
            return (System.Collections.ObjectModel.ReadOnlyCollection<string>)objectValue;
        }
    }
    
    [ShadowingAttribute("ProgressRefreshRate")]
    public static int ProgressRefreshRate {
        [ShadowingAttribute("get_ProgressRefreshRate@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateType.InvokeStatic("get_ProgressRefreshRate", types, values);
            // Unboxed as int. There is no range check, so whatever number the target returns is
            // passed on as it is.
            return (int)objectValue;
        }
    }
    
    /// <summary>
    /// Calls the target's static parameterless Initialise. Since InvokeStatic's return is ignored,
    /// only side effects on static state are observable, for example through the field members
    /// below.
    /// </summary>
    [ShadowingAttribute("Initialise@0")]
    public static void Initialise () {
        Type[] types = new Type[0];
        object[] values = new object[0];
        m_privateType.InvokeStatic("Initialise", types, values);
        return;
    }
    
    /// <summary>
    /// Reads and writes the private static field directly and does not go through any property
    /// getter on the target.
    /// </summary>
    [ShadowingAttribute("_config")]
    public static SearchAndReplaceConfiguration_Accessor _config {
        get {
            Object objectValue = m_privateType.GetStaticField("_config");
            // A null field returns null instead of a wrapper, so a test can tell whether the field
            // has been set.
            if ((objectValue == null)) {
                return null;
            }
            // Wraps the stored object in its own accessor type, so its members stay reachable with
            // typed calls.
            return SearchAndReplaceConfiguration_Accessor.AttachShadow(objectValue);
        }
        set {
            Object objectValue = value;
            // If a wrapper is assigned, the object it wraps is stored instead, so the field keeps
            // an object of its declared type. A raw object or null is stored as it is.
            BaseShadow shadow = objectValue as BaseShadow;
            if ((shadow != null)) {
                objectValue = shadow.Target;
            }
            m_privateType.SetStaticField("_config", objectValue);
        }
    }
    
    [ShadowingAttribute("_excludedPageTypesNames")]
    public static System.Collections.ObjectModel.ReadOnlyCollection<string> _excludedPageTypesNames {
        get {
            // Reads the field itself and does not call the ExcludedPageTypeNames getter, so it
            // shows the state before or after that getter has run.
            Object objectValue = m_privateType.GetStaticField("_excludedPageTypesNames");
            try {
                // A null field casts to null without an exception.
                return ((System.Collections.ObjectModel.ReadOnlyCollection<string>)(objectValue));
            }
            catch (InvalidCastException) {
                Type type = typeof(System.Collections.ObjectModel.ReadOnlyCollection<string>);
                if ((type.IsSubclassOf(typeof(BaseShadow)) == true)) {
                    System.Reflection.MethodInfo attachShadowMethod = type.GetMethod("AttachShadow");
                    Object result = attachShadowMethod.Invoke(null, new object[] {
                                objectValue});
                    return ((System.Collections.ObjectModel.ReadOnlyCollection<string>)(result));
                }
                // Any value that is not a ReadOnlyCollection<string> ends here, and the bare throw
                // rethrows the InvalidCastException with its original stack trace.
                throw;
            }
        }
        set {
            // Stores the value as given, with no unwrapping. Null clears the field, and a
            // collection set here is what later reads of the field return.
            m_privateType.SetStaticField("_excludedPageTypesNames", value);
        }
    }
    
    [ShadowingAttribute("_excludedPropertyNames")]
    public static System.Collections.ObjectModel.ReadOnlyCollection<string> _excludedPropertyNames {
        get {
            // Same read pattern as _excludedPageTypesNames, applied to the property-name field.
            Object objectValue = m_privateType.GetStaticField("_excludedPropertyNames");
            try {
                return ((System.Collections.ObjectModel.ReadOnlyCollection<string>)(objectValue));
            }
            catch (InvalidCastException) {
                Type type = typeof(System.Collections.ObjectModel.ReadOnlyCollection<string>);
                if ((type.IsSubclassOf(typeof(BaseShadow)) == true)) {
                    System.Reflection.MethodInfo attachShadowMethod = type.GetMethod("AttachShadow");
                    Object result = attachShadowMethod.Invoke(null, new object[] {
                                objectValue});
                    return ((System.Collections.ObjectModel.ReadOnlyCollection<string>)(result));
                }
                throw;
            }
        }
        set {
            // Overwrites the private static field directly, and the new value persists for the
            // rest of the AppDomain.
            m_privateType.SetStaticField("_excludedPropertyNames", value);
        }
    }
    
    [ShadowingAttribute("_allowedRoles")]
    public static System.Collections.ObjectModel.ReadOnlyCollection<string> _allowedRoles {
        get {
            // Same read pattern, applied to the roles field; null comes back as null.
            Object objectValue = m_privateType.GetStaticField("_allowedRoles");
            try {
                return ((System.Collections.ObjectModel.ReadOnlyCollection<string>)(objectValue));
            }
            catch (InvalidCastException) {
                Type type = typeof(System.Collections.ObjectModel.ReadOnlyCollection<string>);
                if ((type.IsSubclassOf(typeof(BaseShadow)) == true)) {
                    System.Reflection.MethodInfo attachShadowMethod = type.GetMethod("AttachShadow");
                    Object result = attachShadowMethod.Invoke(null, new object[] {
                                objectValue});
                    return ((System.Collections.ObjectModel.ReadOnlyCollection<string>)(result));
                }
                throw;
            }
        }
        set {
            // Replaces the roles field without calling any target code.
            m_privateType.SetStaticField("_allowedRoles", value);
        }
    }
}

}

namespace TalleNex.EPiServer.SearchAndReplace {

/// <summary>
/// Wraps the target's static translation helpers and their cached XML document field.
/// </summary>
[ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.LanguageHelper")]
public class LanguageHelper_Accessor : BaseShadow {
    public LanguageHelper_Accessor (PrivateObject instance) : 
            base(instance) {
    }
    
    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }
    
    public static LanguageHelper_Accessor AttachShadow (object instance) {
        return new LanguageHelper_Accessor(new PrivateObject(instance, m_privateType));
    }
    
    protected static PrivateType m_privateType;
    
    static LanguageHelper_Accessor () {
        // Same one-time PrivateType setup as the configuration wrapper, here naming
        // LanguageHelper.
        m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.LanguageHelper");
    }
    
    /// <summary>
    /// The type array is fixed to string, so the one-string overload is chosen even when xpath is
    /// null, where no runtime type could be inferred from the argument.
    /// </summary>
    [ShadowingAttribute("Translate@1")]
    public static string Translate (string xpath) {
        Type[] types = new Type[1];
        types[0] = typeof(string);
        object[] values = new object[1];
        values[0] = xpath;
        Object objectValue = m_privateType.InvokeStatic("Translate", types, values);
        return ((string)(objectValue));
    }
    
    /// <summary>
    /// Calls GetFallbackText with the same single string argument and the same overload selection
    /// as Translate, and returns the result as a string or null.
    /// </summary>
    [ShadowingAttribute("GetFallbackText@1")]
    public static string GetFallbackText (string xpath) {
        Type[] types = new Type[1];
        types[0] = typeof(string);
        object[] values = new object[1];
        values[0] = xpath;
        Object objectValue = m_privateType.InvokeStatic("GetFallbackText", types, values);
        return ((string)(objectValue));
    }
    
    /// <summary>
    /// A private static XmlDocument field. A value set here stays in place for every later call in
    /// the same AppDomain until it is set again.
    /// </summary>
    [ShadowingAttribute("_document")]
    public static System.Xml.XmlDocument _document {
        get {
            Object objectValue = m_privateType.GetStaticField("_document");
            return ((System.Xml.XmlDocument)(objectValue));
        }
        set {
            m_privateType.SetStaticField("_document", value);
        }
    }
}

/// <summary>
/// Mixes instance members, which need a wrapped page object, with static members, which go straight
/// to the type.
/// </summary>
[ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.SearchAndReplacePage")]
public class SearchAndReplacePage_Accessor : BaseShadow {
    public SearchAndReplacePage_Accessor (PrivateObject instance) : 
            base(instance) {
    }
    
    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }
    
    /// <summary>
    /// Needs an existing page instance; the instance members below then run against that object.
    /// </summary>
    public static SearchAndReplacePage_Accessor AttachShadow (object instance) {
        return new SearchAndReplacePage_Accessor(new PrivateObject(instance, m_privateType));
    }
    
    protected static PrivateType m_privateType;
    
    static SearchAndReplacePage_Accessor () {
        m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.SearchAndReplacePage");
    }
    
    [ShadowingAttribute("RequestType")]
    public string RequestType {
        [ShadowingAttribute("get_RequestType@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            // Instance members call Invoke on the wrapped page object, so a wrapper built around
            // the wrong object fails when the method is looked up or invoked.
            Object objectValue = m_privateObject.Invoke("get_RequestType", types, values);
            return ((string)(objectValue));
        }
    }
    
    [ShadowingAttribute("SearchAndReplaceId")]
    public System.Guid SearchAndReplaceId {
        [ShadowingAttribute("get_SearchAndReplaceId@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateObject.Invoke("get_SearchAndReplaceId", types, values);
            // Unboxed as Guid, so a null result would throw rather than give Guid.Empty.
            return ((System.Guid)(objectValue));
        }
    }
    
    [ShadowingAttribute("OnLoad@1")]
    public virtual void OnLoad (System.EventArgs e) {
        Type[] types = new Type[1];
        types[0] = typeof(System.EventArgs);
        object[] values = new object[1];
        values[0] = e;
        m_privateObject.Invoke("OnLoad", types, values);
        return;
    }
    
    [ShadowingAttribute("PageLoadController@0")]
    public void PageLoadController () {
        Type[] types = new Type[0];
        object[] values = new object[0];
        // Runs the page's parameterless PageLoadController on the wrapped instance and discards
        // any return value.
        m_privateObject.Invoke("PageLoadController", types, values);
        return;
    }
    
    [ShadowingAttribute("SearchAndReplace@2")]
    public static void SearchAndReplace (System.Web.UI.HtmlTextWriter textWriter, int[] status) {
        Type[] types = new Type[2];
        types[0] = typeof(System.Web.UI.HtmlTextWriter);
        types[1] = typeof(int[]);
        object[] values = new object[2];
        values[0] = textWriter;
        values[1] = status;
        m_privateType.InvokeStatic("SearchAndReplace", types, values);
        return;
    }
    
    [ShadowingAttribute("Publish@2")]
    public static void Publish (System.Web.UI.HtmlTextWriter textWriter, int[] status) {
        Type[] types = new Type[2];
        types[0] = typeof(System.Web.UI.HtmlTextWriter);
        types[1] = typeof(int[]);
        object[] values = new object[2];
        values[0] = textWriter;
        values[1] = status;
        m_privateType.InvokeStatic("Publish", types, values);
        return;
    }
    
    [ShadowingAttribute("Rollback@2")]
    public static void Rollback (System.Web.UI.HtmlTextWriter textWriter, int[] status) {
        Type[] types = new Type[2];
        types[0] = typeof(System.Web.UI.HtmlTextWriter);
        types[1] = typeof(int[]);
        object[] values = new object[2];
        values[0] = textWriter;
        values[1] = status;
        m_privateType.InvokeStatic("Rollback", types, values);
        return;
    }
    
    /// <summary>
    /// Read-only: there is no setter, so the logger field cannot be replaced through this wrapper.
    /// </summary>
    [ShadowingAttribute("_logger")]
    public log4net.ILog _logger {
        get {
            Object objectValue = m_privateObject.GetField("_logger");
            return ((log4net.ILog)(objectValue));
        }
    }
}

/// <summary>
/// Derives from EntityBase_Accessor, and the constructor hands the PrivateObject to that base. Its
/// own m_privateType names DynamicProperty and is used by AttachShadow.
/// </summary>
[ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.DynamicProperty")]
public class DynamicProperty_Accessor : EntityBase_Accessor {
    public DynamicProperty_Accessor (PrivateObject instance) : 
            base(instance) {
    }
    
    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }
    
    public static DynamicProperty_Accessor AttachShadow (object instance) {
        return new DynamicProperty_Accessor(new PrivateObject(instance, m_privateType));
    }
    
    protected static PrivateType m_privateType;
    
    static DynamicProperty_Accessor () {
        m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.DynamicProperty");
    }
    
    /// <summary>
    /// Each property here has a getter and a setter that call the target's own get_ and set_
    /// methods, so any logic in those accessors runs.
    /// </summary>
    [ShadowingAttribute("SearchAndReplaceId")]
    public System.Guid SearchAndReplaceId {
        [ShadowingAttribute("get_SearchAndReplaceId@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateObject.Invoke("get_SearchAndReplaceId", types, values);
            return ((System.Guid)(objectValue));
        }
        [ShadowingAttribute("set_SearchAndReplaceId@1")]
        set {
            // The type array matches the property type, so set_SearchAndReplaceId(Guid) is
            // selected; the Guid is boxed into the values array.
            Type[] types = new Type[1];
            types[0] = typeof(System.Guid);
            object[] values = new object[1];
            values[0] = value;
            m_privateObject.Invoke("set_SearchAndReplaceId", types, values);
        }
    }
    
    [ShadowingAttribute("PageId")]
    public int PageId {
        [ShadowingAttribute("get_PageId@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateObject.Invoke("get_PageId", types, values);
            return ((int)(objectValue));
        }
        [ShadowingAttribute("set_PageId@1")]
        set {
            // Same setter pattern with int. The setter is chosen by name and the single int
            // parameter.
            Type[] types = new Type[1];
            types[0] = typeof(int);
            object[] values = new object[1];
            values[0] = value;
            m_privateObject.Invoke("set_PageId", types, values);
        }
    }
    
    [ShadowingAttribute("WorkId")]
    public int WorkId {
        [ShadowingAttribute("get_WorkId@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateObject.Invoke("get_WorkId", types, values);
            // The int getters for WorkId and SortIndex below follow this same unboxing pattern.
            return ((int)(objectValue));
        }
        [ShadowingAttribute("set_WorkId@1")]
        set {
            Type[] types = new Type[1];
            types[0] = typeof(int);
            object[] values = new object[1];
            values[0] = value;
            m_privateObject.Invoke("set_WorkId", types, values);
        }
    }
    
    [ShadowingAttribute("PropertyName")]
    public string PropertyName {
        [ShadowingAttribute("get_PropertyName@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateObject.Invoke("get_PropertyName", types, values);
            return ((string)(objectValue));
        }
        [ShadowingAttribute("set_PropertyName@1")]
        set {
            // Typed as string, so the setter is still found by its parameter type when value is
            // null.
            Type[] types = new Type[1];
            types[0] = typeof(string);
            object[] values = new object[1];
            values[0] = value;
            m_privateObject.Invoke("set_PropertyName", types, values);
        }
    }
    
    [ShadowingAttribute("SortIndex")]
    public int SortIndex {
        [ShadowingAttribute("get_SortIndex@0")]
        get {
            Type[] types = new Type[0];
            object[] values = new object[0];
            Object objectValue = m_privateObject.Invoke("get_SortIndex", types, values);
            return ((int)(objectValue));
        }
        [ShadowingAttribute("set_SortIndex@1")]
        set {
            // Passes the sort index unchanged; any ordering rules live in the target's setter.
            Type[] types = new Type[1];
            types[0] = typeof(int);
            object[] values = new object[1];
            values[0] = value;
            m_privateObject.Invoke("set_SortIndex", types, values);
        }
    }
    
    [ShadowingAttribute("_searchAndReplaceId")]
    public System.Guid _searchAndReplaceId {
        get {
            // The field members below use GetField and SetField, which read and write the backing
            // fields without running the property accessors.
            Object objectValue = m_privateObject.GetField("_searchAndReplaceId");
            return ((System.Guid)(objectValue));
        }
        set {
            // Writing the field directly means a test can set state that the property setter would
            // not produce.
            m_privateObject.SetField("_searchAndReplaceId", value);
        }
    }
    
    [ShadowingAttribute("_pageId")]
    public int _pageId {
        get {
            Object objectValue = m_privateObject.GetField("_pageId");
            return ((int)(objectValue));
        }
        set {
            // Stores the page id straight into the field, bypassing set_PageId.
            m_privateObject.SetField("_pageId", value);
        }
    }
    
    [ShadowingAttribute("_workId")]
    public int _workId {
        get {
            Object objectValue = m_privateObject.GetField("_workId");
            return ((int)(objectValue));
        }
        set {
            // Stores the work id straight into the field, bypassing set_WorkId.
            m_privateObject.SetField("_workId", value);
        }
    }
    
    [ShadowingAttribute("_propertyName")]
    public string _propertyName {
        get {
            Object objectValue = m_privateObject.GetField("_propertyName");
            return ((string)(objectValue));
        }
        set {
            // Stores the name straight into the field; null is accepted here because no setter
            // runs.
            m_privateObject.SetField("_propertyName", value);
        }
    }
    
    [ShadowingAttribute("_sortIndex")]
    public int _sortIndex {
        get {
            Object objectValue = m_privateObject.GetField("_sortIndex");
            return ((int)(objectValue));
        }
        set {
            // Stores the sort index straight into the field, bypassing set_SortIndex.
            m_privateObject.SetField("_sortIndex", value);
        }
    }
}

}
