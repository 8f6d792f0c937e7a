/*
 * Lets unit tests reach the non-public static members of SearchAndReplaceHelper by calling them
 * through reflection with MSTest's PrivateType and PrivateObject. A static constructor resolves
 * the target type once into m_privateType. Each method wrapper then builds a Type array that picks
 * the overload and a parallel object array of arguments, and passes both to InvokeStatic. Any
 * returned object is cast back to the wrapper's declared return type. Arguments that may
 * themselves be shadow objects are unwrapped to their Target before the call, and UpdateType
 * values read back are rewrapped with AttachShadow. The nested UpdateType shadow keeps its own
 * PrivateType for the nested type and works the same way for its static and instance fields.
 */
namespace TalleNex.EPiServer.SearchAndReplace
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    /// <summary>
    /// This class allows you to test the internal members of SearchAndReplaceHelper.
    /// It contains wrappers for all private or internal members of the class.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.SearchAndReplaceHelper")]
    public class SearchAndReplaceHelper_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        
        #region Constructor and Private Fields

        /// <summary>
        /// Cached PrivateType object used to access static members
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

        /// <summary>
        /// Static constructor to initialize the PrivateType used to access static members
        /// </summary>
        static SearchAndReplaceHelper_Accessor() 
        {
            // The target is resolved from an assembly display name and a full type name. The
            // static constructor runs before any static member of this class is used, so every
            // wrapper below can rely on m_privateType already being set. If resolving throws here,
            // the runtime reports a TypeInitializationException on this use and on every later use
            // of the class.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.SearchAndReplaceHelper");
        }

        /// <summary>
        /// Constructs a shadow type for the given PrivateObject
        /// </summary>
        /// <param name="a">Wrapped private object contained by this shadow.</param>
        public SearchAndReplaceHelper_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject instance) : 
                base(instance)
        {
        }

        /// <summary>
        /// Gets the underlying type that is being shadowed. 
        /// </summary>
        /// <value>Type of the underlying private nested type it is shadowing.</value>
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                // Returns the same cached PrivateType on every call, so a test can call
                // InvokeStatic or GetStaticField on it directly for a member it wants to reach by
                // name.
                return m_privateType;
            }
        }

        /// <summary>
        /// Attaches this shadow to a given object using the given type.
        /// </summary>
        /// <param name="a">Object to attach this shadow to.</param>
        /// <returns>Shadow object bound to the given object.</returns>
        public static SearchAndReplaceHelper_Accessor AttachShadow(object instance)
        {
            // Pairs the given object with the cached PrivateType, so member lookups run against
            // SearchAndReplaceHelper's type. Each call allocates a new shadow, so two shadows made
            // from one object are different references that share the same target.
            return new SearchAndReplaceHelper_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(instance, m_privateType));
        }
        #endregion

        /// <summary>
        /// SearchAndReplace wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SearchAndReplace@1")]
        public static void SearchAndReplace(SearchAndReplace searchAndReplace) 
        {
            // The Type array selects the overload by exact parameter types, and the object array
            // carries the arguments at the same indexes. The two arrays must stay aligned index
            // for index, or the lookup targets a different signature or receives mismatched
            // values.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            b[0] = searchAndReplace;
            // InvokeStatic searches for a static member named SearchAndReplace whose parameter
            // list is exactly one SearchAndReplace, then runs it through reflection. The helper's
            // method is void, so nothing is read back.
            m_privateType.InvokeStatic("SearchAndReplace", a, b);
        }

        /// <summary>
        /// FindAndReplaceThreaded wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FindAndReplaceThreaded@1")]
        public static void FindAndReplaceThreaded(object o) 
        {
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            // typeof(object) keeps the lookup on the overload declared with an object parameter,
            // whatever runtime type the argument actually has.
            a[0] = typeof(object);
            // Because the parameter is object, a test may pass either a real object or another
            // shadow. A shadow is replaced by its Target so the helper receives the underlying
            // instance, and null passes through unchanged.
            b[0] = ((o == null) ? null : ((o is global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)o).Target : ((object)o)));
            m_privateType.InvokeStatic("FindAndReplaceThreaded", a, b);
        }

        /// <summary>
        /// FindAndReplaceRecursive wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FindAndReplaceRecursive@3")]
        public static void FindAndReplaceRecursive(global::EPiServer.Core.PageData page, SearchAndReplace searchAndReplace, global::System.String languageBranch) 
        {
            // The three-entry type array, with no bool, steers InvokeStatic to the three-parameter
            // FindAndReplaceRecursive rather than the four-parameter overload below.
            global::System.Type[] a = new global::System.Type[3];
            object[] b = new object[3];
            a[0] = typeof(global::EPiServer.Core.PageData);
            a[1] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            a[2] = typeof(global::System.String);
            b[0] = page;
            b[1] = searchAndReplace;
            b[2] = languageBranch;
            m_privateType.InvokeStatic("FindAndReplaceRecursive", a, b);
        }

        /// <summary>
        /// FindAndReplaceRecursive wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FindAndReplaceRecursive@4")]
        public static void FindAndReplaceRecursive(global::EPiServer.Core.PageData page, SearchAndReplace searchAndReplace, global::System.String languageBranch, bool startPage) 
        {
            // Adding typeof(bool) as the fourth type selects the overload that takes startPage.
            // The bool value is boxed when stored in the object array.
            global::System.Type[] a = new global::System.Type[4];
            object[] b = new object[4];
            a[0] = typeof(global::EPiServer.Core.PageData);
            a[1] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            a[2] = typeof(global::System.String);
            a[3] = typeof(bool);
            b[0] = page;
            b[1] = searchAndReplace;
            b[2] = languageBranch;
            b[3] = startPage;
            m_privateType.InvokeStatic("FindAndReplaceRecursive", a, b);
        }

        /// <summary>
        /// FindAndReplace wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FindAndReplace@3")]
        public static void FindAndReplace(global::EPiServer.Core.PageData pageData, SearchAndReplace searchAndReplace, global::System.String languageBranch) 
        {
            // This has the same three-type shape as the three-parameter FindAndReplaceRecursive
            // wrapper, so only the name string given to InvokeStatic separates the two targets.
            global::System.Type[] a = new global::System.Type[3];
            object[] b = new object[3];
            a[0] = typeof(global::EPiServer.Core.PageData);
            a[1] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            a[2] = typeof(global::System.String);
            b[0] = pageData;
            b[1] = searchAndReplace;
            b[2] = languageBranch;
            m_privateType.InvokeStatic("FindAndReplace", a, b);
        }

        /// <summary>
        /// UpdateDynamicProperties wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateDynamicProperties@3")]
        public static void UpdateDynamicProperties(global::EPiServer.Core.PageData pageData, SearchAndReplace searchAndReplace, Page page) 
        {
            // typeof(Page) names the Page type visible in this namespace. Each entry must equal
            // the type the helper declares for that parameter for the lookup to match.
            global::System.Type[] a = new global::System.Type[3];
            object[] b = new object[3];
            a[0] = typeof(global::EPiServer.Core.PageData);
            a[1] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            a[2] = typeof(Page);
            b[0] = pageData;
            b[1] = searchAndReplace;
            b[2] = page;
            m_privateType.InvokeStatic("UpdateDynamicProperties", a, b);
        }

        /// <summary>
        /// AddError wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddError@6")]
        public static void AddError(global::System.String message, global::EPiServer.Core.PageData page, global::EPiServer.Core.PropertyData property, SearchAndReplace searchAndReplace, global::System.String languageBranch, bool pageProperty) 
        {
            // The six positions are message, page, property, searchAndReplace, languageBranch and
            // pageProperty. Indexes 0 and 4 are both strings, so swapping message and
            // languageBranch in the object array would still match the signature and pass the
            // wrong values.
            global::System.Type[] a = new global::System.Type[6];
            object[] b = new object[6];
            a[0] = typeof(global::System.String);
            a[1] = typeof(global::EPiServer.Core.PageData);
            a[2] = typeof(global::EPiServer.Core.PropertyData);
            a[3] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            a[4] = typeof(global::System.String);
            a[5] = typeof(bool);
            b[0] = message;
            b[1] = page;
            b[2] = property;
            b[3] = searchAndReplace;
            b[4] = languageBranch;
            b[5] = pageProperty;
            m_privateType.InvokeStatic("AddError", a, b);
        }

        /// <summary>
        /// IsStringProperty wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsStringProperty@1")]
        public static bool IsStringProperty(global::EPiServer.Core.PropertyData property) 
        {
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(global::EPiServer.Core.PropertyData);
            b[0] = property;
            // The result comes back as object and is unboxed to bool. This cast needs the invoked
            // method to return a boolean.
            bool c = ((bool)(m_privateType.InvokeStatic("IsStringProperty", a, b)));
            return c;
        }

        /// <summary>
        /// IsHtmlString wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsHtmlString@1")]
        public static bool IsHtmlString(global::EPiServer.Core.PropertyData property) 
        {
            // Passing typeof(PropertyData) picks the IsHtmlString overload that takes a property,
            // while the string wrapper below passes typeof(String). C# overload resolution on the
            // test side chooses between these two wrappers before reflection runs.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(global::EPiServer.Core.PropertyData);
            b[0] = property;
            bool c = ((bool)(m_privateType.InvokeStatic("IsHtmlString", a, b)));
            return c;
        }

        /// <summary>
        /// IsHtmlString wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsHtmlString@1")]
        public static bool IsHtmlString(global::System.String value) 
        {
            // A null value still reaches the string overload, because the lookup uses this
            // declared Type array rather than the argument's runtime type. On the test side, a
            // bare null literal is ambiguous between the two IsHtmlString wrappers and needs a
            // cast such as (string)null.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(global::System.String);
            b[0] = value;
            bool c = ((bool)(m_privateType.InvokeStatic("IsHtmlString", a, b)));
            return c;
        }

        /// <summary>
        /// GetPage wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetPage@2")]
        public static global::EPiServer.Core.PageData GetPage(int pageId, global::System.String languageBranch) 
        {
            global::System.Type[] a = new global::System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(int);
            a[1] = typeof(global::System.String);
            // pageId is boxed as an int. typeof(int) in the type array must match the declared
            // parameter exactly; typeof(long), for example, would not.
            b[0] = pageId;
            b[1] = languageBranch;
            // A null return from the helper casts to a null PageData without error, so callers
            // must check for null themselves.
            global::EPiServer.Core.PageData c = ((global::EPiServer.Core.PageData)(m_privateType.InvokeStatic("GetPage", a, b)));
            return c;
        }

        /// <summary>
        /// GetPage wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetPage@3")]
        public static global::EPiServer.Core.PageData GetPage(int pageId, global::System.String languageBranch, bool previous) 
        {
            // The third entry, typeof(bool), switches the lookup to the GetPage overload that
            // takes previous, so GetPage(5, "en") and GetPage(5, "en", false) reach different
            // helper methods.
            global::System.Type[] a = new global::System.Type[3];
            object[] b = new object[3];
            a[0] = typeof(int);
            a[1] = typeof(global::System.String);
            a[2] = typeof(bool);
            b[0] = pageId;
            b[1] = languageBranch;
            b[2] = previous;
            global::EPiServer.Core.PageData c = ((global::EPiServer.Core.PageData)(m_privateType.InvokeStatic("GetPage", a, b)));
            return c;
        }

        /// <summary>
        /// GetChildPages wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetChildPages@2")]
        public static global::System.Collections.Generic.IEnumerable<global::EPiServer.Core.PageData> GetChildPages(global::EPiServer.Core.PageData page, global::System.String languageBranch) 
        {
            global::System.Type[] a = new global::System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(global::EPiServer.Core.PageData);
            a[1] = typeof(global::System.String);
            b[0] = page;
            b[1] = languageBranch;
            // The returned object is cast to IEnumerable<PageData>. The cast succeeds for any
            // returned object that implements that interface, and a null result stays null.
            global::System.Collections.Generic.IEnumerable<global::EPiServer.Core.PageData> c = ((global::System.Collections.Generic.IEnumerable<global::EPiServer.Core.PageData>)(m_privateType.InvokeStatic("GetChildPages", a, b)));
            return c;
        }

        /// <summary>
        /// CanPublish wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CanPublish@1")]
        public static bool CanPublish(Page page) 
        {
            // Like the other bool wrappers, this unboxes the helper's answer. The Page argument is
            // passed as given, with no shadow unwrapping.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(Page);
            b[0] = page;
            bool c = ((bool)(m_privateType.InvokeStatic("CanPublish", a, b)));
            return c;
        }

        /// <summary>
        /// CanRollback wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CanRollback@1")]
        public static bool CanRollback(Page page) 
        {
            // Same pattern as CanPublish, with only the member name changed. Keep the type array
            // in step if the helper's parameter type changes.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(Page);
            b[0] = page;
            bool c = ((bool)(m_privateType.InvokeStatic("CanRollback", a, b)));
            return c;
        }

        /// <summary>
        /// Publish wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Publish@1")]
        public static void Publish(List<Page> pagesToPublish) 
        {
            // The list reference itself is handed to the helper, so any change it makes to the
            // list's contents is visible to the test afterwards.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(List<Page>);
            b[0] = pagesToPublish;
            m_privateType.InvokeStatic("Publish", a, b);
        }

        /// <summary>
        /// PublishThreaded wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PublishThreaded@1")]
        public static void PublishThreaded(object o) 
        {
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(object);
            // The same unwrapping as in FindAndReplaceThreaded applies: a shadow becomes its
            // Target, null stays null, and any other object is passed as is.
            b[0] = ((o == null) ? null : ((o is global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)o).Target : ((object)o)));
            m_privateType.InvokeStatic("PublishThreaded", a, b);
        }

        /// <summary>
        /// Rollback wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Rollback@1")]
        public static void Rollback(List<Page> pagesToRollback) 
        {
            // The type array must be exactly List<Page> for the lookup to find the helper's
            // Rollback.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(List<Page>);
            b[0] = pagesToRollback;
            m_privateType.InvokeStatic("Rollback", a, b);
        }

        /// <summary>
        /// RollbackThreaded wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RollbackThreaded@1")]
        public static void RollbackThreaded(object o) 
        {
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(object);
            // A shadow argument is unwrapped to its Target so the helper receives the real object
            // rather than the wrapper.
            b[0] = ((o == null) ? null : ((o is global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)o).Target : ((object)o)));
            m_privateType.InvokeStatic("RollbackThreaded", a, b);
        }

        /// <summary>
        /// IsPublished wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsPublished@1")]
        public static bool IsPublished(Page page) 
        {
            // Unboxes the helper's boolean result for the given Page.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(Page);
            b[0] = page;
            bool c = ((bool)(m_privateType.InvokeStatic("IsPublished", a, b)));
            return c;
        }

        /// <summary>
        /// IsRolledBack wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsRolledBack@1")]
        public static bool IsRolledBack(Page page) 
        {
            // Same unboxing pattern as IsPublished.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(Page);
            b[0] = page;
            bool c = ((bool)(m_privateType.InvokeStatic("IsRolledBack", a, b)));
            return c;
        }

        /// <summary>
        /// GetPageDisplayValue wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetPageDisplayValue@2")]
        public static global::System.String GetPageDisplayValue(global::System.String pageId, global::System.String languageBranch) 
        {
            global::System.Type[] a = new global::System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(global::System.String);
            a[1] = typeof(global::System.String);
            // pageId travels as a string, not an int, so a test holding a number must format it
            // first; for example, 42 becomes "42".
            b[0] = pageId;
            b[1] = languageBranch;
            global::System.String c = ((global::System.String)(m_privateType.InvokeStatic("GetPageDisplayValue", a, b)));
            return c;
        }

        /// <summary>
        /// IsInt32 wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsInt32@1")]
        public static bool IsInt32(global::System.String value) 
        {
            // The raw string, null included, is passed through unchanged, and the helper's verdict
            // is unboxed to bool.
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(global::System.String);
            b[0] = value;
            bool c = ((bool)(m_privateType.InvokeStatic("IsInt32", a, b)));
            return c;
        }

        /// <summary>
        /// GetRegularExpression wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetRegularExpression@1")]
        public static global::System.Text.RegularExpressions.Regex GetRegularExpression(SearchAndReplace searchAndReplace) 
        {
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            b[0] = searchAndReplace;
            // The helper's Regex is returned as is, so a test can read its Options, or its pattern
            // through ToString, to check how the SearchAndReplace settings were turned into an
            // expression.
            global::System.Text.RegularExpressions.Regex c = ((global::System.Text.RegularExpressions.Regex)(m_privateType.InvokeStatic("GetRegularExpression", a, b)));
            return c;
        }

        /// <summary>
        /// AddToCache wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AddToCache@2")]
        public static void AddToCache(SearchAndReplace searchAndReplace, SearchAndReplaceHelper_Accessor.UpdateType updateType) 
        {
            global::System.Type[] a = new global::System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            // The type array names the real nested type, not the UpdateType shadow that this
            // wrapper accepts, so the lookup matches the helper's own signature.
            a[1] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplaceHelper.UpdateType);
            b[0] = searchAndReplace;
            // The shadow is unwrapped to its Target, so the value handed over has the real nested
            // type named in the type array. A null shadow becomes null.
            b[1] = ((updateType == null) ? null : ((updateType is global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow) ? ((global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow)updateType).Target : ((object)updateType)));
            m_privateType.InvokeStatic("AddToCache", a, b);
        }

        /// <summary>
        /// RemoveFromCache wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RemoveFromCache@1")]
        public static void RemoveFromCache(SearchAndReplace searchAndReplace) 
        {
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            b[0] = searchAndReplace;
            // Takes only the SearchAndReplace; no UpdateType is needed on this side of the cache
            // calls.
            m_privateType.InvokeStatic("RemoveFromCache", a, b);
        }

        /// <summary>
        /// GetCacheKey wrapper for the private or internal method.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetCacheKey@1")]
        public static global::System.String GetCacheKey(SearchAndReplace searchAndReplace) 
        {
            global::System.Type[] a = new global::System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(global::TalleNex.EPiServer.SearchAndReplace.SearchAndReplace);
            b[0] = searchAndReplace;
            // The key string is returned unchanged, so a test can compare the keys produced for
            // two SearchAndReplace instances.
            global::System.String c = ((global::System.String)(m_privateType.InvokeStatic("GetCacheKey", a, b)));
            return c;
        }

        /// <summary>
        /// Logger wrapper for the private or internal field.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Logger")]
        public static log4net.ILog Logger 
        {
            get 
            {
                // The static field is read on each access rather than cached here, so a test
                // always sees whatever logger the field holds at that moment.
                global::log4net.ILog value = ((global::log4net.ILog)(m_privateType.GetStaticField("Logger")));
                return value;
            }
        }

        /// <summary>
        /// UpdateType wrapper for the private or internal type.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.SearchAndReplaceHelper+UpdateType")]
        public class UpdateType : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
        {
            
            #region Constructor and Private Fields

            /// <summary>
            /// This field is separate from the outer class's m_privateType. Inside UpdateType the
            /// name resolves to this nested field, so UpdateType's members look up the nested type
            /// rather than SearchAndReplaceHelper.
            /// </summary>
            protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

            static UpdateType() 
            {
                // The '+' separates the nested type from its containing type, as reflection type
                // names require.
                m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.SearchAndReplaceHelper+UpdateType");
            }

            /// <summary>
            /// Wraps an existing PrivateObject; the base class keeps it as m_privateObject, which
            /// the value__ accessors below read and write.
            /// </summary>
            public UpdateType(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject instance) : 
                    base(instance)
            {
            }

            /// <summary>
            /// Creates a new instance of the shadowed type with a null argument array, meaning no
            /// constructor arguments, and wraps it in this shadow.
            /// </summary>
            public UpdateType() : 
                    this(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(m_privateType.ReferencedType, (object[])null))
            {
            }

            public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
            {
                get
                {
                    // Returns the nested type's own cached PrivateType, not the outer helper's.
                    return m_privateType;
                }
            }

            public static SearchAndReplaceHelper_Accessor.UpdateType AttachShadow(object instance)
            {
                // Binds the given object to the nested type's PrivateType. The static field
                // getters below use this to wrap the values they read.
                return new SearchAndReplaceHelper_Accessor.UpdateType(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(instance, m_privateType));
            }
            #endregion

            /// <summary>
            /// value__ wrapper for the private or internal field.
            /// </summary>
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("value__")]
            public int value__ 
            {
                get 
                {
                    // Reads the instance field value__ from the wrapped object and unboxes it to
                    // int, so the cast needs that field to hold an Int32.
                    int value = ((int)(m_privateObject.GetField("value__")));
                    return value;
                }
                set 
                {
                    // Writes through m_privateObject into the target held by this shadow, so later
                    // reads through the same shadow see the new number.
                    m_privateObject.SetField("value__", value);
                }
            }

            /// <summary>
            /// None wrapper for the private or internal field.
            /// </summary>
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("None")]
            public static SearchAndReplaceHelper_Accessor.UpdateType None 
            {
                get 
                {
                    object value = m_privateType.GetStaticField("None");
                    // The field value is wrapped in a fresh shadow on each read, so two reads of
                    // None give different shadow objects. Compare them through their Target or
                    // value__, not by reference; a null field value stays null.
                    return value == null ? null : SearchAndReplaceHelper_Accessor.UpdateType.AttachShadow(value);
                }
            }

            /// <summary>
            /// PageSearch wrapper for the private or internal field.
            /// </summary>
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PageSearch")]
            public static SearchAndReplaceHelper_Accessor.UpdateType PageSearch 
            {
                get 
                {
                    object value = m_privateType.GetStaticField("PageSearch");
                    // Same read-and-wrap step as None, so every read again yields a new shadow.
                    return value == null ? null : SearchAndReplaceHelper_Accessor.UpdateType.AttachShadow(value);
                }
            }

            /// <summary>
            /// PageUpdate wrapper for the private or internal field.
            /// </summary>
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PageUpdate")]
            public static SearchAndReplaceHelper_Accessor.UpdateType PageUpdate 
            {
                get 
                {
                    object value = m_privateType.GetStaticField("PageUpdate");
                    // Read and wrapped like None; compare the result through its Target or
                    // value__.
                    return value == null ? null : SearchAndReplaceHelper_Accessor.UpdateType.AttachShadow(value);
                }
            }

            /// <summary>
            /// DynamicPropertyUpdate wrapper for the private or internal field.
            /// </summary>
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DynamicPropertyUpdate")]
            public static SearchAndReplaceHelper_Accessor.UpdateType DynamicPropertyUpdate 
            {
                get 
                {
                    object value = m_privateType.GetStaticField("DynamicPropertyUpdate");
                    // Read and wrapped like None. A null field value is returned as null rather
                    // than as a shadow.
                    return value == null ? null : SearchAndReplaceHelper_Accessor.UpdateType.AttachShadow(value);
                }
            }
        }
    }
}
