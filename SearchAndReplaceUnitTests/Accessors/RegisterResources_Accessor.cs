/*
 * Exposes the static members of the product's RegisterResources type to tests through
 * PrivateType.InvokeStatic and the static field accessors, so none of these calls needs an
 * instance. Each wrapper passes an empty or one-entry signature array to pick the overload. Any
 * result is cast back to string or List<string>.
 */
namespace TalleNex.EPiServer.SearchAndReplace
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    [Shadowing("TalleNex.EPiServer.SearchAndReplace.RegisterResources")]
    public class RegisterResources_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Only this static handle is used by the members below, and the instance constructor and
        /// AttachShadow are kept for the common accessor shape.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static RegisterResources_Accessor()
        {
            m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.RegisterResources");
        }
        
        public RegisterResources_Accessor(PrivateObject instance) : 
                base(instance)
        {
        }
        
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public static RegisterResources_Accessor AttachShadow(object instance)
        {
            return new RegisterResources_Accessor(new PrivateObject(instance, m_privateType));
        }
        
        [Shadowing("Start@0")]
        static public void Start() {
            System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            m_privateType.InvokeStatic("Start", a, b);
        }
        
        [Shadowing("RegisterVppResources@0")]
        static public void RegisterVppResources() {
            System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            m_privateType.InvokeStatic("RegisterVppResources", a, b);
        }
        
        [Shadowing("CreateDependentTables@0")]
        static public void CreateDependentTables() {
            System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            m_privateType.InvokeStatic("CreateDependentTables", a, b);
        }
        
        [Shadowing("GetEPiServerCmsPath@0")]
        static public string GetEPiServerCmsPath() {
            System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            return ((string)(m_privateType.InvokeStatic("GetEPiServerCmsPath", a, b)));
        }
        
        /// <summary>
        /// manifestName is forwarded unchanged, null included, and a null list returned by the
        /// target passes through the cast as null.
        /// </summary>
        [Shadowing("GetScriptCommands@1")]
        static public System.Collections.Generic.List<string> GetScriptCommands(string manifestName) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = manifestName;
            return ((System.Collections.Generic.List<string>)(m_privateType.InvokeStatic("GetScriptCommands", a, b)));
        }
        
        /// <summary>
        /// _executed is a static field, so its value lasts for the life of the loaded type across
        /// tests in the same run, and setting it here lets a test reset it between tests.
        /// </summary>
        [Shadowing("_executed")]
        static public bool _executed {
            
            get {
                return ((bool)(m_privateType.GetStaticField("_executed")));
            }
            
            set {
                m_privateType.SetStaticField("_executed", value);
            }
        }
    }
}
