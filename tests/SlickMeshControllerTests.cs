using System;
using System.Linq;
using Xunit;

namespace SageFrame.SlickMesh.Tests
{
    // Run against the MariaDB that setup.sh starts; each test works in a module instance of its own.
    public class SlickMeshControllerTests
    {
        private readonly SlickMeshController controller = new SlickMeshController();
        private readonly int module = Random.Shared.Next(1, int.MaxValue);

        private SlickMeshInfo Save(string title, int portal = 1, string culture = "en-US", int? userModule = null)
        {
            SlickMeshInfo item = new SlickMeshInfo { Title = title, SubTitle = "sub", Summary = "summary", Details = "details",
                DetailPage = "/page", ButtonText = "More", Image = "a.jpg", IsActive = true, User = "admin",
                UserModuleID = userModule ?? module, PortalID = portal, CultureCode = culture };
            controller.AddUpdate(item);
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
            item.Title = "after";
            item.IsActive = false;
            controller.AddUpdate(item);
            SlickMeshInfo stored = Assert.Single(controller.Get(module, 1, "en-US"));
            Assert.Equal((item.SlickMeshID, "after", false), (stored.SlickMeshID, stored.Title, stored.IsActive));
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
            Assert.Equal(new[] { "one", "two" }, controller.Get(module, 1, "en-US").Select(i => i.Title));
        }

        [Fact]
        public void GetByID_ReturnsEveryFieldAsSaved()
        {
            SlickMeshInfo saved = Save("title");
            SlickMeshInfo read = controller.GetByID(saved.SlickMeshID);
            foreach (var property in typeof(SlickMeshInfo).GetProperties())
            {
                Assert.Equal(property.GetValue(saved), property.GetValue(read));
            }
        }

        [Fact]
        public void GetByID_OfUnknownID_GivesNull()
        {
            Assert.Null(controller.GetByID(-1));
        }
    }
}
