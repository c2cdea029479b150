/*
 * Exercises the AdminARM managers, with each test opening its own administrator session through
 * Authorization, so the tests share only the database. A founder is added, found by a name made
 * unique with the clock's ticks, edited and deleted. The organisation passport is saved and read
 * back field by field. KATO lists are walked from region to district to city, and a founder
 * deletion is found again in the user action log.
 */
using System;
using System.Linq;
using DALDATIX.DataManager;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.DataObjects;
using Xunit;

namespace Data.Tests
{
    /// <summary>
    /// AdminARM's founders, organisation passport (with its KATO lists) and user action log jobs through the managers, against the database
    /// that stubs/OracleDb/start-db.sh starts.
    /// </summary>
    public class OrganisationTests
    {
        private static readonly string Server = Environment.GetEnvironmentVariable("ORACLE_DB_SOURCE") ?? "127.0.0.1:55432/daldatix";

        [Fact]
        public void FounderIsAddedListedEditedAndDeleted()
        {
            var builder = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin");
            // The ticks suffix keeps the name unique across runs, so Single below finds exactly
            // this founder even when earlier runs left rows behind.
            var name = "ТОО Учредитель " + DateTime.Now.Ticks;
            // The flag is true for this first save and false for the edit below.
            builder.FounderManager.SaveFounder(new Founder { TypeId = 1, NameUR = name, ResidentId = 1 }, true);

            // The new founder's Id is only known from what comes back, so the list is searched by
            // the unique name. A founder saved without an organisation must read back with a null
            // OrganisationId.
            var founder = builder.FounderManager.GetFounderList(null).Single(f => f.NameUR == name);
            Assert.Null(founder.OrganisationId);
            founder.SecondName = "Петров";
            founder.OrganisationId = 5;
            builder.FounderManager.SaveFounder(founder, false);
            // Re-reading by Id rather than by name shows the edit landed on the same row.
            var edited = builder.FounderManager.GetFounderList(null).Single(f => f.Id == founder.Id);
            Assert.Equal("Петров", edited.SecondName);
            Assert.Equal(5, edited.OrganisationId);
            // With TypeId 1, OrganisationId 5 and ResidentId 1, the three display strings must
            // read as these texts.
            Assert.Equal(new[] { "Юридическое лицо", "ГП", "Резидент" }, new[] { edited.TypeString, edited.OrganisationString, edited.ResidentString });

            builder.FounderManager.DeleteFounder(edited);
            Assert.DoesNotContain(builder.FounderManager.GetFounderList(null), f => f.Id == founder.Id);
        }

        [Fact]
        public void SavedPassportIsReadBack()
        {
            var builder = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin");
            // Get below takes no key, so the test expects it to return the passport that Save has
            // just written.
            var passport = builder.SfmPassportManager.Create();
            passport.VelvazoCode = 101;
            passport.FullName = "Организация " + DateTime.Now.Ticks;
            passport.RegistrationDate = new DateTime(2020, 3, 4);
            passport.AreaId = 7;
            passport.IpSurname = "Сидоров";
            passport.OkedCode = 64190;
            builder.SfmPassportManager.Save(passport);

            var read = builder.SfmPassportManager.Get();
            Assert.Equal(101, read.VelvazoCode);
            Assert.Equal(passport.FullName, read.FullName);
            // DateTime equality compares ticks, so the date must come back without any added time
            // part.
            Assert.Equal(passport.RegistrationDate, read.RegistrationDate);
            Assert.Equal(7, read.AreaId);
            Assert.Equal("Сидоров", read.IpSurname);
            Assert.Equal(64190, read.OkedCode);
        }

        [Fact]
        public void PassportKatoListsGoFromRegionToCity()
        {
            var directory = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin").StaticDirectoryManager;
            // Areas are picked by name. Districts and cities are asked for with the parent's ID,
            // and the Single filters skip any entry whose ID is null, so exactly one real entry
            // must remain.
            var area = directory.GetKATOs(AteType.Area, 1, null).Single(i => i.Name == "Акмолинская область");
            var district = directory.GetKATOs(AteType.District, 1, area.ID).Single(i => i.ID != null);
            Assert.Equal("Целиноградский район", district.Name);
            Assert.Equal("Косшы", directory.GetKATOs(AteType.City, 1, district.ID).Single(i => i.ID != null).Name);
        }

        [Fact]
        public void ChangeIsInUsersActionLog()
        {
            var builder = new Authorization("RU", "SFM.AdminARM").Authorize(Server, "admin", "admin");
            var action = builder.SfmUserLoggerManager.GetActions().Single(a => a.Name == "Удаление учредителя");
            // The remainder is below one billion, so the cast to int cannot overflow. For example,
            // ticks ending in 123456789 give id -123456789, which the log's ProcParams must then
            // echo.
            var id = -(int)(DateTime.Now.Ticks % 1000000000);
            // Deleting by Id alone is enough to write the action log entry checked below.
            builder.FounderManager.DeleteFounder(new Founder { Id = id });

            var search = builder.SfmUserLoggerManager.CreateSearchUserLog();
            search.UserLogin = "admin";
            search.ActionValue = action.Id;
            search.DateStart = DateTime.Today;
            search.DateEnd = DateTime.Today;
            // First must be this run's entry, since its ProcParams are compared with the new id.
            var log = builder.SfmUserLoggerManager.Get(search).First();
            // The log keeps the login upper-cased even though it was given as "admin".
            Assert.Equal("ADMIN", log.Login);
            Assert.Equal(action.Name, log.ActionValue);
            Assert.Equal("pFOUNDER_ID=" + id, log.ProcParams);
        }
    }
}
