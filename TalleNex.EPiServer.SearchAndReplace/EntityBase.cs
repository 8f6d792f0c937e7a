using System;

namespace TalleNex.EPiServer.SearchAndReplace
{
    /// <summary>
    /// Base of the stored entities: the id and language, whether the entity is already stored,
    /// and whether it has changed since.
    /// </summary>
    public abstract class EntityBase
    {
        #region Private fields

        private Guid _id;
        private string _languageBranch;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        protected EntityBase()
        {
            _id = Guid.Empty;
            _languageBranch = String.Empty;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;

                _id = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets the language branch.
        /// </summary>
        public string LanguageBranch
        {
            get { return _languageBranch; }
            set
            {
                if (_languageBranch == value) return;

                _languageBranch = value;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this entity is already stored.
        /// </summary>
        public bool Existing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this entity has changed since it was stored.
        /// </summary>
        public bool HasChanges { get; set; }

        #endregion
    }
}
