/*
 * Wraps a SearchAndReplaceConfiguration instance so unit tests can read and set its properties,
 * whether or not they are public, through ordinary typed properties. The static constructor
 * resolves the target type once by assembly name and type name. AttachShadow then pairs a live
 * instance with that type in a PrivateObject and hands it to the constructor. Each property
 * forwards to the matching get_ or set_ accessor method through PrivateObject.Invoke, passing a
 * parameter-type array to pick the method and casting the returned object back to the declared
 * type. Values are not kept here; reads and writes go to the wrapped instance.
 */
namespace TalleNex.EPiServer.SearchAndReplace.Configuration
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    /// Records the full name of the type this class stands in for. In every case shown, the number
    /// after @ in the member attributes below matches the accessor's parameter count: 0 for each
    /// getter and 1 for each setter.
    /// </summary>
    [ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.Configuration.SearchAndReplaceConfiguration")]
    public class SearchAndReplaceConfiguration_Accessor : BaseShadow
    {
        
        /// <summary>
        /// One resolved type handle shared by all instances; AttachShadow gives it to each
        /// PrivateObject so member lookups run against SearchAndReplaceConfiguration.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// Runs once, before the first use of ShadowedType, AttachShadow or the constructor. If the
        /// assembly or type cannot be resolved, the failure surfaces as a
        /// TypeInitializationException, and the class cannot be used for the rest of the run.
        /// </summary>
        static SearchAndReplaceConfiguration_Accessor()
        {
            // The two literals concatenate into one assembly display name. The second argument is
            // the namespace-qualified type name looked up in that assembly.
            m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, Publ" +
                    "icKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Configuration.SearchAndReplaceConfiguration");
        }
        
        /// <summary>
        /// Takes a PrivateObject already bound to a SearchAndReplaceConfiguration instance and
        /// passes it to the base constructor. Every property below then reaches it as the inherited
        /// m_privateObject. Callers normally come through AttachShadow rather than building the
        /// PrivateObject themselves.
        /// </summary>
        public SearchAndReplaceConfiguration_Accessor(PrivateObject instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        /// Exposes the resolved type, for example to reach static members through PrivateType
        /// without a wrapped object.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Pairs an existing object with m_privateType in a new PrivateObject and wraps it. The
        /// object must be an instance of that type for the get_ and set_ lookups to match.
        /// </summary>
        public static SearchAndReplaceConfiguration_Accessor AttachShadow(object instance)
        {
            return new SearchAndReplaceConfiguration_Accessor(new PrivateObject(instance, m_privateType));
        }
        
        /// <summary>Gets or sets the value of the field or property "Enabled".</summary>
        [ShadowingAttribute("Enabled")]
        public bool Enabled
        {
            // Calls the compiled get_Enabled method by name, since a C# property is backed by get_
            // and set_ methods that reflection can invoke. The empty type array selects the
            // parameterless method, and the empty argument array supplies no arguments.
            [ShadowingAttribute("get_Enabled@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // Invoke returns object, so the result is unboxed to bool; a null or non-bool
                // result makes this cast throw rather than yield false.
                return ((bool)(m_privateObject.Invoke("get_Enabled", p, s)));
            }
            // Writes take the same route. For Enabled = true, p becomes { typeof(bool) } and s
            // becomes { true }, so Invoke finds set_Enabled(bool) and passes true. Every setter
            // here repeats this one-element pattern, changing only the name and the type in p[0].
            [ShadowingAttribute("set_Enabled@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(bool);
                s[0] = value;
                m_privateObject.Invoke("set_Enabled", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "AllowUpdatingOfDynamicProperties".</summary>
        [ShadowingAttribute("AllowUpdatingOfDynamicProperties")]
        public bool AllowUpdatingOfDynamicProperties
        {
            [ShadowingAttribute("get_AllowUpdatingOfDynamicProperties@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((bool)(m_privateObject.Invoke("get_AllowUpdatingOfDynamicProperties", p, s)));
            }
            [ShadowingAttribute("set_AllowUpdatingOfDynamicProperties@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(bool);
                s[0] = value;
                m_privateObject.Invoke("set_AllowUpdatingOfDynamicProperties", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "AllowDeletionOfSearchAndReplaces".</summary>
        [ShadowingAttribute("AllowDeletionOfSearchAndReplaces")]
        public bool AllowDeletionOfSearchAndReplaces
        {
            [ShadowingAttribute("get_AllowDeletionOfSearchAndReplaces@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((bool)(m_privateObject.Invoke("get_AllowDeletionOfSearchAndReplaces", p, s)));
            }
            [ShadowingAttribute("set_AllowDeletionOfSearchAndReplaces@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(bool);
                s[0] = value;
                m_privateObject.Invoke("set_AllowDeletionOfSearchAndReplaces", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "AllowedRoles".</summary>
        [ShadowingAttribute("AllowedRoles")]
        public string AllowedRoles
        {
            [ShadowingAttribute("get_AllowedRoles@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // A string result is a reference cast, so a null AllowedRoles comes back as null
                // instead of throwing as the bool getters would.
                return ((string)(m_privateObject.Invoke("get_AllowedRoles", p, s)));
            }
            [ShadowingAttribute("set_AllowedRoles@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(string);
                s[0] = value;
                // A null value can be passed: p[0] still names string, which lets Invoke find
                // set_AllowedRoles even though s[0] carries no type of its own.
                m_privateObject.Invoke("set_AllowedRoles", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "AllowMarkupToBeReplacedIfFindTextIsMarkup".</summary>
        [ShadowingAttribute("AllowMarkupToBeReplacedIfFindTextIsMarkup")]
        public bool AllowMarkupToBeReplacedIfFindTextIsMarkup
        {
            [ShadowingAttribute("get_AllowMarkupToBeReplacedIfFindTextIsMarkup@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((bool)(m_privateObject.Invoke("get_AllowMarkupToBeReplacedIfFindTextIsMarkup", p, s)));
            }
            [ShadowingAttribute("set_AllowMarkupToBeReplacedIfFindTextIsMarkup@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(bool);
                s[0] = value;
                m_privateObject.Invoke("set_AllowMarkupToBeReplacedIfFindTextIsMarkup", p, s);
            }
        }

        /// <summary>Gets or sets the value of the field or property "DisableApproveAndRollbackButtonsIfSearchNotCompleted".</summary>
        [ShadowingAttribute("DisableApproveAndRollbackButtonsIfSearchNotCompleted")]
        public bool DisableApproveAndRollbackButtonsIfSearchNotCompleted
        {
            [ShadowingAttribute("get_DisableApproveAndRollbackButtonsIfSearchNotCompleted@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((bool)(m_privateObject.Invoke("get_DisableApproveAndRollbackButtonsIfSearchNotCompleted", p, s)));
            }
            [ShadowingAttribute("set_DisableApproveAndRollbackButtonsIfSearchNotCompleted@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(bool);
                s[0] = value;
                m_privateObject.Invoke("set_DisableApproveAndRollbackButtonsIfSearchNotCompleted", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "XmlFilePathType".</summary>
        [ShadowingAttribute("XmlFilePathType")]
        public TalleNex.EPiServer.SearchAndReplace.XmlFilePathType XmlFilePathType
        {
            [ShadowingAttribute("get_XmlFilePathType@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // The cast requires the returned object to be an XmlFilePathType value; that type
                // comes from the main SearchAndReplace namespace and is used here directly.
                return ((TalleNex.EPiServer.SearchAndReplace.XmlFilePathType)(m_privateObject.Invoke("get_XmlFilePathType", p, s)));
            }
            [ShadowingAttribute("set_XmlFilePathType@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                // p[0] must name the same type the real setter declares, or Invoke finds no
                // matching set_XmlFilePathType.
                p[0] = typeof(TalleNex.EPiServer.SearchAndReplace.XmlFilePathType);
                s[0] = value;
                m_privateObject.Invoke("set_XmlFilePathType", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "XmlFilePath".</summary>
        [ShadowingAttribute("XmlFilePath")]
        public string XmlFilePath
        {
            [ShadowingAttribute("get_XmlFilePath@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((string)(m_privateObject.Invoke("get_XmlFilePath", p, s)));
            }
            [ShadowingAttribute("set_XmlFilePath@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(string);
                s[0] = value;
                m_privateObject.Invoke("set_XmlFilePath", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "DataHelperFullTypeName".</summary>
        [ShadowingAttribute("DataHelperFullTypeName")]
        public string DataHelperFullTypeName
        {
            [ShadowingAttribute("get_DataHelperFullTypeName@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((string)(m_privateObject.Invoke("get_DataHelperFullTypeName", p, s)));
            }
            [ShadowingAttribute("set_DataHelperFullTypeName@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(string);
                s[0] = value;
                m_privateObject.Invoke("set_DataHelperFullTypeName", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "ConnectionStringName".</summary>
        [ShadowingAttribute("ConnectionStringName")]
        public string ConnectionStringName
        {
            [ShadowingAttribute("get_ConnectionStringName@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((string)(m_privateObject.Invoke("get_ConnectionStringName", p, s)));
            }
            [ShadowingAttribute("set_ConnectionStringName@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(string);
                s[0] = value;
                m_privateObject.Invoke("set_ConnectionStringName", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "ExcludedPageTypeNames".</summary>
        [ShadowingAttribute("ExcludedPageTypeNames")]
        public string ExcludedPageTypeNames
        {
            [ShadowingAttribute("get_ExcludedPageTypeNames@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((string)(m_privateObject.Invoke("get_ExcludedPageTypeNames", p, s)));
            }
            [ShadowingAttribute("set_ExcludedPageTypeNames@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(string);
                s[0] = value;
                m_privateObject.Invoke("set_ExcludedPageTypeNames", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "ExcludedPropertyNames".</summary>
        [ShadowingAttribute("ExcludedPropertyNames")]
        public string ExcludedPropertyNames
        {
            [ShadowingAttribute("get_ExcludedPropertyNames@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                return ((string)(m_privateObject.Invoke("get_ExcludedPropertyNames", p, s)));
            }
            [ShadowingAttribute("set_ExcludedPropertyNames@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(string);
                s[0] = value;
                m_privateObject.Invoke("set_ExcludedPropertyNames", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "ProgressRefreshRate".</summary>
        [ShadowingAttribute("ProgressRefreshRate")]
        public int ProgressRefreshRate
        {
            [ShadowingAttribute("get_ProgressRefreshRate@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // Unboxes to int; if the wrapped instance holds 500, Invoke returns a boxed 500
                // and this yields 500.
                return ((int)(m_privateObject.Invoke("get_ProgressRefreshRate", p, s)));
            }
            [ShadowingAttribute("set_ProgressRefreshRate@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                // The int is boxed into s[0]. Any range check on the refresh rate is left to the
                // wrapped setter, not this accessor.
                p[0] = typeof(int);
                s[0] = value;
                m_privateObject.Invoke("set_ProgressRefreshRate", p, s);
            }
        }
        
        /// <summary>Gets or sets the value of the field or property "CreateTablesAndStoredProcedures".</summary>
        [ShadowingAttribute("CreateTablesAndStoredProcedures")]
        public bool CreateTablesAndStoredProcedures
        {
            [ShadowingAttribute("get_CreateTablesAndStoredProcedures@0")]
            get
            {
                System.Type[] p = new System.Type[0];
                object[] s = new object[0];
                // Each read goes to the wrapped instance, so a test sees any change made since the
                // previous read.
                return ((bool)(m_privateObject.Invoke("get_CreateTablesAndStoredProcedures", p, s)));
            }
            [ShadowingAttribute("set_CreateTablesAndStoredProcedures@1")]
            set
            {
                System.Type[] p = new System.Type[1];
                object[] s = new object[1];
                p[0] = typeof(bool);
                s[0] = value;
                // The new value is set on the object held by m_privateObject, so later reads
                // through this wrapper return it.
                m_privateObject.Invoke("set_CreateTablesAndStoredProcedures", p, s);
            }
        }
    }
}
