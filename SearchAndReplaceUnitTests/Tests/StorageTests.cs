/*
 * Saves, updates, reads and deletes one record through each store behind IDataHelper: the XML
 * store the factory returns by default, and the SQL store on the database named by the EPiServerDB
 * connection string, here reached through MySqlConnector. The SQL tests first run the start-up's
 * table creation under a configuration that selects the SQL store; one test drops the database to
 * check that this creates the tables from nothing.
 */
using System;
using System.IO;
using System.Linq;
using EPiServer;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MySqlConnector;
using TalleNex.EPiServer.SearchAndReplace;
using TalleNex.EPiServer.SearchAndReplace.Data;

namespace SearchAndReplaceUnitTests
{
    /// <summary>
    /// Both stores keep a record with its pages, dynamic properties and errors; the start-up
    /// creates the SQL objects on an empty database.
    /// </summary>
    [TestClass]
    public class StorageTests
    {
        /// <summary>
        /// Assembly-qualified type name, put in the configuration to make the start-up pick the SQL
        /// store.
        /// </summary>
        private const string SqlDataHelperName = "TalleNex.EPiServer.SearchAndReplace.Data.SqlDataHelper, TalleNex.EPiServer.SearchAndReplace";

        [TestMethod]
        public void XmlStoreKeepsRecordsInTheMappedFile()
        {
            IDataHelper dataHelper = DataHelperFactory_Accessor.CreateDataHelper();

            Assert.IsInstanceOfType(dataHelper, typeof(XmlDataHelper));
            // The file path is the Xml folder under Global.BaseDirectory.
            Assert.AreEqual(Path.Combine(Global.BaseDirectory, "Xml\\SearchAndReplace.xml"), XmlDataHelper_Accessor.AttachShadow(dataHelper).FilePath);

            RoundTrip(dataHelper);
        }

        [TestMethod]
        public void SqlStoreKeepsRecordsThroughItsProcedures()
        {
            // Another test may have just dropped the database, so the tables and procedures are
            // created first.
            CreateDatabaseObjects();

            using (var dataHelper = new SqlDataHelper())
            {
                RoundTrip(dataHelper);
            }
        }

        [TestMethod]
        public void StartUpCreatesTheSqlObjectsOnAnEmptyDatabase()
        {
            using (var dataHelper = new SqlDataHelper())
            {
                // Dropping and recreating the database leaves it empty, so no tables exist yet.
                EmptyDatabase();
                Assert.IsFalse(SqlDataHelper_Accessor.AttachShadow(dataHelper).TablesExist());

                CreateDatabaseObjects();

                Assert.IsTrue(SqlDataHelper_Accessor.AttachShadow(dataHelper).TablesExist());
                // The tables are new, so no record is stored.
                Assert.AreEqual(0, dataHelper.GetAll().Count);
            }
        }

        private static void RoundTrip(IDataHelper dataHelper)
        {
            var searchAndReplace = new SearchAndReplace
                                       {
                                           Id = Guid.NewGuid(),
                                           LanguageBranch = "sv",
                                           StartPage = "3",
                                           Created = new DateTime(2026, 1, 2, 3, 4, 5),
                                           CreatedBy = "editor",
                                           Find = "cat",
                                           Replace = "dog",
                                           MatchCase = true
                                       };

            searchAndReplace.Pages.Add(new Page { Id = Guid.NewGuid(), SearchAndReplaceId = searchAndReplace.Id, LanguageBranch = "sv", PageId = 3, WorkId = 9, PreviousWorkId = 4 });
            searchAndReplace.DynamicProperties.Add(new DynamicProperty { Id = Guid.NewGuid(), SearchAndReplaceId = searchAndReplace.Id, PageId = 3, WorkId = 9, PropertyName = "Footer (Footer text)" });
            searchAndReplace.Errors.Add(new Error { Id = Guid.NewGuid(), SearchAndReplaceId = searchAndReplace.Id, PageId = 3, PropertyName = "Heading", ErrorMessage = "too long", PageProperty = true });

            // The first Update stores the record with one page, one dynamic property and one
            // error.
            dataHelper.Update(searchAndReplace);

            searchAndReplace.Completed = true;
            // A second page with SortIndex 1 after the first, which keeps the default; they come
            // back in that order, work ids 9 then 10.
            searchAndReplace.Pages.Add(new Page { Id = Guid.NewGuid(), SearchAndReplaceId = searchAndReplace.Id, PageId = 5, WorkId = 10, PreviousWorkId = 6, SortIndex = 1 });
            // Updating the same Id again must change the stored record and add the new page, not
            // create a second record.
            dataHelper.Update(searchAndReplace);

            SearchAndReplace stored = dataHelper.GetById(searchAndReplace.Id);

            Assert.AreEqual("cat", stored.Find);
            Assert.AreEqual("dog", stored.Replace);
            Assert.AreEqual("sv", stored.LanguageBranch);
            Assert.AreEqual(new DateTime(2026, 1, 2, 3, 4, 5), stored.Created);
            // StartPageOnly was never set, so it must come back false.
            Assert.IsTrue(stored.MatchCase && stored.Completed && !stored.StartPageOnly);
            CollectionAssert.AreEqual(new[] { 9, 10 }, stored.Pages.Select(page => page.WorkId).ToArray());
            Assert.AreEqual(4, stored.Pages[0].PreviousWorkId);
            Assert.AreEqual("Footer (Footer text)", stored.DynamicProperties.Single().PropertyName);
            Assert.IsTrue(stored.Errors.Single().PageProperty);
            Assert.AreEqual("too long", stored.Errors.Single().ErrorMessage);
            Assert.IsTrue(dataHelper.GetAll().Any(current => current.Id == searchAndReplace.Id));

            dataHelper.Delete(stored);

            // After Delete the record, with its pages, properties and errors, is gone.
            Assert.IsNull(dataHelper.GetById(searchAndReplace.Id));
        }

        /// <summary>
        /// Runs the start-up's table creation with the SQL store and createTablesAndStoredProcedures
        /// configured.
        /// </summary>
        private static void CreateDatabaseObjects()
        {
            // The configuration holds only while CreateDependentTables runs, and it also asks for
            // the tables and procedures to be created.
            TestSite.WithConfiguration(configuration =>
                                           {
                                               configuration.DataHelperFullTypeName = SqlDataHelperName;
                                               configuration.CreateTablesAndStoredProcedures = true;
                                           }, RegisterResources_Accessor.CreateDependentTables);
        }

        private static void EmptyDatabase()
        {
            var connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["EPiServerDB"].ConnectionString;

            using (var connection = new MySqlConnection(connectionString))
            {
                connection.Open();

                // Drops and recreates the searchandreplace database in one command, leaving it
                // empty.
                using (var command = new MySqlCommand("DROP DATABASE searchandreplace; CREATE DATABASE searchandreplace;", connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
