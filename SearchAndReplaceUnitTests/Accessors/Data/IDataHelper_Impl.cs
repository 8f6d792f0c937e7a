/*
 * Lets tests drive an object of the product's IDataHelper type through reflection, exposing its
 * members under the IDataHelper_Accessor type. The PrivateType names the interface, not a concrete
 * class. An object returned by DataHelperFactory_Accessor.CreateDataHelper can be wrapped with
 * AttachShadow. Each call forwards its arguments by member name and casts any result back to the
 * product's SearchAndReplace types.
 */
namespace TalleNex.EPiServer.SearchAndReplace.Data
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Collections.Generic;

    public class IDataHelper_Impl : BaseShadow, IDataHelper_Accessor
    {
        protected static PrivateType m_privateType;

        static IDataHelper_Impl()
        {
            m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Data.IDataHelper");
        }

        public IDataHelper_Impl(PrivateObject instance) : 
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

        public static IDataHelper_Impl AttachShadow(object instance)
        {
            return new IDataHelper_Impl(new PrivateObject(instance, m_privateType));
        }

        /// <summary>
        /// Members are virtual, so a test class can derive from this one and override single calls
        /// instead of reaching the wrapped object.
        /// </summary>
        [Shadowing("GetAll@0")]
        public virtual List<TalleNex.EPiServer.SearchAndReplace.SearchAndReplace> GetAll() {
            System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            // A null list from the target passes through the cast as null.
            return ((List<TalleNex.EPiServer.SearchAndReplace.SearchAndReplace>)(m_privateObject.Invoke("GetAll", a, b)));
        }

        /// <summary>
        /// Guid is a value type, so it is boxed into b, while the Type entry still records it as
        /// Guid for overload matching.
        /// </summary>
        [Shadowing("GetById@1")]
        public virtual TalleNex.EPiServer.SearchAndReplace.SearchAndReplace GetById(Guid id) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(Guid);
            b[0] = id;
            return ((TalleNex.EPiServer.SearchAndReplace.SearchAndReplace)(m_privateObject.Invoke("GetById", a, b)));
        }

        [Shadowing("Update@1")]
        public virtual void Update(TalleNex.EPiServer.SearchAndReplace.SearchAndReplace searchAndReplace) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            b[0] = searchAndReplace;
            m_privateObject.Invoke("Update", a, b);
        }

        [Shadowing("Delete@1")]
        public virtual void Delete(TalleNex.EPiServer.SearchAndReplace.SearchAndReplace searchAndReplace) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            b[0] = searchAndReplace;
            m_privateObject.Invoke("Delete", a, b);
        }
    }
}
