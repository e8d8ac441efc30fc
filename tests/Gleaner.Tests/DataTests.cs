/*
 * Calls the category and article services directly against the database that TestData empties
 * before each test, without opening a window. The expected category IDs are strings built from
 * two-digit segments, one segment for each level of depth, so a child extends its parent's ID and
 * a sibling takes the next number on the same level. The tests cover ID generation, rename, delete
 * cascading to child categories, their articles and their attachment folders, and an article's
 * whole round trip with its timestamps. They also cover article and child ordering and
 * Format.IncreaseID on its own.
 */
using System;
using System.IO;
using System.Linq;
using Gleaner.Common;
using Gleaner.Core;
using Gleaner.IModel;
using Xunit;

namespace Gleaner.Tests
{
    public class DataTests : TestData
    {
        [Fact]
        public void CategoryIdsFollowTheLevelOfTheAdd()
        {
            // When the table is empty, a non-sibling add with an empty parent gives the first
            // top-level ID, "01".
            Assert.Equal("01", AddCategory("top", "", false));
            Assert.Equal("02", AddCategory("sibling", "01", true));
            // A child appends a segment to its parent's ID: "01" becomes "0101", and the next
            // child of the same parent becomes "0102".
            Assert.Equal("0101", AddCategory("child", "01", false));
            Assert.Equal("0102", AddCategory("second child", "01", false));
            Assert.Equal("0201", AddCategory("child of 02", "02", false));
            // a sibling takes the next ID among the children of the same parent
            Assert.Equal("0103", AddCategory("sibling of 0101", "0101", true));
            // The IDs are sorted before the comparison, so the order the service returns them in
            // does not matter here.
            Assert.Equal(new[] { "01", "0101", "0102", "0103", "02", "0201" },
                cateSvc.GetAllCategory().Select(c => c.CateID).OrderBy(id => id).ToArray());
            Assert.Equal("child", cateSvc.Single("0101").CateName);
            // An unknown ID returns null instead of throwing.
            Assert.Null(cateSvc.Single("99"));
        }

        [Fact]
        public void RenameKeepsTheCategoryAndItsArticles()
        {
            string id = AddCategory("old", "", false);
            AddContent(id, "article");
            IGNCategory cate = cateSvc.Single(id);
            cate.CateName = "new";
            cateSvc.UpdateCategory(cate);
            Assert.Equal("new", cateSvc.Single(id).CateName);
            Assert.Equal("article", cateSvc.GetContentByCate(id).Single().Title);
        }

        [Fact]
        public void DeleteRemovesDescendantsTheirArticlesAndFolders()
        {
            string top = AddCategory("top", "", false);
            string child = AddCategory("child", top, false);
            // With isSibling true, "other" is a sibling of "01", so it becomes the top-level "02"
            // and survives the delete of "01".
            string other = AddCategory("other", top, true);
            IGNContent inTop = AddContent(top, "a");
            IGNContent inChild = AddContent(child, "b");
            IGNContent inOther = AddContent(other, "c");
            // The folder is created by hand so that the delete's folder removal can be seen; only
            // the article in the child category gets one.
            Directory.CreateDirectory(AccessoriesFolder(inChild.ContentID));

            cateSvc.Delete(top);

            Assert.Equal(new[] { other }, cateSvc.GetAllCategory().Select(c => c.CateID).ToArray());
            Assert.Null(contentSvc.Single(inTop.ContentID));
            Assert.Null(contentSvc.Single(inChild.ContentID));
            Assert.NotNull(contentSvc.Single(inOther.ContentID));
            Assert.True(WaitUntilGone(AccessoriesFolder(inChild.ContentID)));
        }

        [Fact]
        public void ArticleAddUpdateSingleDelete()
        {
            string cateID = AddCategory("cate", "", false);
            IGNContent content = AddContent(cateID, "title");
            IGNContent stored = contentSvc.Single(content.ContentID);
            Assert.Equal("title", stored.Title);
            // TimeCreate was never set by the test, so Add is expected to fill it in.
            Assert.NotNull(stored.TimeCreate);

            stored.Title = "changed";
            stored.ContentHtml = "<p>body</p>";
            stored.Pwd = "secret";
            contentSvc.Update(stored);
            IGNContent updated = contentSvc.Single(content.ContentID);
            Assert.Equal("changed", updated.Title);
            Assert.Equal("<p>body</p>", updated.ContentHtml);
            Assert.Equal("secret", updated.Pwd);
            // Update must leave TimeCreate unchanged and move TimeEdit past the value the copy was
            // read with.
            Assert.Equal(stored.TimeCreate, updated.TimeCreate);
            Assert.True(updated.TimeEdit > stored.TimeEdit);

            Directory.CreateDirectory(AccessoriesFolder(content.ContentID));
            contentSvc.Delete(updated);
            Assert.Null(contentSvc.Single(content.ContentID));
            Assert.True(WaitUntilGone(AccessoriesFolder(content.ContentID)));
            Assert.Null(contentSvc.Single(Guid.NewGuid()));
        }

        [Fact]
        public void ArticlesOfACategoryComeInTitleOrderAndOnlyFromIt()
        {
            string cateID = AddCategory("cate", "", false);
            string child = AddCategory("child", cateID, false);
            AddContent(cateID, "b");
            AddContent(cateID, "a");
            // "c" belongs to a child category, and GetContentByCate is expected to leave it out:
            // the lookup is not recursive.
            AddContent(child, "c");
            Assert.Equal(new[] { "a", "b" }, cateSvc.GetContentByCate(cateID).Select(c => c.Title).ToArray());
        }

        [Fact]
        public void ChildCategoriesAreOneLevelDown()
        {
            string top = AddCategory("top", "", false);
            string child = AddCategory("child", top, false);
            AddCategory("grandchild", child, false);
            AddCategory("other", top, true);
            Assert.Equal(new[] { child }, cateSvc.GetChildrenCate(top).Select(c => c.CateID).ToArray());
            // Both the empty string and null select the top-level categories.
            Assert.Equal(new[] { "01", "02" }, cateSvc.GetChildrenCate("").Select(c => c.CateID).ToArray());
            Assert.Equal(new[] { "01", "02" }, cateSvc.GetChildrenCate(null).Select(c => c.CateID).ToArray());
        }

        [Fact]
        public void IncreaseIdKeepsTheLength()
        {
            // The last number is incremented and the zero padding keeps the length of the input:
            // "0109" becomes "0110", not "110".
            Assert.Equal("01", Format.IncreaseID("00"));
            Assert.Equal("0110", Format.IncreaseID("0109"));
        }
    }
}
