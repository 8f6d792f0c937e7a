/*
 * Lets tests call the product's DataHelperFactory.CreateDataHelper through reflection without
 * holding an instance. The PrivateType is resolved once in the static constructor, and the static
 * method is invoked on it by name. The result is cast to IDataHelper, so the returned object can
 * be handed to IDataHelper_Impl.AttachShadow.
 */
namespace TalleNex.EPiServer.SearchAndReplace.Data
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    

    [Shadowing("TalleNex.EPiServer.SearchAndReplace.Data.DataHelperFactory")]
    public class DataHelperFactory_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;

        static DataHelperFactory_Accessor()
        {
            m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Data.DataHelperFactory");
        }

        public DataHelperFactory_Accessor(PrivateObject instance) : 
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

        public static DataHelperFactory_Accessor AttachShadow(object instance)
        {
            return new DataHelperFactory_Accessor(new PrivateObject(instance, m_privateType));
        }

        /// <summary>
        /// InvokeStatic needs no target object, and the empty arrays select the parameterless
        /// overload.
        /// </summary>
        [Shadowing("CreateDataHelper@0")]
        static public TalleNex.EPiServer.SearchAndReplace.Data.IDataHelper CreateDataHelper() {
            System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            return ((TalleNex.EPiServer.SearchAndReplace.Data.IDataHelper)(m_privateType.InvokeStatic("CreateDataHelper", a, b)));
        }
    }
}
