/*
 * Checks the controller's item and settings calls end to end against the database, one behaviour
 * per test. Each test saves through Save or AddSetting, then reads back through Get, GetByID or
 * GetSetting and compares fields. AddUpdate gives no ID back, so Save learns it from the listing,
 * and the tests lean on Get returning rows in ID order.
 */
using System;
using System.Linq;
using Xunit;

namespace SageFrame.SlickMesh.Tests
{
    // Run against the MariaDB that setup.sh starts; each test works in a module instance of its own.
    public class SlickMeshControllerTests
    {
        private readonly SlickMeshController controller = new SlickMeshController();
        /// <summary>
        /// xUnit builds a new instance for each test, so every test draws its own ID; as Next
        /// starts at 1, module - 1 is at least 0 and serves as a neighbouring instance.
        /// </summary>
        private readonly int module = Random.Shared.Next(1, int.MaxValue);

        private SlickMeshInfo Save(string title, int portal = 1, string culture = "en-US", int? userModule = null)
        {
            SlickMeshInfo item = new SlickMeshInfo { Title = title, SubTitle = "sub", Summary = "summary", Details = "details",
                DetailPage = "/page", ButtonText = "More", Image = "a.jpg", IsActive = true, User = "admin",
                UserModuleID = userModule ?? module, PortalID = portal, CultureCode = culture };
            controller.AddUpdate(item);
            // The newest row of that module, portal and culture is taken as the one just saved, so
            // this relies on ID order and throws if the list is empty; with the ID set, the item
            // matches the stored row field for field.
            item.SlickMeshID = controller.Get(item.UserModuleID, portal, culture).Last().SlickMeshID;
            return item;
        }

        [Fact]
        public void AddUpdate_WithIDZero_AddsItem()
        {
            Save("first");
            Assert.Equal("first", Assert.Single(controller.Get(module, 1, "en-US")).Title);
        }

        [Fact]
        public void AddUpdate_WithStoredID_UpdatesThatRowOnly()
        {
            SlickMeshInfo item = Save("before");
            int untouched = Save("untouched").SlickMeshID;
            item.Title = "after";
            item.IsActive = false;
            controller.AddUpdate(item);
            // Both rows are compared in ID order, so a change leaking into the second row, or an
            // insert instead of an update, fails here.
            Assert.Equal(new[] { (item.SlickMeshID, "after", false), (untouched, "untouched", true) },
                controller.Get(module, 1, "en-US").Select(i => (i.SlickMeshID, i.Title, i.IsActive)));
        }

        [Fact]
        public void Delete_RemovesItem()
        {
            SlickMeshInfo kept = Save("kept");
            controller.Delete(Save("gone").SlickMeshID);
            Assert.Equal(kept.SlickMeshID, Assert.Single(controller.Get(module, 1, "en-US")).SlickMeshID);
        }

        [Fact]
        public void Get_ReturnsOnlyItemsOfThatModulePortalAndCulture_InIDOrder()
        {
            Save("one");
            Save("other portal", portal: 2);
            Save("other culture", culture: "ne-NP");
            Save("other module", userModule: module - 1);
            Save("two");
            // Each middle save differs from the query in one of portal, culture or module, so only
            // the first and last match, in save order.
            Assert.Equal(new[] { "one", "two" }, controller.Get(module, 1, "en-US").Select(i => i.Title));
        }

        [Fact]
        public void GetByID_ReturnsEveryFieldAsSaved()
        {
            SlickMeshInfo saved = Save("title");
            SlickMeshInfo read = controller.GetByID(saved.SlickMeshID);
            foreach (var property in typeof(SlickMeshInfo).GetProperties())
            {
                // Every public property is compared, so one added to SlickMeshInfo must survive
                // the round trip or this fails.
                Assert.Equal(property.GetValue(saved), property.GetValue(read));
            }
        }

        [Fact]
        public void GetByID_OfUnknownID_GivesNull()
        {
            Assert.Null(controller.GetByID(-1));
        }

        private SlickMeshSettingInfo AddSetting(int? userModule = null)
        {
            SlickMeshSettingInfo setting = new SlickMeshSettingInfo { Title = "slider", SlideToShow = 3, SlideToScroll = 1,
                Autoplay = true, AutoplaySpeed = 2000, Arrow = true, InfiniteLoop = false, SpeedOfSlide = 300,
                CenterMode = false, PagerDots = true, UserModuleID = userModule ?? module, PortalID = 1, CultureCode = "en-US" };
            controller.AddSetting(setting);
            return setting;
        }

        [Fact]
        public void AddSetting_StoresEveryFieldThatGetSettingReturns()
        {
            SlickMeshSettingInfo added = AddSetting();
            SlickMeshSettingInfo read = controller.GetSetting(module, 1);
            Assert.True(read.SettingID > 0);
            // The helper leaves SettingID at its default, so it is copied from the read row before
            // comparing.
            added.SettingID = read.SettingID;
            foreach (var property in typeof(SlickMeshSettingInfo).GetProperties())
            {
                Assert.Equal(property.GetValue(added), property.GetValue(read));
            }
        }

        [Fact]
        public void UpdateSetting_ChangesDisplayValues_KeepsModulePortalAndCulture()
        {
            AddSetting();
            AddSetting(module - 1);
            SlickMeshSettingInfo setting = controller.GetSetting(module, 1);
            setting.Title = "changed";
            setting.SlideToShow = 5;
            setting.Autoplay = false;
            setting.InfiniteLoop = true;
            setting.SpeedOfSlide = 900;
            // Owner fields change too, yet the read by the old module and portal must find the
            // same row, still en-US, and the neighbour's row must keep its title.
            setting.UserModuleID = module - 1;
            setting.PortalID = 2;
            setting.CultureCode = "ne-NP";
            controller.UpdateSetting(setting);
            SlickMeshSettingInfo read = controller.GetSetting(module, 1);
            Assert.Equal((setting.SettingID, "changed", 5, false, true, 900, "en-US"),
                (read.SettingID, read.Title, read.SlideToShow, read.Autoplay, read.InfiniteLoop, read.SpeedOfSlide, read.CultureCode));
            Assert.Equal("slider", controller.GetSetting(module - 1, 1).Title);
        }

        [Fact]
        public void GetSetting_ForModuleWithoutSettings_GivesNull()
        {
            Assert.Null(controller.GetSetting(module, 1));
        }
    }
}
