using System;
using System.Collections.Generic;

namespace TalleNex.EPiServer.SearchAndReplace
{
    /// <summary>
    /// One search and replace: what was asked for, by whom, and what it changed.
    /// </summary>
    public sealed class SearchAndReplace : EntityBase
    {
        #region Private fields

        private string _startPage;
        private DateTime _created;
        private string _createdBy;
        private string _find;
        private string _replace;
        private bool _matchCase;
        private bool _updateDynamicProperties;
        private bool _searchWithinWords;
        private bool _startPageOnly;
        private bool _completed;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchAndReplace()
        {
            _startPage = String.Empty;
            _createdBy = String.Empty;
            _find = String.Empty;
            _replace = String.Empty;

            Pages = new List<Page>();
            DynamicProperties = new List<DynamicProperty>();
            Errors = new List<Error>();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the id of the start page.
        /// </summary>
        public string StartPage
        {
            get { return _startPage; }
            set
            {
                if (_startPage == value) return;

                _startPage = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets when it was created.
        /// </summary>
        public DateTime Created
        {
            get { return _created; }
            set
            {
                if (_created == value) return;

                _created = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets who created it.
        /// </summary>
        public string CreatedBy
        {
            get { return _createdBy; }
            set
            {
                if (_createdBy == value) return;

                _createdBy = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets the text to find.
        /// </summary>
        public string Find
        {
            get { return _find; }
            set
            {
                if (_find == value) return;

                _find = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets the replacement text.
        /// </summary>
        public string Replace
        {
            get { return _replace; }
            set
            {
                if (_replace == value) return;

                _replace = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether case must match.
        /// </summary>
        public bool MatchCase
        {
            get { return _matchCase; }
            set
            {
                if (_matchCase == value) return;

                _matchCase = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether dynamic properties are updated.
        /// </summary>
        public bool UpdateDynamicProperties
        {
            get { return _updateDynamicProperties; }
            set
            {
                if (_updateDynamicProperties == value) return;

                _updateDynamicProperties = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether matches may lie within words.
        /// </summary>
        public bool SearchWithinWords
        {
            get { return _searchWithinWords; }
            set
            {
                if (_searchWithinWords == value) return;

                _searchWithinWords = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether only the start page is searched.
        /// </summary>
        public bool StartPageOnly
        {
            get { return _startPageOnly; }
            set
            {
                if (_startPageOnly == value) return;

                _startPageOnly = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the run has completed.
        /// </summary>
        public bool Completed
        {
            get { return _completed; }
            set
            {
                if (_completed == value) return;

                _completed = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets the pages changed.
        /// </summary>
        public List<Page> Pages { get; set; }

        /// <summary>
        /// Gets or sets the dynamic properties changed.
        /// </summary>
        public List<DynamicProperty> DynamicProperties { get; set; }

        /// <summary>
        /// Gets or sets the errors.
        /// </summary>
        public List<Error> Errors { get; set; }

        #endregion
    }
}
