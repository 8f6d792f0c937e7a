/*
 * Gives unit tests reach into the non-public members of the SearchAndReplacePlugin type through
 * reflection. The static PrivateType resolves that type once, by assembly name and type name. Each
 * accessor instance wraps one plug-in object in a PrivateObject, which the BaseShadow base class
 * keeps as m_privateObject. Every method here packs its arguments into two matching arrays, one of
 * parameter types and one of values, and passes them with the member's name to Invoke; every field
 * property reads or writes the field of the same name with GetField and SetField. Because member
 * names are plain strings, renaming or re-signing a member in the plug-in breaks only at run time.
 * A test must first build the accessor around an existing plug-in object, through AttachShadow or
 * the constructor, before any member is used.
 */
namespace TalleNex.EPiServer.SearchAndReplace {
    using global::EPiServer.UI.Edit.PageCompare.Plugin;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using global::EPiServer;
    using System.Web.UI.WebControls;
    using System.Collections.Generic;
    using System;
    using global::EPiServer.PlugIn;
    using global::EPiServer.UI.WebControls;
    using global::EPiServer.Core;
    using System.Web.UI;
    using global::EPiServer.Web.WebControls;
    
    
    /// <summary>
    ///SearchAndReplacePlugin_Accessor のアクセサー クラスです。
    ///'SearchAndReplacePlugin' をテストするためのアクセス可能なインターフェースを提供するためにテストによって使用されます。
    ///</summary>
    [ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.SearchAndReplacePlugin")]
    public class SearchAndReplacePlugin_Accessor : BaseShadow, ICustomPlugInLoader {
        
        /// <summary>
        /// Shared by all accessor instances and set once by the static constructor. AttachShadow
        /// pairs it with each wrapped object so that member lookups use the SearchAndReplacePlugin
        /// type description.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// Runs once, before the class is first used, so m_privateType is already set when
        /// AttachShadow or ShadowedType reads it. If the named assembly or type can't be resolved,
        /// the exception escapes the type initializer, and every later use of this class fails with
        /// a TypeInitializationException instead of the original error.
        /// </summary>
        static SearchAndReplacePlugin_Accessor() {
            m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.SearchAndReplacePlugin");
        }

        /// <summary>
        /// Takes a PrivateObject that the caller has already built and hands it to BaseShadow,
        /// which keeps it as m_privateObject. Every member below goes through that object, so the
        /// caller decides which plug-in instance is acted on and which type description is used for
        /// lookups.
        /// </summary>
        public SearchAndReplacePlugin_Accessor(PrivateObject instance) :
                base(instance) {
        }

        /// <summary>
        /// Returns the same PrivateType that the static constructor resolved, so other test code
        /// can use it without resolving the type again.
        /// </summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Usual entry point for a test. It pairs the given object with m_privateType so that names
        /// are looked up on SearchAndReplacePlugin, then wraps the result in a new accessor. Calls
        /// through the accessor act on that object, so state changed by one forwarded call is seen
        /// by the next.
        /// </summary>
        public static SearchAndReplacePlugin_Accessor AttachShadow(object instance) {
            return new SearchAndReplacePlugin_Accessor(new PrivateObject(instance, m_privateType));
        }

        /// <summary>
        ///AllowUpdatingOfDynamicProperties のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("AllowUpdatingOfDynamicProperties")]
        public bool AllowUpdatingOfDynamicProperties {
            // The text after @ is the parameter count of the shadowed member, zero for a getter.
            // In the same way, Compare@1 and Compare@3 further down tell the two Compare overloads
            // apart.
            [ShadowingAttribute("get_AllowUpdatingOfDynamicProperties@0")]
            get {
                // Empty type and value arrays select the overload that takes no parameters.
                Type[] paramTypes;
				paramTypes = new Type[0];
                object[] paramValues;
				paramValues = new object[0];
                // Calls the property's getter by its runtime method name, get_ followed by the
                // property name, which reaches it whether or not the property is public. The
                // result comes back as object and is unboxed to bool. Only a getter is exposed, so
                // a test can read this value but not force it.
                return ((bool)(m_privateObject.Invoke("get_AllowUpdatingOfDynamicProperties", paramTypes, paramValues)));
            }
        }
        
        /// <summary>
        ///GlobalizedSite のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("GlobalizedSite")]
        public bool GlobalizedSite {
            // Mirrors AllowUpdatingOfDynamicProperties: a read-only view of the shadowed property,
            // invoked by its getter method name with no parameters.
            [ShadowingAttribute("get_GlobalizedSite@0")]
            get {
                Type[] paramTypes;
				paramTypes = new Type[0];
                object[] paramValues;
				paramValues = new object[0];
                // Invoke returns object, so the cast unboxes the getter's result. A getter that
                // returned some other type would make the unboxing throw InvalidCastException
                // here.
                return ((bool)(m_privateObject.Invoke("get_GlobalizedSite", paramTypes, paramValues)));
            }
        }
        
        /// <summary>
        ///OnLoad のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("OnLoad@1")]
        public virtual void OnLoad(EventArgs e) {
            // A one-element type array naming EventArgs makes Invoke look for an OnLoad declared
            // with exactly that parameter type. Calling it here runs it outside any real request,
            // so it works only with the state already held by the wrapped object and with any
            // fields the test has set through the properties below.
            Type[] paramTypes;
			paramTypes = new Type[1];
            paramTypes[0] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[1];
            // The cast only restates the declared type and changes nothing. A null e is passed on
            // as null.
            paramValues[0] = ((EventArgs)(e));
            m_privateObject.Invoke("OnLoad", paramTypes, paramValues);
        }
        
        /// <summary>
        ///OnPreRender のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("OnPreRender@1")]
        public virtual void OnPreRender(EventArgs e) {
            // Forwards to OnPreRender on the wrapped plug-in, with the same single EventArgs
            // signature that is used to find OnLoad.
            Type[] paramTypes;
			paramTypes = new Type[1];
            paramTypes[0] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[1];
            paramValues[0] = ((EventArgs)(e));
            // Nothing is returned, so the test must check the effect of the call afterwards, for
            // example through the field properties further down.
            m_privateObject.Invoke("OnPreRender", paramTypes, paramValues);
        }

        /// <summary>
        ///AddButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("AddButton_Click@2")]
        public void AddButton_Click(object sender, EventArgs e) {
            // The type array gives the declared handler signature, object and EventArgs, and not
            // the runtime types of the arguments. A subclass of EventArgs passed as e is therefore
            // still matched to this handler.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            // If the sender is itself an accessor, its Target, the object it wraps, is passed
            // instead. The handler then receives the real object rather than the wrapper, so any
            // cast it makes on sender still works. A null sender fails the is test and is passed
            // through as null.
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("AddButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///GoButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("GoButton_Click@2")]
        public void GoButton_Click(object sender, EventArgs e) {
            // Same handler signature and the same unwrapping of sender as AddButton_Click,
            // forwarded to GoButton_Click.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            // Unwraps only one level: the sender is replaced by its Target when it is an accessor,
            // and otherwise it is passed as is.
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("GoButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///PreGoButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PreGoButton_Click@2")]
        public void PreGoButton_Click(object sender, EventArgs e) {
            // Forwards to PreGoButton_Click. PreGoButton_Click and GoButton_Click are separate
            // handlers, so a test that triggers one does not trigger the other.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("PreGoButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///DeleteButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DeleteButton_Click@2")]
        public void DeleteButton_Click(object sender, EventArgs e) {
            // Forwards to DeleteButton_Click with the usual object and EventArgs signature.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("DeleteButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///DeleteButton2_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DeleteButton2_Click@2")]
        public void DeleteButton2_Click(object sender, EventArgs e) {
            // DeleteButton2_Click is a separate handler from DeleteButton_Click on the plug-in,
            // and the name string has to match that exact handler.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("DeleteButton2_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///CancelButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("CancelButton_Click@2")]
        public void CancelButton_Click(object sender, EventArgs e) {
            // Forwards to CancelButton_Click. The event arguments are passed through unchanged,
            // apart from the unwrapping of sender.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("CancelButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///ApproveButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ApproveButton_Click@2")]
        public void ApproveButton_Click(object sender, EventArgs e) {
            // Forwards to ApproveButton_Click, building the two arrays the same way as the other
            // click handlers.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("ApproveButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///RollbackButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("RollbackButton_Click@2")]
        public void RollbackButton_Click(object sender, EventArgs e) {
            // Forwards to RollbackButton_Click. If the plug-in's handler is renamed or its
            // parameter types change, Invoke can no longer find it, and the failure shows only
            // when the test runs.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("RollbackButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///ViewButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ViewButton_Click@2")]
        public void ViewButton_Click(object sender, EventArgs e) {
            // Forwards to ViewButton_Click with the same object and EventArgs signature.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("ViewButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///BackButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("BackButton_Click@2")]
        public void BackButton_Click(object sender, EventArgs e) {
            // Forwards to BackButton_Click. The sender unwrapping lets a test pass an accessor
            // wrapping a button, or the button itself.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("BackButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///SelectButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("SelectButton_Click@2")]
        public void SelectButton_Click(object sender, EventArgs e) {
            // Forwards to SelectButton_Click with the usual two-parameter signature.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("SelectButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///CompareButton_Click のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("CompareButton_Click@2")]
        public void CompareButton_Click(object sender, EventArgs e) {
            // Forwards to CompareButton_Click. This is a handler and is distinct from the two
            // Compare overloads forwarded further down.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((EventArgs)(e));
            m_privateObject.Invoke("CompareButton_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        ///SummaryRepeater_ItemDataBound のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("SummaryRepeater_ItemDataBound@2")]
        public void SummaryRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e) {
            // The second parameter type is RepeaterItemEventArgs, not EventArgs, so lookup finds
            // only the handler declared with that exact type. The test has to build e, and the
            // repeater item it carries, before calling.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(RepeaterItemEventArgs);
            object[] paramValues;
			paramValues = new object[2];
            // Unwraps an accessor sender in the same way as the click handlers, so a wrapped
            // repeater reaches the handler as the repeater itself.
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((RepeaterItemEventArgs)(e));
            m_privateObject.Invoke("SummaryRepeater_ItemDataBound", paramTypes, paramValues);
        }
        
        /// <summary>
        ///PagesRepeater_ItemDataBound のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PagesRepeater_ItemDataBound@2")]
        public void PagesRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e) {
            // Forwards to PagesRepeater_ItemDataBound, using the same RepeaterItemEventArgs
            // signature as SummaryRepeater_ItemDataBound.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(RepeaterItemEventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((RepeaterItemEventArgs)(e));
            m_privateObject.Invoke("PagesRepeater_ItemDataBound", paramTypes, paramValues);
        }
        
        /// <summary>
        ///DynamicPropertiesRepeater_ItemDataBound のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DynamicPropertiesRepeater_ItemDataBound@2")]
        public void DynamicPropertiesRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e) {
            // Forwards to DynamicPropertiesRepeater_ItemDataBound. The item in e is handed over as
            // built by the test, with only the cast to its declared type.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(RepeaterItemEventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((RepeaterItemEventArgs)(e));
            m_privateObject.Invoke("DynamicPropertiesRepeater_ItemDataBound", paramTypes, paramValues);
        }
        
        /// <summary>
        ///ErrorsRepeater_ItemDataBound のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ErrorsRepeater_ItemDataBound@2")]
        public void ErrorsRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e) {
            // Forwards to ErrorsRepeater_ItemDataBound, the fourth item-bound handler that shares
            // this signature.
            Type[] paramTypes;
			paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(RepeaterItemEventArgs);
            object[] paramValues;
			paramValues = new object[2];
            paramValues[0] = ((sender is BaseShadow) ? ((BaseShadow)(sender)).Target : sender);
            paramValues[1] = ((RepeaterItemEventArgs)(e));
            m_privateObject.Invoke("ErrorsRepeater_ItemDataBound", paramTypes, paramValues);
        }
        
        /// <summary>
        ///PageLoadController のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PageLoadController@0")]
        public void PageLoadController() {
            // Forwards to PageLoadController, which takes no parameters, so both arrays are empty.
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("PageLoadController", paramTypes, paramValues);
        }
        
        /// <summary>
        ///Create のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Create@0")]
        public void Create() {
            // Forwards to Create with no arguments. Whatever it needs must already be held by the
            // wrapped object.
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("Create", paramTypes, paramValues);
        }
        
        /// <summary>
        ///View のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("View@1")]
        public void View(Guid id) {
            // Guid is a value type, so placing id in the object array boxes it. The type array
            // names Guid so that only a View taking a Guid is matched.
            Type[] paramTypes;
			paramTypes = new Type[1];
            paramTypes[0] = typeof(Guid);
            object[] paramValues;
			paramValues = new object[1];
            paramValues[0] = ((Guid)(id));
            m_privateObject.Invoke("View", paramTypes, paramValues);
        }
        
        /// <summary>
        ///Compare のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Compare@1")]
        public void Compare(string commandArgument) {
            // Names string as the only parameter type, which selects the one-argument Compare
            // overload. Because the type is given explicitly, a null commandArgument still
            // resolves to that overload; inferring the type from a null value would not be
            // possible.
            Type[] paramTypes;
			paramTypes = new Type[1];
            paramTypes[0] = typeof(string);
            object[] paramValues;
			paramValues = new object[1];
            paramValues[0] = ((string)(commandArgument));
            m_privateObject.Invoke("Compare", paramTypes, paramValues);
        }
        
        /// <summary>
        ///VerifyGo のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("VerifyGo@0")]
        public void VerifyGo() {
            // Forwards to VerifyGo with no arguments.
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("VerifyGo", paramTypes, paramValues);
        }
        
        /// <summary>
        ///Go のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Go@0")]
        public void Go() {
            // Forwards to Go with no arguments. It is a separate method from the GoButton_Click
            // handler, so calling one does not run the other through this accessor.
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("Go", paramTypes, paramValues);
        }
        
        /// <summary>
        ///CollectPageValues のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("CollectPageValues@1")]
        public void CollectPageValues(SearchAndReplace searchAndReplace) {
            // The type array names SearchAndReplace as the exact parameter type. The argument is
            // passed through the object array with only a cast, so the test supplies the instance
            // that the private method works on.
            Type[] paramTypes;
			paramTypes = new Type[1];
            paramTypes[0] = typeof(SearchAndReplace);
            object[] paramValues;
			paramValues = new object[1];
            paramValues[0] = ((SearchAndReplace)(searchAndReplace));
            m_privateObject.Invoke("CollectPageValues", paramTypes, paramValues);
        }
        
        /// <summary>
        ///Cancel のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Cancel@0")]
        public void Cancel() {
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("Cancel", paramTypes, paramValues);
        }
        
        /// <summary>
        ///PopulteControls のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PopulteControls@1")]
        public void PopulteControls(SearchAndReplace searchAndReplace) {
            // The name string has to match the plug-in's method name exactly, spelling included.
            // Changing the spelling in only one of the two places makes this call fail at run
            // time.
            Type[] paramTypes;
			paramTypes = new Type[1];
            paramTypes[0] = typeof(SearchAndReplace);
            object[] paramValues;
			paramValues = new object[1];
            paramValues[0] = ((SearchAndReplace)(searchAndReplace));
            m_privateObject.Invoke("PopulteControls", paramTypes, paramValues);
        }
        
        /// <summary>
        ///GetBooleanDisplayValue のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("GetBooleanDisplayValue@1")]
        public string GetBooleanDisplayValue(bool value) {
            // Boxes the bool argument so it can go into the object array.
            Type[] paramTypes;
			paramTypes = new Type[1];
            paramTypes[0] = typeof(bool);
            object[] paramValues;
			paramValues = new object[1];
            paramValues[0] = ((bool)(value));
            // The result is cast to string. A null return comes back as null and does not fail,
            // because casting a null reference always succeeds.
            return ((string)(m_privateObject.Invoke("GetBooleanDisplayValue", paramTypes, paramValues)));
        }
        
        /// <summary>
        ///PopulateView のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PopulateView@1")]
        public void PopulateView(SearchAndReplace searchAndReplace) {
            // Forwards to PopulateView, using the same single SearchAndReplace parameter as
            // CollectPageValues and PopulteControls.
            Type[] paramTypes;
			paramTypes = new Type[1];
            paramTypes[0] = typeof(SearchAndReplace);
            object[] paramValues;
			paramValues = new object[1];
            paramValues[0] = ((SearchAndReplace)(searchAndReplace));
            m_privateObject.Invoke("PopulateView", paramTypes, paramValues);
        }
        
        /// <summary>
        ///PopulateSummaryTable のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PopulateSummaryTable@0")]
        public void PopulateSummaryTable() {
            // Forwards to PopulateSummaryTable with no arguments.
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("PopulateSummaryTable", paramTypes, paramValues);
        }
        
        /// <summary>
        ///ShowHidePanels のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ShowHidePanels@0")]
        public void ShowHidePanels() {
            // Forwards to ShowHidePanels with no arguments. Any effect it has can be checked
            // through the Panel and PlaceHolder field properties below.
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("ShowHidePanels", paramTypes, paramValues);
        }
        
        /// <summary>
        ///Back のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Back@0")]
        public void Back() {
            // Forwards to Back with no arguments. This is distinct from the BackButton_Click
            // handler above.
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("Back", paramTypes, paramValues);
        }
        
        /// <summary>
        ///Approve のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Approve@0")]
        public void Approve() {
            // Forwards to Approve with no arguments.
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("Approve", paramTypes, paramValues);
        }
        
        /// <summary>
        ///Rollback のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Rollback@0")]
        public void Rollback() {
            // Forwards to Rollback with no arguments.
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            m_privateObject.Invoke("Rollback", paramTypes, paramValues);
        }
        
        /// <summary>
        ///Delete のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Delete@1")]
        public void Delete(Guid id) {
            // Like View, this boxes the Guid into the object array, and it matches only a Delete
            // declared with a single Guid parameter.
            Type[] paramTypes;
			paramTypes = new Type[1];
            paramTypes[0] = typeof(Guid);
            object[] paramValues;
			paramValues = new object[1];
            paramValues[0] = ((Guid)(id));
            m_privateObject.Invoke("Delete", paramTypes, paramValues);
        }
        
        /// <summary>
        ///GetSelectedPages のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("GetSelectedPages@0")]
        public List<Page> GetSelectedPages() {
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            // The returned object is cast to List<Page>. A private method that returned any other
            // collection type would make this cast throw InvalidCastException.
            return ((List<Page>)(m_privateObject.Invoke("GetSelectedPages", paramTypes, paramValues)));
        }
        
        /// <summary>
        ///Compare のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Compare@3")]
        public void Compare(PageReference page1, PageReference page2, string languageBranch) {
            // Three parameter types select the overload that takes two page references and a
            // language branch name, which Compare@3 marks apart from Compare@1. Nulls in any of
            // the three positions still resolve to this overload, because the types are given
            // explicitly.
            Type[] paramTypes;
			paramTypes = new Type[3];
            paramTypes[0] = typeof(PageReference);
            paramTypes[1] = typeof(PageReference);
            paramTypes[2] = typeof(string);
            object[] paramValues;
			paramValues = new object[3];
            paramValues[0] = ((PageReference)(page1));
            paramValues[1] = ((PageReference)(page2));
            paramValues[2] = ((string)(languageBranch));
            m_privateObject.Invoke("Compare", paramTypes, paramValues);
        }
        
        /// <summary>
        ///List のテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("List@0")]
        public PlugInDescriptor[] List() {
            // Satisfies the List member that ICustomPlugInLoader requires by forwarding to the
            // plug-in's own List, so the accessor can be used wherever that interface is expected.
            // The result is only cast to PlugInDescriptor[].
            Type[] paramTypes;
			paramTypes = new Type[0];
            object[] paramValues;
			paramValues = new object[0];
            return ((PlugInDescriptor[])(m_privateObject.Invoke("List", paramTypes, paramValues)));
        }
        
        /// <summary>
        ///_showSelectAllBox フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("_showSelectAllBox")]
        public bool _showSelectAllBox {
            get {
                // Unlike the other field properties, this one wraps a bool, so the boxed value
                // from GetField is unboxed.
                return ((bool)(m_privateObject.GetField("_showSelectAllBox")));
            }
            set {
                // Writes the boxed value into the plug-in's field, which changes what later
                // forwarded calls see.
                m_privateObject.SetField("_showSelectAllBox", value);
            }
        }
        
        /// <summary>
        ///StylesLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("StylesLiteral")]
        public Literal StylesLiteral {
            get {
                // For a reference-type field, GetField returns the object the plug-in itself
                // holds, so changing properties on it here also changes it for the plug-in. If the
                // field has never been assigned, null comes back.
                return ((Literal)(m_privateObject.GetField("StylesLiteral")));
            }
            set {
                // Replacing the field lets a test put its own Literal in place before calling a
                // method that uses it.
                m_privateObject.SetField("StylesLiteral", value);
            }
        }
        
        /// <summary>
        ///panMessage フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("panMessage")]
        public Panel panMessage {
            get {
                // Reads the plug-in's panMessage field. The cast only restates the field's
                // declared type.
                return ((Panel)(m_privateObject.GetField("panMessage")));
            }
            set {
                // Lets a test provide a Panel for panMessage when the plug-in has none, or swap in
                // one it can inspect afterwards.
                m_privateObject.SetField("panMessage", value);
            }
        }
        
        /// <summary>
        ///litMessage フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("litMessage")]
        public Literal litMessage {
            get {
                // Returns the Literal held in litMessage, so a test can read its state after a
                // forwarded call.
                return ((Literal)(m_privateObject.GetField("litMessage")));
            }
            set {
                m_privateObject.SetField("litMessage", value);
            }
        }
        
        /// <summary>
        ///AreYouSurePlaceHolder フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("AreYouSurePlaceHolder")]
        public PlaceHolder AreYouSurePlaceHolder {
            get {
                // Returns the PlaceHolder stored in AreYouSurePlaceHolder, or null if the field is
                // unset.
                return ((PlaceHolder)(m_privateObject.GetField("AreYouSurePlaceHolder")));
            }
            set {
                m_privateObject.SetField("AreYouSurePlaceHolder", value);
            }
        }
        
        /// <summary>
        ///GoButton フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("GoButton")]
        public Button GoButton {
            get {
                // Returns the plug-in's GoButton field. This is the button object, not the
                // GoButton_Click handler.
                return ((Button)(m_privateObject.GetField("GoButton")));
            }
            set {
                m_privateObject.SetField("GoButton", value);
            }
        }
        
        /// <summary>
        ///AddButtonPlaceHolder フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("AddButtonPlaceHolder")]
        public PlaceHolder AddButtonPlaceHolder {
            get {
                // Reads AddButtonPlaceHolder by name. Renaming that field in the plug-in breaks
                // this property only when it runs.
                return ((PlaceHolder)(m_privateObject.GetField("AddButtonPlaceHolder")));
            }
            set {
                m_privateObject.SetField("AddButtonPlaceHolder", value);
            }
        }
        
        /// <summary>
        ///AddButton フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("AddButton")]
        public Button AddButton {
            get {
                // Returns the Button stored in the AddButton field.
                return ((Button)(m_privateObject.GetField("AddButton")));
            }
            set {
                m_privateObject.SetField("AddButton", value);
            }
        }
        
        /// <summary>
        ///Mode フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("Mode")]
        public HiddenField Mode {
            get {
                // Mode is a HiddenField. A test can set its value before calling a forwarded
                // method and read it back afterwards.
                return ((HiddenField)(m_privateObject.GetField("Mode")));
            }
            set {
                m_privateObject.SetField("Mode", value);
            }
        }
        
        /// <summary>
        ///DefaultPanel フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DefaultPanel")]
        public Panel DefaultPanel {
            get {
                // Returns DefaultPanel. DefaultPanel, CreatePanel and ViewPanel are separate
                // fields, each with its own property.
                return ((Panel)(m_privateObject.GetField("DefaultPanel")));
            }
            set {
                m_privateObject.SetField("DefaultPanel", value);
            }
        }
        
        /// <summary>
        ///SummaryRepeater フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("SummaryRepeater")]
        public Repeater SummaryRepeater {
            get {
                // Returns the SummaryRepeater field. This is the repeater object, not its
                // item-bound handler.
                return ((Repeater)(m_privateObject.GetField("SummaryRepeater")));
            }
            set {
                m_privateObject.SetField("SummaryRepeater", value);
            }
        }
        
        /// <summary>
        ///CreatePanel フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("CreatePanel")]
        public Panel CreatePanel {
            get {
                // Returns the Panel held in CreatePanel.
                return ((Panel)(m_privateObject.GetField("CreatePanel")));
            }
            set {
                m_privateObject.SetField("CreatePanel", value);
            }
        }
        
        /// <summary>
        ///FindAndReplaceId フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("FindAndReplaceId")]
        public HiddenField FindAndReplaceId {
            get {
                // FindAndReplaceId is a HiddenField, like Mode, and each can be set or read on its
                // own.
                return ((HiddenField)(m_privateObject.GetField("FindAndReplaceId")));
            }
            set {
                m_privateObject.SetField("FindAndReplaceId", value);
            }
        }
        
        /// <summary>
        ///StartPageLinkUrl フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("StartPageLinkUrl")]
        public InputPageReference StartPageLinkUrl {
            get {
                // The field type is InputPageReference from the EPiServer web controls, so a
                // replacement assigned here must be of that type.
                return ((InputPageReference)(m_privateObject.GetField("StartPageLinkUrl")));
            }
            set {
                m_privateObject.SetField("StartPageLinkUrl", value);
            }
        }
        
        /// <summary>
        ///StartPageRequiredFieldValidator フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("StartPageRequiredFieldValidator")]
        public RequiredFieldValidator StartPageRequiredFieldValidator {
            get {
                // Returns the RequiredFieldValidator stored in StartPageRequiredFieldValidator.
                return ((RequiredFieldValidator)(m_privateObject.GetField("StartPageRequiredFieldValidator")));
            }
            set {
                m_privateObject.SetField("StartPageRequiredFieldValidator", value);
            }
        }
        
        /// <summary>
        ///StartPageOnlyCheckBox フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("StartPageOnlyCheckBox")]
        public CheckBox StartPageOnlyCheckBox {
            get {
                // Returns the CheckBox in StartPageOnlyCheckBox. Setting its checked state here
                // changes the value the plug-in itself reads.
                return ((CheckBox)(m_privateObject.GetField("StartPageOnlyCheckBox")));
            }
            set {
                m_privateObject.SetField("StartPageOnlyCheckBox", value);
            }
        }
        
        /// <summary>
        ///GlobalizationPlaceHolder フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("GlobalizationPlaceHolder")]
        public PlaceHolder GlobalizationPlaceHolder {
            get {
                // Returns GlobalizationPlaceHolder, or null if the field is unset.
                return ((PlaceHolder)(m_privateObject.GetField("GlobalizationPlaceHolder")));
            }
            set {
                m_privateObject.SetField("GlobalizationPlaceHolder", value);
            }
        }
        
        /// <summary>
        ///LanguageDropDown フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("LanguageDropDown")]
        public LanguageDropDownList LanguageDropDown {
            get {
                // The field type is LanguageDropDownList, so only an object of that type can be
                // stored here.
                return ((LanguageDropDownList)(m_privateObject.GetField("LanguageDropDown")));
            }
            set {
                m_privateObject.SetField("LanguageDropDown", value);
            }
        }
        
        /// <summary>
        ///FindTextBox フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("FindTextBox")]
        public TextBox FindTextBox {
            get {
                // Returns FindTextBox. Its text can be set here before a forwarded call that reads
                // it.
                return ((TextBox)(m_privateObject.GetField("FindTextBox")));
            }
            set {
                m_privateObject.SetField("FindTextBox", value);
            }
        }
        
        /// <summary>
        ///FindRequiredFieldValidator フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("FindRequiredFieldValidator")]
        public RequiredFieldValidator FindRequiredFieldValidator {
            get {
                // Returns the RequiredFieldValidator held in FindRequiredFieldValidator.
                return ((RequiredFieldValidator)(m_privateObject.GetField("FindRequiredFieldValidator")));
            }
            set {
                m_privateObject.SetField("FindRequiredFieldValidator", value);
            }
        }
        
        /// <summary>
        ///ReplaceTextBox フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ReplaceTextBox")]
        public TextBox ReplaceTextBox {
            get {
                // Returns ReplaceTextBox. It is a separate field from FindTextBox and has its own
                // name string.
                return ((TextBox)(m_privateObject.GetField("ReplaceTextBox")));
            }
            set {
                m_privateObject.SetField("ReplaceTextBox", value);
            }
        }
        
        /// <summary>
        ///MatchCaseCheckBox フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("MatchCaseCheckBox")]
        public CheckBox MatchCaseCheckBox {
            get {
                // Returns the MatchCaseCheckBox field.
                return ((CheckBox)(m_privateObject.GetField("MatchCaseCheckBox")));
            }
            set {
                m_privateObject.SetField("MatchCaseCheckBox", value);
            }
        }
        
        /// <summary>
        ///SearchWithinWordsCheckBox フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("SearchWithinWordsCheckBox")]
        public CheckBox SearchWithinWordsCheckBox {
            get {
                // Returns the SearchWithinWordsCheckBox field.
                return ((CheckBox)(m_privateObject.GetField("SearchWithinWordsCheckBox")));
            }
            set {
                m_privateObject.SetField("SearchWithinWordsCheckBox", value);
            }
        }
        
        /// <summary>
        ///DynamicPropertiesPlaceHolder フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DynamicPropertiesPlaceHolder")]
        public PlaceHolder DynamicPropertiesPlaceHolder {
            get {
                // Returns DynamicPropertiesPlaceHolder, a different field from
                // DynamicPropertiesPlaceHolder2 further down.
                return ((PlaceHolder)(m_privateObject.GetField("DynamicPropertiesPlaceHolder")));
            }
            set {
                m_privateObject.SetField("DynamicPropertiesPlaceHolder", value);
            }
        }
        
        /// <summary>
        ///ProgressPlaceHolder フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ProgressPlaceHolder")]
        public PlaceHolder ProgressPlaceHolder {
            get {
                // Returns the PlaceHolder stored in ProgressPlaceHolder.
                return ((PlaceHolder)(m_privateObject.GetField("ProgressPlaceHolder")));
            }
            set {
                m_privateObject.SetField("ProgressPlaceHolder", value);
            }
        }
        
        /// <summary>
        ///ProgressTypeLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ProgressTypeLiteral")]
        public Literal ProgressTypeLiteral {
            get {
                // Returns ProgressTypeLiteral. ProgressTypeLiteral and ProgressImageLiteral are
                // distinct fields.
                return ((Literal)(m_privateObject.GetField("ProgressTypeLiteral")));
            }
            set {
                m_privateObject.SetField("ProgressTypeLiteral", value);
            }
        }
        
        /// <summary>
        ///ProgressImageLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ProgressImageLiteral")]
        public Literal ProgressImageLiteral {
            get {
                // Returns the Literal stored in ProgressImageLiteral.
                return ((Literal)(m_privateObject.GetField("ProgressImageLiteral")));
            }
            set {
                m_privateObject.SetField("ProgressImageLiteral", value);
            }
        }
        
        /// <summary>
        ///ApproveButtonPlaceHolder フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ApproveButtonPlaceHolder")]
        public PlaceHolder ApproveButtonPlaceHolder {
            get {
                // Returns ApproveButtonPlaceHolder. It is separate from the ApproveButton field,
                // which has its own property.
                return ((PlaceHolder)(m_privateObject.GetField("ApproveButtonPlaceHolder")));
            }
            set {
                m_privateObject.SetField("ApproveButtonPlaceHolder", value);
            }
        }
        
        /// <summary>
        ///RollbackButtonPlaceHolder フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("RollbackButtonPlaceHolder")]
        public PlaceHolder RollbackButtonPlaceHolder {
            get {
                // Returns the PlaceHolder stored in RollbackButtonPlaceHolder.
                return ((PlaceHolder)(m_privateObject.GetField("RollbackButtonPlaceHolder")));
            }
            set {
                m_privateObject.SetField("RollbackButtonPlaceHolder", value);
            }
        }
        
        /// <summary>
        ///UpdateDynamicPropertiesCheckBox フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("UpdateDynamicPropertiesCheckBox")]
        public CheckBox UpdateDynamicPropertiesCheckBox {
            get {
                // Returns the CheckBox in UpdateDynamicPropertiesCheckBox.
                return ((CheckBox)(m_privateObject.GetField("UpdateDynamicPropertiesCheckBox")));
            }
            set {
                m_privateObject.SetField("UpdateDynamicPropertiesCheckBox", value);
            }
        }

        /// <summary>
        ///PreGoButton フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PreGoButton")]
        public Button PreGoButton {
            get {
                // Returns the PreGoButton field. This is the button object, not the
                // PreGoButton_Click handler.
                return ((Button)(m_privateObject.GetField("PreGoButton")));
            }
            set {
                m_privateObject.SetField("PreGoButton", value);
            }
        }
        
        /// <summary>
        ///DeleteButton フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DeleteButton")]
        public Button DeleteButton {
            get {
                // Returns the Button stored in DeleteButton.
                return ((Button)(m_privateObject.GetField("DeleteButton")));
            }
            set {
                m_privateObject.SetField("DeleteButton", value);
            }
        }

        /// <summary>
        ///ApproveButton フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ApproveButton")]
        public Button ApproveButton {
            get {
                // Returns the Button stored in ApproveButton.
                return ((Button)(m_privateObject.GetField("ApproveButton")));
            }
            set {
                m_privateObject.SetField("ApproveButton", value);
            }
        }
        
        /// <summary>
        ///RollbackButton フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("RollbackButton")]
        public Button RollbackButton {
            get {
                // Returns the Button stored in RollbackButton.
                return ((Button)(m_privateObject.GetField("RollbackButton")));
            }
            set {
                m_privateObject.SetField("RollbackButton", value);
            }
        }
        
        /// <summary>
        ///CancelButton フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("CancelButton")]
        public Button CancelButton {
            get {
                // Returns CancelButton. CancelButton and CancelButton2 are separate fields with
                // separate name strings.
                return ((Button)(m_privateObject.GetField("CancelButton")));
            }
            set {
                m_privateObject.SetField("CancelButton", value);
            }
        }
        
        /// <summary>
        ///CancelButton2 フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("CancelButton2")]
        public Button CancelButton2 {
            get {
                // Returns the Button stored in CancelButton2.
                return ((Button)(m_privateObject.GetField("CancelButton2")));
            }
            set {
                m_privateObject.SetField("CancelButton2", value);
            }
        }
        
        /// <summary>
        ///ViewButton フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ViewButton")]
        public Button ViewButton {
            get {
                // Returns the Button stored in ViewButton.
                return ((Button)(m_privateObject.GetField("ViewButton")));
            }
            set {
                m_privateObject.SetField("ViewButton", value);
            }
        }
        
        /// <summary>
        ///ViewPanel フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ViewPanel")]
        public Panel ViewPanel {
            get {
                // Returns the Panel stored in ViewPanel.
                return ((Panel)(m_privateObject.GetField("ViewPanel")));
            }
            set {
                m_privateObject.SetField("ViewPanel", value);
            }
        }
        
        /// <summary>
        ///StartPageLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("StartPageLiteral")]
        public Literal StartPageLiteral {
            get {
                // Returns StartPageLiteral. A test can read its text after a forwarded call to
                // check what the plug-in wrote there.
                return ((Literal)(m_privateObject.GetField("StartPageLiteral")));
            }
            set {
                m_privateObject.SetField("StartPageLiteral", value);
            }
        }
        
        /// <summary>
        ///StartPageOnlyLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("StartPageOnlyLiteral")]
        public Literal StartPageOnlyLiteral {
            get {
                // Returns the Literal stored in StartPageOnlyLiteral.
                return ((Literal)(m_privateObject.GetField("StartPageOnlyLiteral")));
            }
            set {
                m_privateObject.SetField("StartPageOnlyLiteral", value);
            }
        }
        
        /// <summary>
        ///LanguageBranchLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("LanguageBranchLiteral")]
        public Literal LanguageBranchLiteral {
            get {
                // Returns the Literal stored in LanguageBranchLiteral.
                return ((Literal)(m_privateObject.GetField("LanguageBranchLiteral")));
            }
            set {
                m_privateObject.SetField("LanguageBranchLiteral", value);
            }
        }
        
        /// <summary>
        ///FindLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("FindLiteral")]
        public Literal FindLiteral {
            get {
                // Returns FindLiteral. It is distinct from FindTextBox, even though both names
                // start the same way.
                return ((Literal)(m_privateObject.GetField("FindLiteral")));
            }
            set {
                m_privateObject.SetField("FindLiteral", value);
            }
        }
        
        /// <summary>
        ///ReplaceLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ReplaceLiteral")]
        public Literal ReplaceLiteral {
            get {
                // Returns the Literal stored in ReplaceLiteral.
                return ((Literal)(m_privateObject.GetField("ReplaceLiteral")));
            }
            set {
                m_privateObject.SetField("ReplaceLiteral", value);
            }
        }
        
        /// <summary>
        ///MatchCaseLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("MatchCaseLiteral")]
        public Literal MatchCaseLiteral {
            get {
                // Returns the Literal stored in MatchCaseLiteral.
                return ((Literal)(m_privateObject.GetField("MatchCaseLiteral")));
            }
            set {
                m_privateObject.SetField("MatchCaseLiteral", value);
            }
        }
        
        /// <summary>
        ///SearchWithinWordsLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("SearchWithinWordsLiteral")]
        public Literal SearchWithinWordsLiteral {
            get {
                // Returns the Literal stored in SearchWithinWordsLiteral.
                return ((Literal)(m_privateObject.GetField("SearchWithinWordsLiteral")));
            }
            set {
                m_privateObject.SetField("SearchWithinWordsLiteral", value);
            }
        }
        
        /// <summary>
        ///CompletedLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("CompletedLiteral")]
        public Literal CompletedLiteral {
            get {
                // Returns the Literal stored in CompletedLiteral.
                return ((Literal)(m_privateObject.GetField("CompletedLiteral")));
            }
            set {
                m_privateObject.SetField("CompletedLiteral", value);
            }
        }
        
        /// <summary>
        ///CreatedLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("CreatedLiteral")]
        public Literal CreatedLiteral {
            get {
                // Returns CreatedLiteral. Its name differs from CreatedByLiteral only by the By,
                // and each string must match its own field.
                return ((Literal)(m_privateObject.GetField("CreatedLiteral")));
            }
            set {
                m_privateObject.SetField("CreatedLiteral", value);
            }
        }
        
        /// <summary>
        ///CreatedByLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("CreatedByLiteral")]
        public Literal CreatedByLiteral {
            get {
                // Returns the Literal stored in CreatedByLiteral.
                return ((Literal)(m_privateObject.GetField("CreatedByLiteral")));
            }
            set {
                m_privateObject.SetField("CreatedByLiteral", value);
            }
        }
        
        /// <summary>
        ///PagesAffectedLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PagesAffectedLiteral")]
        public Literal PagesAffectedLiteral {
            get {
                // Returns the Literal stored in PagesAffectedLiteral.
                return ((Literal)(m_privateObject.GetField("PagesAffectedLiteral")));
            }
            set {
                m_privateObject.SetField("PagesAffectedLiteral", value);
            }
        }
        
        /// <summary>
        ///DynamicPropertiesAffectedLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DynamicPropertiesAffectedLiteral")]
        public Literal DynamicPropertiesAffectedLiteral {
            get {
                // Returns the Literal stored in DynamicPropertiesAffectedLiteral.
                return ((Literal)(m_privateObject.GetField("DynamicPropertiesAffectedLiteral")));
            }
            set {
                m_privateObject.SetField("DynamicPropertiesAffectedLiteral", value);
            }
        }
        
        /// <summary>
        ///DynamicPropertiesPlaceHolder2 フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DynamicPropertiesPlaceHolder2")]
        public PlaceHolder DynamicPropertiesPlaceHolder2 {
            get {
                // Returns DynamicPropertiesPlaceHolder2, a different field from
                // DynamicPropertiesPlaceHolder.
                return ((PlaceHolder)(m_privateObject.GetField("DynamicPropertiesPlaceHolder2")));
            }
            set {
                m_privateObject.SetField("DynamicPropertiesPlaceHolder2", value);
            }
        }
        
        /// <summary>
        ///UpdateDynamicPropertiesLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("UpdateDynamicPropertiesLiteral")]
        public Literal UpdateDynamicPropertiesLiteral {
            get {
                // Returns the Literal stored in UpdateDynamicPropertiesLiteral.
                return ((Literal)(m_privateObject.GetField("UpdateDynamicPropertiesLiteral")));
            }
            set {
                m_privateObject.SetField("UpdateDynamicPropertiesLiteral", value);
            }
        }
        
        /// <summary>
        ///PagesRepeater フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PagesRepeater")]
        public Repeater PagesRepeater {
            get {
                // Returns the PagesRepeater field. Its item-bound handler is forwarded separately
                // through PagesRepeater_ItemDataBound.
                return ((Repeater)(m_privateObject.GetField("PagesRepeater")));
            }
            set {
                m_privateObject.SetField("PagesRepeater", value);
            }
        }
        
        /// <summary>
        ///DynamicPropertiesRepeater フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DynamicPropertiesRepeater")]
        public Repeater DynamicPropertiesRepeater {
            get {
                // Returns the Repeater stored in DynamicPropertiesRepeater.
                return ((Repeater)(m_privateObject.GetField("DynamicPropertiesRepeater")));
            }
            set {
                m_privateObject.SetField("DynamicPropertiesRepeater", value);
            }
        }
        
        /// <summary>
        ///ErrorsRepeater フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ErrorsRepeater")]
        public Repeater ErrorsRepeater {
            get {
                // Returns the Repeater stored in ErrorsRepeater.
                return ((Repeater)(m_privateObject.GetField("ErrorsRepeater")));
            }
            set {
                m_privateObject.SetField("ErrorsRepeater", value);
            }
        }
        
        /// <summary>
        ///PreviewArea フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PreviewArea")]
        public Panel PreviewArea {
            get {
                // Returns the Panel stored in PreviewArea.
                return ((Panel)(m_privateObject.GetField("PreviewArea")));
            }
            set {
                m_privateObject.SetField("PreviewArea", value);
            }
        }
        
        /// <summary>
        ///ShowVersionList フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ShowVersionList")]
        public ToolButton ShowVersionList {
            get {
                // The field type is ToolButton from the EPiServer UI controls, and the cast must
                // match that exact type.
                return ((ToolButton)(m_privateObject.GetField("ShowVersionList")));
            }
            set {
                m_privateObject.SetField("ShowVersionList", value);
            }
        }
        
        /// <summary>
        ///ActionTab フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("ActionTab")]
        public TabStrip ActionTab {
            get {
                // The field type is TabStrip, and only an object of that type can be stored in it
                // through the setter.
                return ((TabStrip)(m_privateObject.GetField("ActionTab")));
            }
            set {
                m_privateObject.SetField("ActionTab", value);
            }
        }
        
        /// <summary>
        ///PublishedLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("PublishedLiteral")]
        public Literal PublishedLiteral {
            get {
                // Returns the Literal stored in PublishedLiteral.
                return ((Literal)(m_privateObject.GetField("PublishedLiteral")));
            }
            set {
                m_privateObject.SetField("PublishedLiteral", value);
            }
        }
        
        /// <summary>
        ///RolledbackLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("RolledbackLiteral")]
        public Literal RolledbackLiteral {
            get {
                // Returns the Literal stored in RolledbackLiteral.
                return ((Literal)(m_privateObject.GetField("RolledbackLiteral")));
            }
            set {
                m_privateObject.SetField("RolledbackLiteral", value);
            }
        }
        
        /// <summary>
        ///SelectAllPlaceHolder フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("SelectAllPlaceHolder")]
        public PlaceHolder SelectAllPlaceHolder {
            get {
                // Returns SelectAllPlaceHolder. It is a separate field from _showSelectAllBox,
                // which is a bool.
                return ((PlaceHolder)(m_privateObject.GetField("SelectAllPlaceHolder")));
            }
            set {
                m_privateObject.SetField("SelectAllPlaceHolder", value);
            }
        }
        
        /// <summary>
        ///NoDynamicPropertiesFoundLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("NoDynamicPropertiesFoundLiteral")]
        public Literal NoDynamicPropertiesFoundLiteral {
            get {
                // Returns the Literal stored in NoDynamicPropertiesFoundLiteral.
                return ((Literal)(m_privateObject.GetField("NoDynamicPropertiesFoundLiteral")));
            }
            set {
                m_privateObject.SetField("NoDynamicPropertiesFoundLiteral", value);
            }
        }
        
        /// <summary>
        ///NoPagesFoundLiteral フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("NoPagesFoundLiteral")]
        public Literal NoPagesFoundLiteral {
            get {
                // Returns the Literal stored in NoPagesFoundLiteral.
                return ((Literal)(m_privateObject.GetField("NoPagesFoundLiteral")));
            }
            set {
                m_privateObject.SetField("NoPagesFoundLiteral", value);
            }
        }
        
        /// <summary>
        ///DeleteButtonPlaceHolder フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("DeleteButtonPlaceHolder")]
        public PlaceHolder DeleteButtonPlaceHolder {
            get {
                // Returns the PlaceHolder stored in DeleteButtonPlaceHolder.
                return ((PlaceHolder)(m_privateObject.GetField("DeleteButtonPlaceHolder")));
            }
            set {
                m_privateObject.SetField("DeleteButtonPlaceHolder", value);
            }
        }
        
        /// <summary>
        ///epidiffcontrol フィールドのテスト スタブがあります
        ///</summary>
        [ShadowingAttribute("epidiffcontrol")]
        public PageComparePlugin epidiffcontrol {
            get {
                // The field holds a PageComparePlugin, the type brought in by the PageCompare
                // plug-in namespace import. GetField returns whatever instance the plug-in holds,
                // or null if the field is unset.
                return ((PageComparePlugin)(m_privateObject.GetField("epidiffcontrol")));
            }
            set {
                // Replacing this field lets a test choose which PageComparePlugin instance the
                // plug-in uses in later calls, such as the Compare overloads.
                m_privateObject.SetField("epidiffcontrol", value);
            }
        }
    }
}
