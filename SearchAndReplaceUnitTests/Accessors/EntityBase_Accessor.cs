/*
 * Gives tests reflection-based access to the product's EntityBase type, covering its identifying
 * and state properties and the private fields behind two of them. Property members go through the
 * get_ and set_ accessor methods, so any logic in those accessors runs. The _id and
 * _languageBranch members read and write the fields directly and skip that logic. Page_Accessor
 * derives from this class and inherits these members.
 */
namespace TalleNex.EPiServer.SearchAndReplace
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    

    [Shadowing("TalleNex.EPiServer.SearchAndReplace.EntityBase")]
    public class EntityBase_Accessor : BaseShadow
    {
        /// <summary>
        /// This field is static and so shared by all EntityBase_Accessor instances, and
        /// Page_Accessor declares its own field of the same name that hides this one.
        /// </summary>
        protected static PrivateType m_privateType;

        static EntityBase_Accessor()
        {
            m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.EntityBase");
        }

        public EntityBase_Accessor(PrivateObject instance) : 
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

        /// <summary>
        /// Wraps an object created elsewhere, binding the PrivateObject to the EntityBase type for
        /// member lookup.
        /// </summary>
        public static EntityBase_Accessor AttachShadow(object instance)
        {
            return new EntityBase_Accessor(new PrivateObject(instance, m_privateType));
        }

        [Shadowing("Id")]
        public System.Guid Id {

            [Shadowing("get_Id@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Invoke returns object, so the Guid comes back boxed and this cast unboxes it.
                return ((System.Guid)(m_privateObject.Invoke("get_Id", a, b)));
            }

            [Shadowing("set_Id@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(System.Guid);
                b[0] = value;
                m_privateObject.Invoke("set_Id", a, b);
            }
        }

        [Shadowing("LanguageBranch")]
        public string LanguageBranch {

            [Shadowing("get_LanguageBranch@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((string)(m_privateObject.Invoke("get_LanguageBranch", a, b)));
            }

            [Shadowing("set_LanguageBranch@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                m_privateObject.Invoke("set_LanguageBranch", a, b);
            }
        }

        /// <summary>
        /// Setting Existing or HasChanges here calls the target's setter, so a test can put an
        /// entity into either state directly.
        /// </summary>
        [Shadowing("Existing")]
        public bool Existing {

            [Shadowing("get_Existing@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((bool)(m_privateObject.Invoke("get_Existing", a, b)));
            }

            [Shadowing("set_Existing@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = value;
                m_privateObject.Invoke("set_Existing", a, b);
            }
        }

        [Shadowing("HasChanges")]
        public bool HasChanges {

            [Shadowing("get_HasChanges@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((bool)(m_privateObject.Invoke("get_HasChanges", a, b)));
            }

            [Shadowing("set_HasChanges@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = value;
                m_privateObject.Invoke("set_HasChanges", a, b);
            }
        }

        /// <summary>
        /// Writes the field itself, so any checks in set_Id are skipped.
        /// </summary>
        [Shadowing("_id")]
        public System.Guid _id {

            get {
                return (System.Guid)(m_privateObject.GetField("_id"));
            }

            set {
                m_privateObject.SetField("_id", value);
            }
        }

        /// <summary>
        /// Stores whatever string is given, null included, because no setter logic sits between the
        /// test and the field.
        /// </summary>
        [Shadowing("_languageBranch")]
        public string _languageBranch {

            get {
                return (string)(m_privateObject.GetField("_languageBranch"));
            }

            set {
                m_privateObject.SetField("_languageBranch", value);
            }
        }
    }
}
