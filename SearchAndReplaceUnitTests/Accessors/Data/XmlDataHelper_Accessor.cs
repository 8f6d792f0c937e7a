/*
 * Gives tests reflective access to TalleNex.EPiServer.SearchAndReplace.Data.XmlDataHelper,
 * including its file path, disk writing and cache members. A static constructor loads the type
 * once. BaseShadow holds the wrapped PrivateObject, and each method forwards to Invoke by name
 * with a type array matching the shadowed signature, then casts the result. Instance members go
 * through the wrapped object, while CACHE_KEY is read from the type itself and needs no instance.
 */
namespace TalleNex.EPiServer.SearchAndReplace.Data
{
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;


[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.Data.XmlDataHelper")]
public class XmlDataHelper_Accessor : BaseShadow, IDataHelper_Accessor {
    
    /// <summary>
    /// The reflected XmlDataHelper type, shared by all instances and by the static CACHE_KEY reader
    /// below.
    /// </summary>
    protected static PrivateType m_privateType;
    
    /// <summary>
    /// Runs before any instance or static member is used. A load failure surfaces as
    /// TypeInitializationException on that first use.
    /// </summary>
    static XmlDataHelper_Accessor() {
        m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Data.XmlDataHelper");
    }
    
    public XmlDataHelper_Accessor(PrivateObject instance) : 
            base(instance) {
    }
    
    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }
    
    /// <summary>
    /// Wraps an XmlDataHelper the test already holds. No instance is created here.
    /// </summary>
    public static XmlDataHelper_Accessor AttachShadow(object instance) {
        return new XmlDataHelper_Accessor(new PrivateObject(instance, m_privateType));
    }
    
    /// <summary>
    /// Only a getter is shadowed, so tests can read the path through this accessor but not change
    /// it. Invoke calls the property's get_FilePath method by name.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FilePath")]
    public string FilePath {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_FilePath@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((string)(m_privateObject.Invoke("get_FilePath", argumentTypes, arguments)));
        }
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAll@0")]
    public System.Collections.Generic.List<SearchAndReplace> GetAll() {
        Type[] argumentTypes = new Type[0];
        object[] arguments = new object[0];
        return ((System.Collections.Generic.List<SearchAndReplace>)(m_privateObject.Invoke("GetAll", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetById@1")]
    public SearchAndReplace GetById(System.Guid id) {
        Type[] argumentTypes = new Type[] {
                typeof(Guid)};
        object[] arguments = new object[] {
                id};
        return ((SearchAndReplace)(m_privateObject.Invoke("GetById", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Update@1")]
    public void Update(SearchAndReplace searchAndReplace) {
        Type[] argumentTypes = new Type[] {
                typeof(SearchAndReplace)};
        object[] arguments = new object[] {
                searchAndReplace};
        m_privateObject.Invoke("Update", argumentTypes, arguments);
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Delete@1")]
    public void Delete(SearchAndReplace searchAndReplace) {
        Type[] argumentTypes = new Type[] {
                typeof(SearchAndReplace)};
        object[] arguments = new object[] {
                searchAndReplace};
        m_privateObject.Invoke("Delete", argumentTypes, arguments);
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("WriteToDisk@1")]
    public void WriteToDisk(System.Collections.Generic.List<SearchAndReplace> searchAndReplaces) {
        // The type array names List<SearchAndReplace> to pick the overload. The list object itself
        // is passed through as given, including null.
        Type[] argumentTypes = new Type[] {
                typeof(System.Collections.Generic.List<SearchAndReplace>)};
        object[] arguments = new object[] {
                searchAndReplaces};
        m_privateObject.Invoke("WriteToDisk", argumentTypes, arguments);
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetSearchAndReplaceXml@0")]
    public string GetSearchAndReplaceXml() {
        Type[] argumentTypes = new Type[0];
        object[] arguments = new object[0];
        return ((string)(m_privateObject.Invoke("GetSearchAndReplaceXml", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddToCache@1")]
    public void AddToCache(System.Collections.Generic.List<SearchAndReplace> searchAndReplaces) {
        Type[] argumentTypes = new Type[] {
                typeof(System.Collections.Generic.List<SearchAndReplace>)};
        object[] arguments = new object[] {
                searchAndReplaces};
        m_privateObject.Invoke("AddToCache", argumentTypes, arguments);
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetFromCache@0")]
    public System.Collections.Generic.List<SearchAndReplace> GetFromCache() {
        Type[] argumentTypes = new Type[0];
        object[] arguments = new object[0];
        // A null result from the shadowed method passes through the cast as null.
        return ((System.Collections.Generic.List<SearchAndReplace>)(m_privateObject.Invoke("GetFromCache", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RemoveFromCache@0")]
    public void RemoveFromCache() {
        Type[] argumentTypes = new Type[0];
        object[] arguments = new object[0];
        m_privateObject.Invoke("RemoveFromCache", argumentTypes, arguments);
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Sync")]
    public static object Sync {
        get;
    }
    
    /// <summary>
    /// Read with GetStaticField on the type rather than on the wrapped object, so it works with no
    /// instance. Each read fetches the field's current value.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CACHE_KEY")]
    public static string CACHE_KEY {
        get {
            return ((string)(m_privateType.GetStaticField("CACHE_KEY")));
        }
    }
}
}
