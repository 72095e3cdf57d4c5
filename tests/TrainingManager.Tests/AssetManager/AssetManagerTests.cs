/*
 * Exercises the Asset Manager business layer against its test database: each test creates fresh
 * rows through entity objects such as Assets, AssetGroupsRepository and Personnel, saves them, and
 * then checks the outcome on reloaded entities, views, importers, exporters or thrown exceptions.
 * The constructor points the static TelreRoDatabase connection string at the AM database before
 * any test body runs, so every entity in a test reads and writes there. Helpers give each name a
 * random suffix and build assets, groups and people with 0 as the top of a tree. The import test
 * replaces static importer state through Map before each importer runs.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AssetManager.BLL;
using BLL.Depreciation;
using BLL.Entities;
using TelreRo.Common.Csv;
using TelreRo.Common.DAL;
using Xunit;

namespace TrainingManager.Tests.AM
{
    /// <summary>The Asset Manager library against the AM test database (TestDatabase.AssetManager).</summary>
    [Collection("TelreRoDatabase")]
    public class AssetManagerTests
    {
        /// <summary>
        /// The order of the steps matters: the idle event is raised while the connection string
        /// still names the Training Manager database. Only after that is it switched to the AM one,
        /// and DatabaseSecurity.Initialize runs last.
        /// </summary>
        public AssetManagerTests()
        {
            TelreRoDatabase.ConnectionString = TestDatabase.TrainingManager;
            Application.RaiseIdle(EventArgs.Empty); // a Training Manager window of other tests ends its idle work on its own database
            TelreRoDatabase.ConnectionString = TestDatabase.AssetManager;
            DatabaseSecurity.Initialize();
        }

        /// <summary>
        /// Appends the first 8 of the 32 hex digits of a new GUID, so "Laptop " becomes something
        /// like "Laptop 3f2a9c1b". Names and barcodes made by one test therefore don't match rows
        /// made by another test or an earlier run.
        /// </summary>
        private static string Unique(string s) => s + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Adds, fills and saves one asset and returns it, so the caller can read the AssetID and
        /// barcode assigned on Save. Group and location default to 0, which the group test uses for
        /// its asset "At root".
        /// </summary>
        private static Assets NewAsset(string name, int groupId = 0, int locationId = 0)
        {
            var asset = new Assets();
            asset.AddNew();
            asset.AssetName = name;
            asset.AssetGroup_ID = groupId;
            asset.Location_ID = locationId;
            asset.Save();
            return asset;
        }

        /// <summary>
        /// Saves a group under parentId, using 0 for a top-level one, and returns the new
        /// AssetGroupID, which is only known after Save.
        /// </summary>
        private static int NewGroup(string name, int parentId)
        {
            var group = new AssetGroupsRepository();
            group.AddNew();
            group.AssetGroupName = name;
            group.ParentAssetGroup_ID = parentId;
            group.Save();
            return group.AssetGroupID;
        }

        /// <summary>
        /// A new asset gets "AST" plus its ID padded to seven digits, so ID 42 gives "AST0000042",
        /// and GetIdFromBarcode turns that barcode back into the ID. A fresh asset stores
        /// IsCheckedOut as the string "false". A second asset given the same barcode by hand is
        /// refused, and after deleting through the list view manager LoadByPrimaryKey finds
        /// nothing.
        /// </summary>
        [Fact]
        public void AssetIsSavedWithAutoNumberAndRefusesDuplicateNumber()
        {
            var asset = NewAsset(Unique("Laptop "));
            Assert.Equal("AST" + asset.AssetID.ToString().PadLeft(7, '0'), asset.AssetBarcode);
            Assert.Equal(asset.AssetID, new Assets().GetIdFromBarcode(asset.AssetBarcode));
            Assert.Equal("false", asset.IsCheckedOut);

            var copy = new Assets();
            copy.AddNew();
            // AutoBarcode is off here, so the barcode copied on the next line is the one Save is
            // given.
            copy.AutoBarcode = false;
            copy.AssetName = "Copy";
            copy.AssetBarcode = asset.AssetBarcode;
            Assert.Throws<InvalidAssetNumberException>(() => copy.Save());

            new AssetsListViewManager().DeleteRecordById(asset.AssetID);
            Assert.False(new Assets().LoadByPrimaryKey(asset.AssetID));
        }

        /// <summary>
        /// Saves notes on the asset, then loads it again through AssetsManager without its notes,
        /// renames it and saves. The notes read back afterwards must still be the stored text with
        /// a size above zero, so a save from a load without notes keeps what is in the database.
        /// </summary>
        [Fact]
        public void AssetWithOptionalNotesKeepsStoredNotes()
        {
            var asset = NewAsset(Unique("Printer "));
            asset.ADDITIONALNOTES = "toner in cupboard";
            asset.Save();
            var manager = new AssetsManager();
            manager.LoadByPrimaryKeyWithoutNotes(asset.AssetID);
            manager.AssetName = "Printer renamed";
            manager.Save();
            Assert.Equal("toner in cupboard", new Assets().GetAdditionalNotes(asset.AssetID));
            Assert.True(new Assets().GetAdditionalNotesSize(asset.AssetID) > 0);
        }

        /// <summary>
        /// Builds group A at the top and group B under it, with one asset in B and one at root.
        /// </summary>
        [Fact]
        public void GroupTreeGivesHierarchyFolderFilterAndRefusesRecursion()
        {
            string a = Unique("A"), b = Unique("B");
            int groupA = NewGroup(a, 0), groupB = NewGroup(b, groupA);
            var inB = NewAsset("In B", groupB);
            NewAsset("At root");

            var pick = new AssetGroupsSelectionValues();
            pick.Load();
            // The HIERARCHY column joins each group's ancestors, starting from "All Types", with "
            // >> ". B under A therefore reads "All Types >> A… >> B…".
            Assert.Contains(pick.DefaultView.Table.Rows.Cast<System.Data.DataRow>(), r => (string)r["HIERARCHY"] == $"All Types >> {a} >> {b}");

            // Asking for folder A yields exactly the asset in its subgroup B. The asset at root is
            // left out, and assets in A's descendants are included.
            var rows = new AssetsListViewManager().GetGridViewData(groupA, FolderType.AssetGroup);
            Assert.Equal(new[] { inB.AssetID }, rows.Cast<System.Data.DataRowView>().Select(r => (int)r["ASSETID"]).ToArray());
            Assert.True(rows.Table.Columns.Contains("CUSTODIAN"));

            // Reparenting A under its own child B would close a loop, so Save refuses it.
            var group = new AssetGroupsRepository();
            group.LoadByPrimaryKey(groupA);
            group.ParentAssetGroup_ID = groupB;
            Assert.Throws<RecursiveAssetGroupException>(() => group.Save());

            var location = new AssetLocationsRepository();
            location.AddNew();
            location.LocationName = Unique("Room ");
            location.ParentLocation_ID = 0;
            location.Save();
            // The location is given its own ID as parent after it has been saved, the shortest
            // loop possible, and is refused the same way.
            location.ParentLocation_ID = location.LocationID;
            Assert.Throws<RecursiveLocationException>(() => location.Save());
        }

        /// <summary>
        /// Deleting a parent group, location or personnel group removes the children saved under
        /// it. For personnel groups, a person placed in the removed sub-group is deleted along with
        /// it.
        /// </summary>
        [Fact]
        public void DeletedGroupsAndLocationsTakeTheirSubGroupsAlong()
        {
            int top = NewGroup(Unique("A"), 0), sub = NewGroup(Unique("B"), top);
            new AssetGroupsManager().DeleteEntity(new AssetGroup { Id = top });
            Assert.False(new AssetGroupsRepository().LoadByPrimaryKey(sub));

            // Local helper that saves a location under parent, using 0 for the top, and returns
            // its new ID. Department below does the same for personnel groups.
            int Location(int parent) { var l = new AssetLocationsRepository(); l.AddNew(); l.LocationName = Unique("Room "); l.ParentLocation_ID = parent; l.Save(); return l.LocationID; }
            int room = Location(0), desk = Location(room);
            new AssetLocationsManager().DeleteEntity(new AssetLocation { Id = room });
            Assert.False(new AssetLocationsRepository().LoadByPrimaryKey(desk));

            int Department(int parent) { var g = new PersonnelGroupsRepository(); g.AddNew(); g.PersonnelGroupName = Unique("Dept "); g.ParentPersonnelGroup_ID = parent; g.Save(); return g.PersonnelGroupID; }
            int department = Department(0), team = Department(department);
            // NewPerson first saves the person in group 0; the person is then moved into the team
            // so the cascade has someone to take along.
            var person = NewPerson(Unique("Lee"), "");
            person.PersonnelGroup_ID = team;
            person.Save();
            new PersonnelGroupsManager(0).DeleteEntity(new PersonnelGroup { Id = department });
            Assert.False(new PersonnelGroupsRepository().LoadByPrimaryKey(team));
            Assert.False(new Personnel().LoadByPrimaryKey(person.PersonnelID));
        }

        /// <summary>
        /// The asset is checked out to a person with an e-mail address and was due two days ago.
        /// The reminder built by Load must therefore address that person and name the asset in its
        /// body.
        /// </summary>
        [Fact]
        public void OverdueCheckOutGivesReminderAndCheckInClearsIt()
        {
            var person = NewPerson(Unique("Lee"), "lee@example.com");
            var asset = NewAsset(Unique("Drill "));
            asset.Custodian_Personnel_ID = person.PersonnelID;
            asset.IsCheckedOut = "true";
            asset.DueDate = DateTime.Today.AddDays(-2);
            asset.Save();

            var reminder = new OverdueCheckOutReminder(new OverdueCheckoutReminderDataLoader());
            reminder.Load();
            var message = reminder.OverDueCheckoutReminderMessage;
            Assert.Contains("lee@example.com", message.EmailTo.Cast<string>());
            Assert.Contains(asset.AssetName, message.EmailBody);

            // Checks in every asset the person holds, passing "returned" and 1.
            person.CheckInAllCheckedOutAssets("returned", 1);
            // This asset instance still holds the values set above. Reloading reads what the
            // check-in wrote, which must be "false" and status 1.
            asset.LoadByPrimaryKey(asset.AssetID);
            Assert.Equal("false", asset.IsCheckedOut);
            Assert.Equal(1, asset.Status_ID);
        }

        /// <summary>
        /// Saves a person in group 0 and checks that the auto-number begins with "PSN" before
        /// returning it. Callers that need a group or a custodian link set it and save again.
        /// </summary>
        private static Personnel NewPerson(string lastName, string email)
        {
            var person = new Personnel();
            person.AddNew();
            person.FirstName = "Pat";
            person.LastName = lastName;
            person.EmailAddress = email;
            person.PersonnelGroup_ID = 0;
            person.Save();
            Assert.StartsWith("PSN", person.PersonnelBarcode);
            return person;
        }

        /// <summary>
        /// Deleting the custodian of a checked-out asset is allowed: the person row goes, and the
        /// asset, once reloaded, is no longer checked out.
        /// </summary>
        [Fact]
        public void PersonWithACheckedOutAssetIsDeleted()
        {
            var person = NewPerson(Unique("Kim"), "");
            var asset = NewAsset(Unique("Saw "));
            asset.Custodian_Personnel_ID = person.PersonnelID;
            asset.IsCheckedOut = "true";
            asset.Save();
            new PersonnelListViewManager(1).DeleteRecordById(person.PersonnelID);
            Assert.False(new Personnel().LoadByPrimaryKey(person.PersonnelID));
            asset.LoadByPrimaryKey(asset.AssetID);
            Assert.Equal("false", asset.IsCheckedOut);
        }

        /// <summary>
        /// Writes a "Note" entry for a new asset and reads back that asset's history, whose only
        /// row is this entry. AddNotesColumn adds a Notes column holding the comment text, and
        /// Comments on the loaded current row gives the same text.
        /// </summary>
        [Fact]
        public void HistoryNoteReadsBackAsWritten()
        {
            var entry = new AssetHistory();
            entry.AddNew();
            entry.Asset_ID = NewAsset(Unique("Tent ")).AssetID;
            entry.DateCreated = DateTime.Now;
            entry.EntryType = "Note";
            entry.Comments = "for the fair";
            entry.Save();
            var history = new AssetHistory();
            history.Where.Asset_ID.Value = entry.Asset_ID;
            history.Query.Load();
            history.AddNotesColumn();
            Assert.Equal("for the fair", history.DataTable.Rows[0]["Notes"]);
            Assert.Equal("for the fair", history.Comments);
        }

        /// <summary>
        /// Saves three user grid rows one after another and checks that each received an ID above
        /// 3. The rows made under user name "tester" are then deleted with a direct Firebird
        /// command so they don't pile up from run to run.
        /// </summary>
        [Fact]
        public void NewUserGridsGetFreeIds()
        {
            var ids = new int[3];
            for (int i = 0; i < ids.Length; i++)
            {
                var grid = new UserGrids();
                grid.AddNew();
                grid.SetColumn("GridName", "Assets");
                grid.SetColumn("UserName", "tester");
                grid.Save();
                ids[i] = (int)grid.GetColumn("UserGridID");
            }
            Assert.True(ids.Min() > 3);
            using (var db = new FirebirdSql.Data.FirebirdClient.FbConnection(TestDatabase.AssetManager))
            {
                db.Open();
                new FirebirdSql.Data.FirebirdClient.FbCommand("delete from \"UserGrids\" where \"UserName\" = 'tester'", db).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A disposal row is saved for the asset, and the asset's Status_ID is set to 4. The
        /// all-fields view must then show the status as "Disposed", and the disposal must load
        /// again by its generated AssetDisposalID.
        /// </summary>
        [Fact]
        public void DisposalIsRecordedForTheAsset()
        {
            var asset = NewAsset(Unique("Old van "));
            var disposal = new AssetDisposal();
            disposal.AddNew();
            disposal.SetColumn("Asset_ID", asset.AssetID);
            disposal.SetColumn("DisposalMethod", "Sold");
            disposal.Save();
            asset.Status_ID = 4;
            asset.Save();

            var view = new AllAssetsFieldsView();
            view.Where.ASSETID.Value = asset.AssetID;
            view.Query.Load();
            Assert.Equal("Disposed", view.DataRow["STATUS"]);
            Assert.True(new AssetDisposal().LoadByPrimaryKey((int)disposal.GetColumn("AssetDisposalID")));
        }

        /// <summary>
        /// Two service entries are saved, due in 30 and then in 10 days. The asset is reloaded
        /// because only the service saves touched it; its NextServiceDueDate must be today plus 10,
        /// and the scheduled services view must hold both rows for this asset.
        /// </summary>
        [Fact]
        public void ServiceEntrySetsTheAssetsNextServiceDate()
        {
            var asset = NewAsset(Unique("Boiler "));
            foreach (var days in new[] { 30, 10 })
            {
                var service = new Service();
                service.AddNew();
                service.Asset_ID = asset.AssetID;
                service.Description = "Inspection " + days;
                service.NextDueDate = DateTime.Today.AddDays(days);
                service.Save(true);
            }

            asset.LoadByPrimaryKey(asset.AssetID);
            Assert.Equal(DateTime.Today.AddDays(10), asset.NextServiceDueDate);
            var scheduled = new SERVICESCHEDULEDVIEWV2();
            scheduled.LoadAll();
            Assert.Equal(2, scheduled.DefaultView.Table.Select("ASSET_ID = " + asset.AssetID).Length);
        }

        /// <summary>
        /// Describes one import destination field. FieldLabel doubles as the CSV column header that
        /// Map links it to, and FieldType defaults to "String".
        /// </summary>
        private static DestinationFieldInfo Field(string label, string name, string type = "String") =>
            new DestinationFieldInfo { FieldLabel = label, FieldName = name, FieldType = type };

        /// <summary>
        /// Sets the importers' static inputs: the CSV text read from a string with a comma
        /// separator, and one source column per field, named after its label and numbered by
        /// position, so the i-th field takes the i-th CSV column. It also sets the fields
        /// themselves as destinations and an error log in the temp folder. Because this state is
        /// static, each call replaces the mapping used by the next importer.
        /// </summary>
        private static void Map(string csv, params DestinationFieldInfo[] fields)
        {
            BusinessEntityImporterBase.CsvFile = new CachedCsvReader(new StringReader(csv), true, ',', '"', '"', '#', ValueTrimmingOptions.UnquotedOnly);
            BusinessEntityImporterBase.SourceColumns = new ArrayList(fields.Select((f, i) => new SourceFieldInfo { FieldName = f.FieldLabel, FieldNumber = i }).ToArray());
            BusinessEntityImporterBase.DestinationColumns = new ArrayList(fields);
            BusinessEntityImporterBase.ImportErrorLog = new FileInfo(Path.Combine(Path.GetTempPath(), "am-import-errors.txt"));
        }

        /// <summary>
        /// Imports one asset, one person and one vendor from CSV text, running one importer after
        /// another, each after Map has replaced the static mapping.
        /// </summary>
        [Fact]
        public void ImportAddsAssetsPersonnelAndVendorsFromCsv()
        {
            string type = Unique("Tablets"), barcode = Unique("T-"), last = Unique("Kim"), vendor = Unique("Acme ");
            // The Lookup field points the "Asset Type" text at AssetGroupName in AssetGroups, with
            // AssetGroupID as the value and AssetGroup_ID as the target. The assertion below
            // compares the stored ID with a case-insensitive lookup of the same name.
            var typeField = Field("Asset Type", "AssetType", "Lookup");
            typeField.SourceTable = "AssetGroups"; typeField.SourceDisplayField = "AssetGroupName"; typeField.SourceValueField = "AssetGroupID"; typeField.ForeignKey = "AssetGroup_ID";
            Map($"Barcode,Description,Asset Type\n{barcode},Tablet,{type}\n", Field("Barcode", "AssetBarcode"), Field("Description", "AssetName"), typeField);
            new AssetImporter(true).BeginImporting();
            var asset = new Assets();
            asset.Where.AssetBarcode.Value = barcode;
            Assert.True(asset.Query.Load());
            Assert.Equal(SchemaVersion.CaseInsensitiveLookupValue("AssetGroups", "AssetGroupName", type, "AssetGroupID"), asset.AssetGroup_ID);
            // Columns absent from the CSV, such as LoanAgreement_ID, stay null on the imported
            // asset.
            Assert.True(asset.IsColumnNull("LoanAgreement_ID"));

            Map($"First Name,Last Name,Email Address\nSam,{last},{last}@example.com\n", Field("First Name", "FirstName"), Field("Last Name", "LastName"), Field("Email Address", "EmailAddress"));
            new PersonnelImporter(true).BeginImporting();
            var person = new Personnel();
            person.Where.EmailAddress.Value = last + "@example.com";
            Assert.True(person.Query.Load());
            Assert.Equal(last, person.LastName);

            Map($"Vendor Name\n{vendor}\n", Field("Vendor Name", "VendorName"));
            new VendorImporter(true).BeginImporting();
            var vendors = new Vendors();
            vendors.LoadAll();
            // Assert.Single, with a filter on the unique name, checks that the vendor was added
            // exactly once.
            Assert.Single(vendors.DefaultView.Table.Select($"VendorName = '{vendor}'"));
        }

        /// <summary>
        /// GetData fills DataSource for the chosen record type. For "Assets" it holds the new asset
        /// by ASSETNAME but has no ADDITIONALNOTES column. After switching to "Vendors", a second
        /// GetData gives a table named "Vendors".
        /// </summary>
        [Fact]
        public void ExportGivesAssetsAndVendorsTables()
        {
            var asset = NewAsset(Unique("Scanner "));
            var export = new AMExportDataSource(TestDatabase.AssetManager) { SelectedRecordType = "Assets" };
            export.GetData();
            Assert.Contains(export.DataSource.Rows.Cast<System.Data.DataRow>(), r => (string)r["ASSETNAME"] == asset.AssetName);
            Assert.False(export.DataSource.Columns.Contains("ADDITIONALNOTES"));

            export.SelectedRecordType = "Vendors";
            export.GetData();
            Assert.Equal("Vendors", export.DataSource.TableName);
        }

        /// <summary>
        /// Worked numbers: the truck costs 1000 with scrap value 0 and a recovery period of 5
        /// years, so a full year is 1000 / 5 = 200. In service from 1 July 2020, the first year
        /// gets half (100), then 200 for each of 2021 to 2024, and the last half (100) in 2025.
        /// That makes six rows summing to 1000 and leaving a book value of 0. Monthly, July to
        /// December 2020 gives six rows, the first being 200 / 12 = 16.666… rounded to 16.67.
        /// </summary>
        [Fact]
        public void StraightLineDepreciationFollowsTheHalfYearConvention()
        {
            var asset = NewAsset(Unique("Truck "));
            asset.PurchasePrice = 1000;
            asset.ScrapValue = 0;
            asset.RECOVERYPERIOD = 5;
            asset.DEPRECIATIONMETHOD_ID = 20;
            asset.DateInService = new DateTime(2020, 7, 1);
            asset.Save();

            var annual = DepreciationCalculator.GetAllAnnualDepreciationSchedules("ASSETID = " + asset.AssetID, new DateTime(2020, 1, 1), new DateTime(2030, 12, 31));
            Assert.Equal(new[] { 100m, 200m, 200m, 200m, 200m, 100m }, annual.Rows.Cast<System.Data.DataRow>().Select(r => (decimal)r["DEPRECIATION"]).ToArray());
            Assert.Equal(0m, (decimal)annual.Rows[5]["ENDINGBOOKVALUE"]);

            var monthly = DepreciationCalculator.GetAllMonthlyDepreciationSchedules("ASSETID = " + asset.AssetID, new DateTime(2020, 7, 1), new DateTime(2020, 12, 31));
            Assert.Equal(6, monthly.Rows.Count);
            Assert.Equal(16.67m, (decimal)monthly.Rows[0]["DEPRECIATION"]);
        }

        [Fact]
        public void ReadOnlyModeRefusesASave()
        {
            // The timer closes every modal form each 300 ms while the save runs, so a dialog shown
            // during the refused save can't hold the test up. The timer is stopped and disposed at
            // the end.
            using var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close(); };
            // Read-only mode must make Save throw AuthorizationFailedException. The finally block
            // puts the static mode back to Modify, because the other tests that save share it.
            DatabaseSecurity.Mode = SecurityMode.ReadOnly;
            timer.Start();
            try
            {
                var asset = new Assets();
                asset.AddNew();
                asset.AssetName = "Not saved";
                Assert.Throws<AuthorizationFailedException>(() => asset.Save());
            }
            finally
            {
                timer.Stop();
                DatabaseSecurity.Mode = SecurityMode.Modify;
            }
        }
        /// <summary>
        /// Runs through a whole flow: a group, a room and a person at the top of their trees, and
        /// an asset saved in them. The asset is then checked out to the person for 14 days with a
        /// "CheckOut" history entry. Reading the history ordered by DateCreated must give that
        /// entry first. DisplayName for Ann Lee must be "Lee, Ann", and asset.Custodian must
        /// resolve to the person.
        /// </summary>
        [Fact]
        public void ReadmeExampleAddsChecksOutAndReadsHistory()
        {
            var group = new AssetGroupsRepository();
            group.AddNew(); group.AssetGroupName = "Laptops"; group.ParentAssetGroup_ID = 0; group.Save();
            var room = new AssetLocationsRepository();
            room.AddNew(); room.LocationName = "Room 101"; room.ParentLocation_ID = 0; room.Save();
            var person = new Personnel();
            person.AddNew(); person.FirstName = "Ann"; person.LastName = "Lee"; person.PersonnelGroup_ID = 0; person.Save();

            var asset = new Assets();
            asset.AddNew(); asset.AssetName = "ThinkPad"; asset.AssetGroup_ID = group.AssetGroupID; asset.Location_ID = room.LocationID;
            asset.Save();
            asset.Custodian_Personnel_ID = person.PersonnelID; asset.IsCheckedOut = "true";
            asset.CheckOutDate = DateTime.Now; asset.DueDate = DateTime.Today.AddDays(14);
            asset.Save();
            var entry = new AssetHistory();
            entry.AddNew(); entry.Asset_ID = asset.AssetID; entry.Personnel_ID = person.PersonnelID; entry.DateCreated = DateTime.Now;
            entry.EntryType = "CheckOut"; entry.Description = "Check-out to " + person.DisplayName;
            entry.Save();

            var history = new AssetHistory();
            history.Where.Asset_ID.Value = asset.AssetID;
            history.Query.AddOrderBy("DateCreated", MyGeneration.dOOdads.WhereParameter.Dir.ASC);
            history.Query.Load();
            Assert.Equal("CheckOut", history.EntryType);
            Assert.Equal("Check-out to Lee, Ann", history.Description);
            Assert.Equal(person.PersonnelID, asset.Custodian.PersonnelID);
        }
    }
}
