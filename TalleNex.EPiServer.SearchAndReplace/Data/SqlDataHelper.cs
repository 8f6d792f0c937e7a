/*
 * Stores search-and-replace records and their pages, dynamic properties and errors through stored
 * procedures, on top of the connection and command helpers of `DataAccessBase`. Reading runs one
 * procedure that returns four result sets in a fixed order. Each set is built into a list, and the
 * child lists are then attached to their records by `SearchAndReplaceId`. Writing saves the record
 * first and then each child. `Save` picks an insert or update procedure from the `Existing` flag
 * and skips stored entities with no changes. Entities read back are marked stored and unchanged,
 * so a later `Update` writes only what was changed since. `TablesExist` and `CreateObjects` run
 * plain command text instead of procedures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace TalleNex.EPiServer.SearchAndReplace.Data
{
    /// <summary>
    /// Keeps the search and replaces in the database, through stored procedures.
    /// </summary>
    public class SqlDataHelper : DataAccessBase, IDataHelper
    {
        #region Methods

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <returns></returns>
        public List<SearchAndReplace> GetAll()
        {
            // An empty parameter list, not null, because `GetSearchAndReplaces` copies the list
            // into the command.
            return GetSearchAndReplaces("SearchAndReplace_GetAll", new List<DbParameter>());
        }

        /// <summary>
        /// Gets the by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public SearchAndReplace GetById(Guid id)
        {
            // The id is sent as text, in the same form `Update` stores. `FirstOrDefault` gives
            // null when no row matches.
            return GetSearchAndReplaces("SearchAndReplace_GetById", new List<DbParameter> { CreateParameter("p_Id", id.ToString()) }).FirstOrDefault();
        }

        /// <summary>
        /// Reads the search and replaces, then their pages, dynamic properties and errors, from the
        /// result sets of the procedure.
        /// </summary>
        private List<SearchAndReplace> GetSearchAndReplaces(string procedureName, List<DbParameter> parameters)
        {
            // The order of the builders has to match the order of the procedure's result sets. The
            // lists are also read back by position below: 0 for records, 1 for pages, 2 for
            // dynamic properties and 3 for errors.
            BuildEntitiesDelegate[] builders = { BuildSearchAndReplaces, BuildPages, BuildDynamicProperties, BuildErrors };
            var results = new List<IList>();

            DbCommand command = CreateStoredProcedureCommand(procedureName);
            DbDataReader reader = null;

            command.Parameters.AddRange(parameters.ToArray());

            try
            {
                OpenConnection();

                // One reader covers all four result sets, so the connection stays open until every
                // builder has run.
                reader = command.ExecuteReader();

                foreach (BuildEntitiesDelegate build in builders)
                {
                    results.Add(build(reader));

                    // Moves to the next result set after each builder. The call after the errors
                    // set simply finds no further set.
                    reader.NextResult();
                }
            }
            finally
            {
                // The reader is released before its command, and the connection is closed even
                // when a builder throws. A failed read then leaves no open connection behind.
                ReleaseReader(reader);
                ReleaseCommand(command);
                CloseConnection();
            }

            // The casts match the concrete list type that the builder at each position returns.
            var searchAndReplaces = (List<SearchAndReplace>) results[0];

            foreach (SearchAndReplace searchAndReplace in searchAndReplaces)
            {
                Guid id = searchAndReplace.Id;

                // Each child list is filtered per record by id. For example, with records A and B
                // and page rows for A, A and B, A gets two pages and B gets one. A child whose id
                // matches no record is attached to none.
                searchAndReplace.Pages = ((List<Page>) results[1]).Where(current => current.SearchAndReplaceId == id).ToList();
                searchAndReplace.DynamicProperties = ((List<DynamicProperty>) results[2]).Where(current => current.SearchAndReplaceId == id).ToList();
                searchAndReplace.Errors = ((List<Error>) results[3]).Where(current => current.SearchAndReplaceId == id).ToList();
            }

            return searchAndReplaces;
        }

        /// <summary>
        /// Inserts what is new and updates what has changed: the search and replace, its pages,
        /// dynamic properties and errors.
        /// </summary>
        /// <param name="searchAndReplace">The search and replace.</param>
        public void Update(SearchAndReplace searchAndReplace)
        {
            // The record is saved before its children. `Save` adds `p_Id` and `p_LanguageBranch`
            // to each parameter list.
            Save(searchAndReplace, "SearchAndReplace", new List<DbParameter>
                                                           {
                                                               CreateParameter("p_StartPage", searchAndReplace.StartPage),
                                                               CreateParameter("p_Created", searchAndReplace.Created),
                                                               CreateParameter("p_CreatedBy", searchAndReplace.CreatedBy),
                                                               CreateParameter("p_Find", searchAndReplace.Find),
                                                               CreateParameter("p_Replace", searchAndReplace.Replace),
                                                               CreateParameter("p_MatchCase", searchAndReplace.MatchCase),
                                                               CreateParameter("p_UpdateDynamicProperties", searchAndReplace.UpdateDynamicProperties),
                                                               CreateParameter("p_SearchWithinWords", searchAndReplace.SearchWithinWords),
                                                               CreateParameter("p_StartPageOnly", searchAndReplace.StartPageOnly),
                                                               CreateParameter("p_Completed", searchAndReplace.Completed)
                                                           });

            // Every child goes through `Save`, so stored children that are unchanged cost no
            // database call.
            foreach (Page page in searchAndReplace.Pages)
            {
                Save(page, "Page", new List<DbParameter>
                                       {
                                           CreateParameter("p_SearchAndReplaceId", page.SearchAndReplaceId.ToString()),
                                           CreateParameter("p_PageId", page.PageId),
                                           CreateParameter("p_WorkId", page.WorkId),
                                           CreateParameter("p_PreviousWorkId", page.PreviousWorkId),
                                           CreateParameter("p_SortIndex", page.SortIndex)
                                       });
            }

            foreach (DynamicProperty dynamicProperty in searchAndReplace.DynamicProperties)
            {
                Save(dynamicProperty, "DynamicProperty", new List<DbParameter>
                                                             {
                                                                 CreateParameter("p_SearchAndReplaceId", dynamicProperty.SearchAndReplaceId.ToString()),
                                                                 CreateParameter("p_PageId", dynamicProperty.PageId),
                                                                 CreateParameter("p_WorkId", dynamicProperty.WorkId),
                                                                 CreateParameter("p_PropertyName", dynamicProperty.PropertyName),
                                                                 CreateParameter("p_SortIndex", dynamicProperty.SortIndex)
                                                             });
            }

            // Errors are the only child that sends `PageProperty` and `ErrorMessage`. The other
            // children send the columns their builders read back.
            foreach (Error error in searchAndReplace.Errors)
            {
                Save(error, "Error", new List<DbParameter>
                                         {
                                             CreateParameter("p_SearchAndReplaceId", error.SearchAndReplaceId.ToString()),
                                             CreateParameter("p_PageId", error.PageId),
                                             CreateParameter("p_WorkId", error.WorkId),
                                             CreateParameter("p_PropertyName", error.PropertyName),
                                             CreateParameter("p_ErrorMessage", error.ErrorMessage),
                                             CreateParameter("p_PageProperty", error.PageProperty),
                                             CreateParameter("p_SortIndex", error.SortIndex)
                                         });
            }
        }

        /// <summary>
        /// Inserts the entity when it is new, updates it when it has changes, else does nothing.
        /// </summary>
        private void Save(EntityBase entity, string entityName, List<DbParameter> parameters)
        {
            // A new entity has `Existing` false and is inserted. A stored one is updated only
            // while `HasChanges` is true.
            if (entity.Existing && !entity.HasChanges) return;

            parameters.Add(CreateParameter("p_Id", entity.Id.ToString()));
            parameters.Add(CreateParameter("p_LanguageBranch", entity.LanguageBranch));

            // The procedure name is built from the action and the entity. For example, a new page
            // runs "SearchAndReplace_InsertPage" and a changed record runs
            // "SearchAndReplace_UpdateSearchAndReplace".
            ExecuteNonQuery(String.Format("SearchAndReplace_{0}{1}", entity.Existing ? "Update" : "Insert", entityName), parameters);

            // The flags change only after the procedure has run without throwing. An entity whose
            // write failed is therefore tried again on the next `Update`.
            entity.Existing = true;
            entity.HasChanges = false;
        }

        /// <summary>
        /// Deletes the specified search and replace with its pages, dynamic properties and errors.
        /// </summary>
        /// <param name="searchAndReplace">The search and replace.</param>
        public void Delete(SearchAndReplace searchAndReplace)
        {
            // Only the id is sent. Whatever rows the procedure removes are removed on the database
            // side.
            ExecuteNonQuery("SearchAndReplace_Delete", new List<DbParameter> { CreateParameter("p_Id", searchAndReplace.Id.ToString()) });
        }

        /// <summary>
        /// Builds the search and replaces.
        /// </summary>
        private List<SearchAndReplace> BuildSearchAndReplaces(IDataReader reader)
        {
            var searchAndReplaces = new List<SearchAndReplace>();

            while (reader.Read())
            {
                // `Convert.ToString` turns a null column into an empty string. The Boolean and
                // date conversions throw on a null column instead.
                searchAndReplaces.Add(Built(reader, new SearchAndReplace
                                                        {
                                                            StartPage = Convert.ToString(reader["StartPage"]),
                                                            Created = Convert.ToDateTime(reader["Created"]),
                                                            CreatedBy = Convert.ToString(reader["CreatedBy"]),
                                                            Find = Convert.ToString(reader["Find"]),
                                                            Replace = Convert.ToString(reader["Replace"]),
                                                            MatchCase = Convert.ToBoolean(reader["MatchCase"]),
                                                            UpdateDynamicProperties = Convert.ToBoolean(reader["UpdateDynamicProperties"]),
                                                            SearchWithinWords = Convert.ToBoolean(reader["SearchWithinWords"]),
                                                            StartPageOnly = Convert.ToBoolean(reader["StartPageOnly"]),
                                                            Completed = Convert.ToBoolean(reader["Completed"])
                                                        }));
            }

            return searchAndReplaces;
        }

        /// <summary>
        /// Builds the pages.
        /// </summary>
        private List<Page> BuildPages(IDataReader reader)
        {
            var pages = new List<Page>();

            while (reader.Read())
            {
                pages.Add(Built(reader, new Page
                                            {
                                                SearchAndReplaceId = new Guid(Convert.ToString(reader["SearchAndReplaceId"])),
                                                PageId = Convert.ToInt32(reader["PageId"]),
                                                WorkId = Convert.ToInt32(reader["WorkId"]),
                                                PreviousWorkId = Convert.ToInt32(reader["PreviousWorkId"]),
                                                SortIndex = Convert.ToInt32(reader["SortIndex"])
                                            }));
            }

            return pages;
        }

        /// <summary>
        /// Builds the dynamic properties.
        /// </summary>
        private List<DynamicProperty> BuildDynamicProperties(IDataReader reader)
        {
            var dynamicProperties = new List<DynamicProperty>();

            while (reader.Read())
            {
                // Rows of every parent come in one set and are split by `SearchAndReplaceId` after
                // reading.
                dynamicProperties.Add(Built(reader, new DynamicProperty
                                                        {
                                                            SearchAndReplaceId = new Guid(Convert.ToString(reader["SearchAndReplaceId"])),
                                                            PageId = Convert.ToInt32(reader["PageId"]),
                                                            WorkId = Convert.ToInt32(reader["WorkId"]),
                                                            PropertyName = Convert.ToString(reader["PropertyName"]),
                                                            SortIndex = Convert.ToInt32(reader["SortIndex"])
                                                        }));
            }

            return dynamicProperties;
        }

        /// <summary>
        /// Builds the errors.
        /// </summary>
        private List<Error> BuildErrors(IDataReader reader)
        {
            var errors = new List<Error>();

            while (reader.Read())
            {
                // `PageProperty` is converted like the flags of a record, so a null value here
                // throws as well.
                errors.Add(Built(reader, new Error
                                             {
                                                 SearchAndReplaceId = new Guid(Convert.ToString(reader["SearchAndReplaceId"])),
                                                 PageId = Convert.ToInt32(reader["PageId"]),
                                                 WorkId = Convert.ToInt32(reader["WorkId"]),
                                                 PropertyName = Convert.ToString(reader["PropertyName"]),
                                                 ErrorMessage = Convert.ToString(reader["ErrorMessage"]),
                                                 PageProperty = Convert.ToBoolean(reader["PageProperty"]),
                                                 SortIndex = Convert.ToInt32(reader["SortIndex"])
                                             }));
            }

            return errors;
        }

        /// <summary>
        /// Sets the id and language of a built entity, and marks it stored and unchanged.
        /// </summary>
        private static T Built<T>(IDataReader reader, T entity) where T : EntityBase
        {
            // The id column is parsed the same way as the parent id, from the text form `Save`
            // writes.
            entity.Id = new Guid(Convert.ToString(reader["Id"]));
            entity.LanguageBranch = Convert.ToString(reader["LanguageBranch"]);
            // Marks the entity as stored and unchanged. `Save` then skips it until `HasChanges` is
            // set again.
            entity.Existing = true;
            entity.HasChanges = false;

            return entity;
        }

        /// <summary>
        /// Tells whether the plug-in's tables exist.
        /// </summary>
        /// <returns></returns>
        public bool TablesExist()
        {
            // Counts the tables named "SearchAndReplace" in the current database. A count of 1 or
            // more gives true.
            DbCommand command = CreateCommand("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = @name");

            // The parameter name includes "@", matching the placeholder in the command text.
            command.Parameters.Add(CreateParameter("@name", "SearchAndReplace"));

            try
            {
                OpenConnection();

                // `ExecuteScalar` returns the single count value. The connection is closed in
                // `finally` whether or not the query succeeds.
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
            finally
            {
                ReleaseCommand(command);
                CloseConnection();
            }
        }

        /// <summary>
        /// Runs one command of the create script.
        /// </summary>
        /// <param name="script">The script command.</param>
        public void CreateObjects(string script)
        {
            // Runs the text as a single command with no parameters. The caller passes each command
            // of the script separately.
            ExecuteNonQuery(script);
        }

        #endregion
    }
}
