/*
 * Wraps an Error instance so tests can reach both its properties and the private fields behind
 * them. It extends EntityBase_Accessor and declares its own static type handle, ShadowedType and
 * AttachShadow, all bound to Error, so a wrapper made by Error_Accessor.AttachShadow resolves
 * members against Error. Properties forward to get_ and set_ methods through PrivateObject.Invoke.
 * The underscore-named members go to fields through GetField and SetField, skipping whatever the
 * real accessors do.
 */
namespace TalleNex.EPiServer.SearchAndReplace
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    /// Deriving from EntityBase_Accessor lets an Error_Accessor be used wherever that accessor type
    /// is expected.
    /// </summary>
    [ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.Error")]
    public class Error_Accessor : EntityBase_Accessor
    {
        
        /// <summary>
        /// Declared with new so that, inside this class, m_privateType always means the Error
        /// handle set below, whatever a base class declares under that name.
        /// </summary>
        protected new static PrivateType m_privateType;
        
        /// <summary>
        /// Resolves Error once per run; a failed lookup leaves the class unusable, since a type
        /// initializer is not retried.
        /// </summary>
        static Error_Accessor()
        {
            m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, Publ" +
                    "icKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Error");
        }
        
        /// <summary>
        /// Hands the PrivateObject to the EntityBase_Accessor constructor; the members below then
        /// reach it through the inherited m_privateObject.
        /// </summary>
        public Error_Accessor(PrivateObject instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        /// Static members bind to the class named in the call, so Error_Accessor.ShadowedType
        /// returns the Error handle from the static constructor.
        /// </summary>
        public new static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// The PrivateObject is tied to the Error type, so names such as get_PageId are looked up
        /// on Error. The instance must be an Error for those lookups to match.
        /// </summary>
        public new static Error_Accessor AttachShadow(object instance)
        {
            return new Error_Accessor(new PrivateObject(instance, m_privateType));
        }
        
        /// <summary>Gets or sets the value of the field or property "SearchAndReplaceId".</summary>
        [ShadowingAttribute("SearchAndReplaceId")]
        public System.Guid SearchAndReplaceId
        {
            [ShadowingAttribute("get_SearchAndReplaceId@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // The Guid comes back boxed and is unboxed here; a null result makes the cast
                // throw.
                return ((System.Guid)(m_privateObject.Invoke("get_SearchAndReplaceId", p, s)));
            }
            [ShadowingAttribute("set_SearchAndReplaceId@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                // p[0] names Guid so Invoke picks the one-parameter set_SearchAndReplaceId, and
                // the boxed value travels in s[0].
                p[0] = typeof(System.Guid);
                s[0] = value;
                m_privateObject.Invoke("set_SearchAndReplaceId", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "PageId".</summary>
        [ShadowingAttribute("PageId")]
        public int PageId
        {
            [ShadowingAttribute("get_PageId@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // PageId and WorkId are both int and take identical paths. Only the name passed to
                // Invoke tells them apart, so swapping the names would still compile and read the
                // other value.
                return ((int)(m_privateObject.Invoke("get_PageId", p, s)));
            }
            [ShadowingAttribute("set_PageId@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(int);
                s[0] = value;
                m_privateObject.Invoke("set_PageId", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "WorkId".</summary>
        [ShadowingAttribute("WorkId")]
        public int WorkId
        {
            [ShadowingAttribute("get_WorkId@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((int)(m_privateObject.Invoke("get_WorkId", p, s)));
            }
            [ShadowingAttribute("set_WorkId@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(int);
                s[0] = value;
                m_privateObject.Invoke("set_WorkId", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "PropertyName".</summary>
        [ShadowingAttribute("PropertyName")]
        public string PropertyName
        {
            [ShadowingAttribute("get_PropertyName@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // A string result can be null without the cast failing.
                return ((string)(m_privateObject.Invoke("get_PropertyName", p, s)));
            }
            [ShadowingAttribute("set_PropertyName@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(string);
                s[0] = value;
                m_privateObject.Invoke("set_PropertyName", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "ErrorMessage".</summary>
        [ShadowingAttribute("ErrorMessage")]
        public string ErrorMessage
        {
            [ShadowingAttribute("get_ErrorMessage@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((string)(m_privateObject.Invoke("get_ErrorMessage", p, s)));
            }
            [ShadowingAttribute("set_ErrorMessage@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(string);
                s[0] = value;
                m_privateObject.Invoke("set_ErrorMessage", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "PageProperty".</summary>
        [ShadowingAttribute("PageProperty")]
        public bool PageProperty
        {
            [ShadowingAttribute("get_PageProperty@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // Unboxed to bool, so this throws rather than yielding false if the wrapped getter
                // returns null.
                return ((bool)(m_privateObject.Invoke("get_PageProperty", p, s)));
            }
            [ShadowingAttribute("set_PageProperty@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(bool);
                s[0] = value;
                m_privateObject.Invoke("set_PageProperty", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "SortIndex".</summary>
        [ShadowingAttribute("SortIndex")]
        public int SortIndex
        {
            [ShadowingAttribute("get_SortIndex@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // The index is returned as stored; any ordering that uses it happens outside this
                // accessor.
                return ((int)(m_privateObject.Invoke("get_SortIndex", p, s)));
            }
            [ShadowingAttribute("set_SortIndex@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(int);
                s[0] = value;
                m_privateObject.Invoke("set_SortIndex", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "_searchAndReplaceId".</summary>
        [ShadowingAttribute("_searchAndReplaceId")]
        public System.Guid _searchAndReplaceId
        {
            // These underscore-named members access fields by name through GetField and SetField,
            // not through the properties. The name must match the private field on Error exactly,
            // and a mismatch only shows when a test runs.
            get
            {
                // Returns the stored field value even where the SearchAndReplaceId getter would do
                // more than return it.
                return ((System.Guid)(m_privateObject.GetField("_searchAndReplaceId")));
            }
            set
            {
                // Writes the field directly, so nothing in the real set_SearchAndReplaceId runs.
                // Tests can use this to set up an Error state the setter alone might not produce.
                m_privateObject.SetField("_searchAndReplaceId", value);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "_pageId".</summary>
        [ShadowingAttribute("_pageId")]
        public int _pageId
        {
            get
            {
                return ((int)(m_privateObject.GetField("_pageId")));
            }
            set
            {
                m_privateObject.SetField("_pageId", value);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "_workId".</summary>
        [ShadowingAttribute("_workId")]
        public int _workId
        {
            get
            {
                // Same int unboxing as _pageId; only the field name differs.
                return ((int)(m_privateObject.GetField("_workId")));
            }
            set
            {
                m_privateObject.SetField("_workId", value);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "_propertyName".</summary>
        [ShadowingAttribute("_propertyName")]
        public string _propertyName
        {
            get
            {
                return ((string)(m_privateObject.GetField("_propertyName")));
            }
            set
            {
                // SetField takes the value as object, so a null string is stored as null.
                m_privateObject.SetField("_propertyName", value);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "_errorMessage".</summary>
        [ShadowingAttribute("_errorMessage")]
        public string _errorMessage
        {
            get
            {
                return ((string)(m_privateObject.GetField("_errorMessage")));
            }
            set
            {
                m_privateObject.SetField("_errorMessage", value);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "_pageProperty".</summary>
        [ShadowingAttribute("_pageProperty")]
        public bool _pageProperty
        {
            get
            {
                // Unboxed to bool straight from the field, so the Error instance's current value
                // is returned without going through get_PageProperty.
                return ((bool)(m_privateObject.GetField("_pageProperty")));
            }
            set
            {
                m_privateObject.SetField("_pageProperty", value);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "_sortIndex".</summary>
        [ShadowingAttribute("_sortIndex")]
        public int _sortIndex
        {
            get
            {
                return ((int)(m_privateObject.GetField("_sortIndex")));
            }
            set
            {
                // Like every SetField here, this changes the field on the object held by
                // m_privateObject, so a later read of SortIndex through Invoke sees the new value
                // unless the real getter alters it.
                m_privateObject.SetField("_sortIndex", value);
            }
        }
    }
}
