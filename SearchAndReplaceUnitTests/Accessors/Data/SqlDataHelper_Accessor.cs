/*
 * Lets unit tests call the members of TalleNex.EPiServer.SearchAndReplace.Data.SqlDataHelper
 * through reflection instead of compiled calls. A static constructor loads that type once into
 * m_privateType. Each instance wraps a PrivateObject, either passed in directly or built by
 * AttachShadow around an object the test already has. Every method packs its arguments into a Type
 * array and an object array, calls Invoke on the wrapped object by member name, and casts the
 * returned object back. The only state is the shared type handle and the wrapped object held by
 * the base class.
 */
namespace TalleNex.EPiServer.SearchAndReplace.Data
{
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


/// <summary>
/// The methods here reach the shadowed members only through m_privateObject, which comes from
/// DataAccessBase_Accessor. A missing or renamed member therefore shows up only when a method runs,
/// not when the test compiles.
/// </summary>
[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.Data.SqlDataHelper")]
public class SqlDataHelper_Accessor : DataAccessBase_Accessor, IDataHelper_Accessor {
    
    /// <summary>
    /// Shared by every instance of this accessor. It holds the reflected SqlDataHelper type that
    /// AttachShadow and ShadowedType rely on.
    /// </summary>
    protected static PrivateType m_privateType;
    
    /// <summary>
    /// Runs once, before the first instance is built or any static member is used, so m_privateType
    /// is set before AttachShadow needs it. If the named assembly or type cannot be loaded, that
    /// first use throws TypeInitializationException, and every later use of this class fails as
    /// well.
    /// </summary>
    static SqlDataHelper_Accessor() {
        m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Data.SqlDataHelper");
    }
    
    public SqlDataHelper_Accessor(PrivateObject instance) : 
            base(instance) {
    }
    
    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }
    
    /// <summary>
    /// Views an existing object through m_privateType, so that member lookups resolve against
    /// SqlDataHelper's members rather than only the object's own runtime type.
    /// </summary>
    public static SqlDataHelper_Accessor AttachShadow(object instance) {
        return new SqlDataHelper_Accessor(new PrivateObject(instance, m_privateType));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetAll@0")]
    public System.Collections.Generic.List<SearchAndReplace> GetAll() {
        // Empty arrays select the GetAll overload that takes no parameters. The number after "@"
        // in each attribute here equals the parameter count of the member it marks.
        Type[] argumentTypes = new Type[0];
        object[] arguments = new object[0];
        // The cast is checked: a null result passes through as null, and a result of any other
        // type throws InvalidCastException at this line.
        return ((System.Collections.Generic.List<SearchAndReplace>)(m_privateObject.Invoke("GetAll", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetById@1")]
    public SearchAndReplace GetById(System.Guid id) {
        // Invoke finds the method by its name plus this exact type list. If GetById's parameter
        // type changes in the shadowed class, this array must change too, or the lookup fails at
        // run time.
        Type[] argumentTypes = new Type[] {
                typeof(Guid)};
        object[] arguments = new object[] {
                id};
        return ((SearchAndReplace)(m_privateObject.Invoke("GetById", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetSearchAndReplaces@2")]
    public System.Collections.Generic.List<SearchAndReplace> GetSearchAndReplaces(string procedureName, System.Collections.Generic.List<DbParameter> parameters) {
        // Both arrays must follow the parameter order, procedureName then parameters. The second
        // entry is the closed type List<DbParameter>, not its element type.
        Type[] argumentTypes = new Type[] {
                typeof(string),
                typeof(List<DbParameter>)};
        object[] arguments = new object[] {
                procedureName,
                parameters};
        return ((System.Collections.Generic.List<SearchAndReplace>)(m_privateObject.Invoke("GetSearchAndReplaces", argumentTypes, arguments)));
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
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildSearchAndReplaces@1")]
    public System.Collections.Generic.List<SearchAndReplace> BuildSearchAndReplaces(System.Data.IDataReader reader) {
        // Selects the overload by the interface type IDataReader. Any reader implementation the
        // test passes is forwarded as is.
        Type[] argumentTypes = new Type[] {
                typeof(System.Data.IDataReader)};
        object[] arguments = new object[] {
                reader};
        return ((System.Collections.Generic.List<SearchAndReplace>)(m_privateObject.Invoke("BuildSearchAndReplaces", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildPages@1")]
    public System.Collections.Generic.List<Page> BuildPages(System.Data.IDataReader reader) {
        Type[] argumentTypes = new Type[] {
                typeof(System.Data.IDataReader)};
        object[] arguments = new object[] {
                reader};
        return ((System.Collections.Generic.List<Page>)(m_privateObject.Invoke("BuildPages", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildDynamicProperties@1")]
    public System.Collections.Generic.List<DynamicProperty> BuildDynamicProperties(System.Data.IDataReader reader) {
        Type[] argumentTypes = new Type[] {
                typeof(System.Data.IDataReader)};
        object[] arguments = new object[] {
                reader};
        return ((System.Collections.Generic.List<DynamicProperty>)(m_privateObject.Invoke("BuildDynamicProperties", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BuildErrors@1")]
    public System.Collections.Generic.List<Error> BuildErrors(System.Data.IDataReader reader) {
        Type[] argumentTypes = new Type[] {
                typeof(System.Data.IDataReader)};
        object[] arguments = new object[] {
                reader};
        return ((System.Collections.Generic.List<Error>)(m_privateObject.Invoke("BuildErrors", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TablesExist@0")]
    public bool TablesExist() {
        // No arguments, so both arrays are empty, just as for GetAll.
        Type[] argumentTypes = new Type[0];
        object[] arguments = new object[0];
        // The object from Invoke is unboxed to bool. Unlike the list casts above, a null result
        // would throw NullReferenceException here instead of passing through as null.
        return ((bool)(m_privateObject.Invoke("TablesExist", argumentTypes, arguments)));
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreateObjects@1")]
    public void CreateObjects(string script) {
        // The script string is forwarded unchanged as the only argument of CreateObjects.
        Type[] argumentTypes = new Type[] {
                typeof(string)};
        object[] arguments = new object[] {
                script};
        m_privateObject.Invoke("CreateObjects", argumentTypes, arguments);
    }
}
}
