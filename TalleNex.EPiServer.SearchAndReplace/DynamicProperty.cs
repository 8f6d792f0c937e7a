using System;

namespace TalleNex.EPiServer.SearchAndReplace
{
    /// <summary>
    /// Page/work version reference for one dynamic property touched by a search and replace, with
    /// change tracking through the base class.
    /// </summary>
    public sealed class DynamicProperty : EntityBase
    {
        #region Private fields

        private Guid _searchAndReplaceId;
        private int _pageId;
        private int _workId;
        private string _propertyName;
        private int _sortIndex;
        
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public DynamicProperty()
        {
            // Starts with an empty id and name instead of null, so equality checks in the setters
            // never compare against null.
            _searchAndReplaceId = Guid.Empty;
            _propertyName = String.Empty;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the search and replace id.
        /// </summary>
        /// <value>
        /// The search and replace id.
        /// </value>
        public Guid SearchAndReplaceId
        {
            get { return _searchAndReplaceId; }
            set
            {
                // Assigning the same value returns early, so HasChanges is set only by a real
                // change and never cleared here.
                if (_searchAndReplaceId == value) return;

                _searchAndReplaceId = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets the page id.
        /// </summary>
        public int PageId
        {
            get { return _pageId; }
            set
            {
                if (_pageId == value) return;

                _pageId = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets the page work id.
        /// </summary>
        public int WorkId
        {
            get { return _workId; }
            set
            {
                if (_workId == value) return;

                _workId = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>
        /// The name of the property.
        /// </value>
        public string PropertyName
        {
            get { return _propertyName; }
            set
            {
                if (_propertyName == value) return;

                _propertyName = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets the index of the sort.
        /// </summary>
        /// <value>
        /// The index of the sort.
        /// </value>
        public int SortIndex
        {
            get { return _sortIndex; }
            set
            {
                if (_sortIndex == value) return;

                // Every setter follows this pattern, so one changed field is enough to mark the
                // whole entity as changed.
                _sortIndex = value;
                HasChanges = true;
            }
        }

        #endregion
    }
}
