/*
 * Exposes the state of a TalleNex.EPiServer.SearchAndReplace.SearchAndReplace object to tests in
 * two ways. The public-style properties call the shadowed get_ and set_ methods by name, so
 * whatever code those accessors contain runs. The underscore-named members read and write private
 * fields directly with GetField and SetField, which runs no property code at all. Both paths act
 * on the same wrapped PrivateObject from EntityBase_Accessor, so a field written one way can be
 * observed the other way within one test. The type is loaded once by the static constructor.
 */
namespace TalleNex.EPiServer.SearchAndReplace
{
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.Collections.Generic;


/// <summary>
/// There is no parameterless constructor here. A test must supply an existing SearchAndReplace
/// object through AttachShadow or a PrivateObject.
/// </summary>
[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.SearchAndReplace")]
public class SearchAndReplace_Accessor : EntityBase_Accessor {
    
    /// <summary>
    /// The reflected SearchAndReplace type, shared by all instances and used by AttachShadow.
    /// </summary>
    protected static PrivateType m_privateType;
    
    /// <summary>
    /// Runs before first use. If the assembly or type cannot be found, every use of this accessor
    /// fails with TypeInitializationException.
    /// </summary>
    static SearchAndReplace_Accessor() {
        m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.SearchAndReplace");
    }
    
    public SearchAndReplace_Accessor(PrivateObject instance) : 
            base(instance) {
    }
    
    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }
    
    /// <summary>
    /// Lets a test wrap an entity it built or loaded elsewhere and then read or change its
    /// non-public state.
    /// </summary>
    public static SearchAndReplace_Accessor AttachShadow(object instance) {
        return new SearchAndReplace_Accessor(new PrivateObject(instance, m_privateType));
    }
    
    /// <summary>
    /// Getting and setting are two separate reflective calls. Reading right after a set returns
    /// whatever get_StartPage yields, which need not equal the value passed in.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("StartPage")]
    public string StartPage {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_StartPage@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((string)(m_privateObject.Invoke("get_StartPage", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_StartPage@1")]
        set {
            // The setter's type array must name the property type exactly, here string, or Invoke
            // cannot find set_StartPage.
            Type[] argumentTypes = new Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_StartPage", argumentTypes, arguments);
        }
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Created")]
    public System.DateTime Created {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Created@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            // Unboxes to DateTime. A null result would throw NullReferenceException rather than
            // give a default date.
            return ((System.DateTime)(m_privateObject.Invoke("get_Created", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Created@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(global::System.DateTime)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_Created", argumentTypes, arguments);
        }
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CreatedBy")]
    public string CreatedBy {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_CreatedBy@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((string)(m_privateObject.Invoke("get_CreatedBy", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_CreatedBy@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_CreatedBy", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// Same forwarding as StartPage. The value goes to set_Find and comes back from get_Find with
    /// no change made by this accessor.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Find")]
    public string Find {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Find@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((string)(m_privateObject.Invoke("get_Find", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Find@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_Find", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// Same forwarding as Find: a single string is passed to set_Replace, and get_Replace is called
    /// with no arguments.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Replace")]
    public string Replace {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Replace@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((string)(m_privateObject.Invoke("get_Replace", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Replace@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(string)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_Replace", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// For the bool properties, the value is boxed into the arguments array on set and unboxed on
    /// get. The setter's type array must say Boolean to match the shadowed signature.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MatchCase")]
    public bool MatchCase {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_MatchCase@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((bool)(m_privateObject.Invoke("get_MatchCase", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_MatchCase@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(global::System.Boolean)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_MatchCase", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// Follows the same get/set forwarding as MatchCase. Only the member name passed to Invoke
    /// differs.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateDynamicProperties")]
    public bool UpdateDynamicProperties {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_UpdateDynamicProperties@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((bool)(m_privateObject.Invoke("get_UpdateDynamicProperties", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_UpdateDynamicProperties@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(global::System.Boolean)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_UpdateDynamicProperties", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// Another bool forwarded by name, like MatchCase. A rename of the shadowed property breaks
    /// this only at run time.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchWithinWords")]
    public bool SearchWithinWords {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SearchWithinWords@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((bool)(m_privateObject.Invoke("get_SearchWithinWords", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_SearchWithinWords@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(global::System.Boolean)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_SearchWithinWords", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// A bool pair again. Tests that need to skip set_StartPageOnly can use the _startPageOnly
    /// field accessor further down instead.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("StartPageOnly")]
    public bool StartPageOnly {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_StartPageOnly@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((bool)(m_privateObject.Invoke("get_StartPageOnly", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_StartPageOnly@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(global::System.Boolean)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_StartPageOnly", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// The forwarding pattern is the same. Setting Completed goes through set_Completed, whereas
    /// writing _completed below does not.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Completed")]
    public bool Completed {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Completed@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((bool)(m_privateObject.Invoke("get_Completed", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Completed@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(global::System.Boolean)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_Completed", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// Returns the list object the shadowed getter hands back. Whether later gets see a test's
    /// edits to that list depends on the getter returning the same list each time.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Pages")]
    public System.Collections.Generic.List<EPiServer.SearchAndReplace.Page> Pages {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Pages@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((System.Collections.Generic.List<EPiServer.SearchAndReplace.Page>)(m_privateObject.Invoke("get_Pages", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Pages@1")]
        set {
            // The setter lookup uses the closed type List<Page>. A null value is forwarded as the
            // single argument.
            Type[] argumentTypes = new Type[] {
                    typeof(System.Collections.Generic.List<Page>)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_Pages", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// Forwards to get_DynamicProperties and set_DynamicProperties. This class has no field
    /// accessor for this list, so the property is the only way to reach it.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DynamicProperties")]
    public System.Collections.Generic.List<EPiServer.SearchAndReplace.DynamicProperty> DynamicProperties {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DynamicProperties@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((System.Collections.Generic.List<EPiServer.SearchAndReplace.DynamicProperty>)(m_privateObject.Invoke("get_DynamicProperties", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DynamicProperties@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(System.Collections.Generic.List<DynamicProperty>)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_DynamicProperties", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// Errors can likewise only be reached through its property here. There is no field accessor
    /// for it.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Errors")]
    public System.Collections.Generic.List<Error> Errors {
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Errors@0")]
        get {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((System.Collections.Generic.List<Error>)(m_privateObject.Invoke("get_Errors", argumentTypes, arguments)));
        }
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Errors@1")]
        set {
            Type[] argumentTypes = new Type[] {
                    typeof(System.Collections.Generic.List<Error>)};
            object[] arguments = new object[] {
                    value};
            m_privateObject.Invoke("set_Errors", argumentTypes, arguments);
        }
    }
    
    /// <summary>
    /// Reads and writes the private _startPage field by name, bypassing get_StartPage and
    /// set_StartPage. Any checks or side effects in those accessors are skipped.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_startPage")]
    public string _startPage {
        get {
            return ((string)(m_privateObject.GetField("_startPage")));
        }
        set {
            // SetField stores the value by reflection. A value of the wrong type for the field
            // fails at run time, not at compile time.
            m_privateObject.SetField("_startPage", value);
        }
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_created")]
    public System.DateTime _created {
        get {
            // The field's object value is unboxed to DateTime. This throws InvalidCastException if
            // the field's type is no longer DateTime.
            return ((System.DateTime)(m_privateObject.GetField("_created")));
        }
        set {
            m_privateObject.SetField("_created", value);
        }
    }
    
    /// <summary>
    /// Accesses the private _createdBy field directly, with no property code involved.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_createdBy")]
    public string _createdBy {
        get {
            return ((string)(m_privateObject.GetField("_createdBy")));
        }
        set {
            m_privateObject.SetField("_createdBy", value);
        }
    }
    
    /// <summary>
    /// Lets a test put a value into _find without going through set_Find.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_find")]
    public string _find {
        get {
            return ((string)(m_privateObject.GetField("_find")));
        }
        set {
            m_privateObject.SetField("_find", value);
        }
    }
    
    /// <summary>
    /// Direct field access, as for _find. Reading it shows the stored value without calling
    /// get_Replace.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_replace")]
    public string _replace {
        get {
            return ((string)(m_privateObject.GetField("_replace")));
        }
        set {
            m_privateObject.SetField("_replace", value);
        }
    }
    
    /// <summary>
    /// The bool field accessors unbox on get and box on set. A type change in the shadowed field
    /// breaks them at run time.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_matchCase")]
    public bool _matchCase {
        get {
            return ((bool)(m_privateObject.GetField("_matchCase")));
        }
        set {
            m_privateObject.SetField("_matchCase", value);
        }
    }
    
    /// <summary>
    /// Direct read and write of _updateDynamicProperties, skipping any property code.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_updateDynamicProperties")]
    public bool _updateDynamicProperties {
        get {
            return ((bool)(m_privateObject.GetField("_updateDynamicProperties")));
        }
        set {
            m_privateObject.SetField("_updateDynamicProperties", value);
        }
    }
    
    /// <summary>
    /// Bypasses property code in the same way, for _searchWithinWords.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_searchWithinWords")]
    public bool _searchWithinWords {
        get {
            return ((bool)(m_privateObject.GetField("_searchWithinWords")));
        }
        set {
            m_privateObject.SetField("_searchWithinWords", value);
        }
    }
    
    /// <summary>
    /// Direct access to _startPageOnly, useful for setting up state without running
    /// set_StartPageOnly.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_startPageOnly")]
    public bool _startPageOnly {
        get {
            return ((bool)(m_privateObject.GetField("_startPageOnly")));
        }
        set {
            m_privateObject.SetField("_startPageOnly", value);
        }
    }
    
    /// <summary>
    /// Writing _completed sets the field without the work set_Completed may do. Use the Completed
    /// property when that code should run.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_completed")]
    public bool _completed {
        get {
            return ((bool)(m_privateObject.GetField("_completed")));
        }
        set {
            m_privateObject.SetField("_completed", value);
        }
    }
}
}
