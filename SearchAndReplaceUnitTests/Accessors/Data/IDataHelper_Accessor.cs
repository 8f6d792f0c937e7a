/*
 * Gives tests a typed view of the IDataHelper interface: fetching all SearchAndReplace records or
 * one by Guid, and updating or deleting one. Each attribute names the target member, with its
 * parameter count after @.
 */
namespace TalleNex.EPiServer.SearchAndReplace.Data
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Collections.Generic;
    
    
    [ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.Data.IDataHelper")]
    public interface IDataHelper_Accessor
    {
        /// <summary>Gets the value of the member "GetAll".</summary>
        [ShadowingAttribute("GetAll@0")]
        System.Collections.Generic.List<TalleNex.EPiServer.SearchAndReplace.SearchAndReplace> GetAll();
        
        /// <summary>Gets the value of the member "GetById".</summary>
        [ShadowingAttribute("GetById@1")]
        TalleNex.EPiServer.SearchAndReplace.SearchAndReplace GetById(System.Guid id);
        
        /// <summary>
        /// Update and Delete take the whole SearchAndReplace object, not its id, and return
        /// nothing.
        /// </summary>
        [ShadowingAttribute("Update@1")]
        void Update(TalleNex.EPiServer.SearchAndReplace.SearchAndReplace searchAndReplace);
        
        [ShadowingAttribute("Delete@1")]
        void Delete(TalleNex.EPiServer.SearchAndReplace.SearchAndReplace searchAndReplace);
    }
}
