/*
 * Extends the EntityBase accessor with the members of the product's Page type: a Guid
 * SearchAndReplaceId and four int values, each reachable both as a property and as the private
 * field behind it. Because it derives from EntityBase_Accessor, a wrapped Page also exposes Id,
 * LanguageBranch, Existing and HasChanges through the inherited members. The constructor passes
 * the PrivateObject up unchanged, so base and derived members forward to the same target object.
 */
namespace TalleNex.EPiServer.SearchAndReplace
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    

    [Shadowing("TalleNex.EPiServer.SearchAndReplace.Page")]
    public class Page_Accessor : EntityBase_Accessor
    {
        /// <summary>
        /// Hides the base class field of the same name, so static members of this class use the
        /// Page type while EntityBase_Accessor.ShadowedType still returns the EntityBase type.
        /// </summary>
        protected static PrivateType m_privateType;

        static Page_Accessor()
        {
            // Static constructors run per class, so this one and the base class's each resolve
            // their own type on first use.
            m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Page");
        }

        public Page_Accessor(PrivateObject instance) : 
                base(instance)
        {
        }

        /// <summary>
        /// Declared again so that Page_Accessor.ShadowedType returns the Page type, since without
        /// it the name would bind to the base property and return EntityBase.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Returns a Page_Accessor and hides the base method of the same name, because calling
        /// EntityBase_Accessor.AttachShadow on a Page would bind the PrivateObject to EntityBase
        /// instead.
        /// </summary>
        public static Page_Accessor AttachShadow(object instance)
        {
            return new Page_Accessor(new PrivateObject(instance, m_privateType));
        }

        [Shadowing("SearchAndReplaceId")]
        public System.Guid SearchAndReplaceId {

            [Shadowing("get_SearchAndReplaceId@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((System.Guid)(m_privateObject.Invoke("get_SearchAndReplaceId", a, b)));
            }

            [Shadowing("set_SearchAndReplaceId@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(System.Guid);
                b[0] = value;
                m_privateObject.Invoke("set_SearchAndReplaceId", a, b);
            }
        }

        /// <summary>
        /// PageId, WorkId, PreviousWorkId and SortIndex all round-trip ints the same way: the value
        /// is boxed into b on set and unboxed by the cast on get.
        /// </summary>
        [Shadowing("PageId")]
        public int PageId {

            [Shadowing("get_PageId@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((int)(m_privateObject.Invoke("get_PageId", a, b)));
            }

            [Shadowing("set_PageId@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(int);
                b[0] = value;
                m_privateObject.Invoke("set_PageId", a, b);
            }
        }

        [Shadowing("WorkId")]
        public int WorkId {

            [Shadowing("get_WorkId@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((int)(m_privateObject.Invoke("get_WorkId", a, b)));
            }

            [Shadowing("set_WorkId@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(int);
                b[0] = value;
                m_privateObject.Invoke("set_WorkId", a, b);
            }
        }

        [Shadowing("PreviousWorkId")]
        public int PreviousWorkId {

            [Shadowing("get_PreviousWorkId@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((int)(m_privateObject.Invoke("get_PreviousWorkId", a, b)));
            }

            [Shadowing("set_PreviousWorkId@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(int);
                b[0] = value;
                m_privateObject.Invoke("set_PreviousWorkId", a, b);
            }
        }

        [Shadowing("SortIndex")]
        public int SortIndex {

            [Shadowing("get_SortIndex@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((int)(m_privateObject.Invoke("get_SortIndex", a, b)));
            }

            [Shadowing("set_SortIndex@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(int);
                b[0] = value;
                m_privateObject.Invoke("set_SortIndex", a, b);
            }
        }

        /// <summary>
        /// The underscore members write fields directly and so skip any logic in the matching
        /// property setters, which lets a test arrange state without going through those setters.
        /// </summary>
        [Shadowing("_searchAndReplaceId")]
        public System.Guid _searchAndReplaceId {

            get {
                return (System.Guid)(m_privateObject.GetField("_searchAndReplaceId"));
            }

            set {
                m_privateObject.SetField("_searchAndReplaceId", value);
            }
        }

        [Shadowing("_pageId")]
        public int _pageId {

            get {
                return (int)(m_privateObject.GetField("_pageId"));
            }

            set {
                m_privateObject.SetField("_pageId", value);
            }
        }

        [Shadowing("_workId")]
        public int _workId {

            get {
                return (int)(m_privateObject.GetField("_workId"));
            }

            set {
                m_privateObject.SetField("_workId", value);
            }
        }

        [Shadowing("_previousWorkId")]
        public int _previousWorkId {

            get {
                return (int)(m_privateObject.GetField("_previousWorkId"));
            }

            set {
                m_privateObject.SetField("_previousWorkId", value);
            }
        }

        [Shadowing("_sortIndex")]
        public int _sortIndex {

            get {
                return (int)(m_privateObject.GetField("_sortIndex"));
            }

            set {
                m_privateObject.SetField("_sortIndex", value);
            }
        }
    }
}
