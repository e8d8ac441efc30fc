/*
 * Stores categories as a tree encoded in their IDs, where each level adds two characters, so a
 * category's descendants are the IDs that start with its own. Add picks a fresh ID, as a sibling
 * or a child of the selected category, through the private ID helpers and then inserts the row.
 * Delete uses the same prefix rule to remove a category with all its descendants and their
 * contents inside one transaction. Each method opens and disposes its own GNDataEntity context, so
 * no state is kept between calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.EntityClient;
using Gleaner.IModel;
using Gleaner.DataProvider;
using System.Linq.Expressions;
using Gleaner.Common;
using System;
using System.Data.Common;
namespace Gleaner.SQLiteProvider
{
	public class CategoryRepository :ICategoryRepository
	{
		/// <summary>
		/// Width of one tree level in an ID; parent, sibling and child IDs are all derived by
		/// adding or cutting this many characters.
		/// </summary>
		readonly int CATEGORY_LENGTH = 2;

		#region 私有的
		/// <summary>
		/// The largest ID of the same length under the same parent (the ID less its last level) is
		/// taken, and then increased by Format.IncreaseID.
		/// </summary>
		private string NewSiblingID(string currentCateID)
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				// Cutting the last level gives the parent, e.g. "0102" gives "01" and a top-level
				// "01" gives "", which then matches every two-character ID; an ID shorter than two
				// characters makes Substring throw.
				string fatherCateID = currentCateID.Substring(0, currentCateID.Length - CATEGORY_LENGTH);
				string newSiblingID = (from cate in gde.GNCategory
									   where cate.CateID.Length == currentCateID.Length
											&& (string.IsNullOrEmpty(fatherCateID) || cate.CateID.StartsWith(fatherCateID))
									   select cate.CateID).Max();
				// If the parent has no child yet, the parent's ID plus "00" is used as the starting point.
				newSiblingID = String.IsNullOrEmpty(newSiblingID) ? (fatherCateID + "00") : newSiblingID;
				return Format.IncreaseID(newSiblingID);
			}
		}

		private string NewSiblingID(IGNCategory currentCate)
		{
			return NewSiblingID(currentCate.CateID);
		}

		/// <summary>
		/// Takes the largest ID exactly one level below the parent and sharing its prefix, e.g.
		/// parent "01" with children "0101" and "0103" yields IncreaseID("0103").
		/// </summary>
		private string NewChildrenID(string fatherCateID)
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				string newChildrenID = (from cate in gde.GNCategory
										where cate.CateID.Length == fatherCateID.Length + CATEGORY_LENGTH
											&&cate.CateID.StartsWith(fatherCateID)
										select cate.CateID).Max();
				newChildrenID = String.IsNullOrEmpty(newChildrenID) ? (fatherCateID + "00") : newChildrenID;
				return Format.IncreaseID(newChildrenID);
			}
		}

		/// <summary>
		/// Runs the same query as the string overload, keyed on the category's own ID.
		/// </summary>
		private string NewChildrenID(IGNCategory fatherCate)
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				string newChildrenID = (from cate in gde.GNCategory
										where cate.CateID.Length == fatherCate.CateID.Length + CATEGORY_LENGTH
											 && cate.CateID.StartsWith(fatherCate.CateID)
										select cate.CateID).Max();
				return Format.IncreaseID(newChildrenID);
			}

		}
		#endregion

		#region 公有的
		/// <summary>
		/// Loads every row, then converts the list in memory after the query has run.
		/// </summary>
		public List<IGNCategory> GetAllCategory()
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				List<GNCategory> gncl = gde.GNCategory.ToList();
				return gncl.ToIGNCategoryList();
			}
		}

		/// <summary>
		/// 添加
		/// </summary>
		/// <param name="selectCateID">选中的</param>
		/// <param name="isSiblingID">是否是作为兄弟ID添加</param>
		public string Add(IGNCategory obj, string selectCateID, bool isSiblingID)
		{
			// A sibling takes the next ID at the selected category's depth.
			if (isSiblingID)// 添加为兄弟
			{
				obj.CateID = NewSiblingID(selectCateID);
				Add(obj);
			}
			else//添加为子类,选中的类为null表示是第一级目录
			{
				if (String.IsNullOrEmpty(selectCateID))//选中的为第一级目录
				{
					// Passing "01" leaves an empty parent, so the new ID follows the largest
					// two-character ID.
					obj.CateID = NewSiblingID("01");
				}
				else
				{
					obj.CateID = NewChildrenID(selectCateID);
				}
				Add(obj);
			}
			return obj.CateID;
		}
		/// <summary>
		/// Inserts with whatever ID obj already carries; no ID is generated here.
		/// </summary>
		public void Add(IGNCategory obj)
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				GNCategory newCate = GNCategory.CreateGNCategory(obj.CateID, obj.CateName, obj.OrderIndex, obj.Icon);
				gde.AddToGNCategory(newCate);
				gde.SaveChanges();

			}
		}

		/// <summary>
		/// The caller supplies the ID directly, so it is not derived from existing rows.
		/// </summary>
		public void Add(string cateID, string cateName, int orderIndex, int icon)
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				GNCategory newCate = GNCategory.CreateGNCategory(cateID, cateName, orderIndex, icon);
				gde.AddToGNCategory(newCate);
				gde.SaveChanges();
			}
		}

		public void Update(IGNCategory cate)
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				// First throws when no row has this ID; the ID itself is never changed, only the
				// other fields.
				GNCategory c = gde.GNCategory.First(i => i.CateID == cate.CateID);
				c.CateName = cate.CateName;
				c.Icon = cate.Icon;
				c.OrderIndex = cate.OrderIndex;
				c.Pwd = cate.Pwd;
				gde.SaveChanges();
			}
		}

		public void Delete(IGNCategory obj)
		{
			Delete(obj.CateID);
		}

		public void Delete(string key)
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				GNCategory cate = gde.GNCategory.FirstOrDefault(i => i.CateID == key);
				if (cate != null)
				{
					// The prefix match includes the category itself and every deeper level, e.g.
					// "01" also matches "0102" and "010203".
					var query = from c in gde.GNCategory
								where c.CateID.StartsWith(cate.CateID)
								select c;
					var contentQuery = from content in gde.GNContent
									   where content.CateID.StartsWith(cate.CateID)
									   select content;
					// Opening the connection explicitly keeps it open across SaveChanges, so the
					// save runs inside the transaction begun here; if SaveChanges throws, the
					// transaction is disposed without Commit.
					gde.Connection.Open();
					using (DbTransaction transaction = gde.Connection.BeginTransaction())
					{
						foreach (var item in query)
						{
							gde.DeleteObject(item);
						}
						foreach (var content in contentQuery)
						{
							gde.DeleteObject(content);
							// Called with each deleted content's ID as it is marked, before the
							// save and commit.
							FileUtil.AsynicDelFolder(content.ContentID);
						}
						gde.SaveChanges();
						transaction.Commit();
					}
					gde.Connection.Close();
					
				}
			}
		}

		public IGNCategory Single(string key)
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				// Returns null for an unknown key rather than throwing.
				GNCategory c = gde.GNCategory.FirstOrDefault(i => i.CateID == key);
				return c == null ? null : new Category(c);
			}

		}

		/// <summary>
		/// 获取当前目录下的子目录
		/// </summary>
		/// <param name="cateID">当前的目录的</param>
		public List<IGNCategory> GetChildrenCate(string cateID)
		{
			// A null ID asks for the top level, as an empty one does.
			cateID = cateID ?? string.Empty;
			using (GNDataEntity gde = new GNDataEntity())
			{
				// Children are one level longer and share the prefix, e.g. "01" yields "0101" and
				// "0102" but not "010101", and an empty ID yields all top-level IDs.
				var query = (from cate in gde.GNCategory
							 where cate.CateID.Length == cateID.Length + CATEGORY_LENGTH &&
							  (string.IsNullOrEmpty(cateID)||cate.CateID.StartsWith(cateID))
							 orderby cate.CateID
							 select cate).ToList();
				return query.ToIGNCategoryList();
			}
		}

		public List<IGNContent> GetContentByCate(string cateID)
		{
			using (GNDataEntity gde = new GNDataEntity())
			{
				// Matches the ID exactly, so contents of descendant categories are not included.
				var query = (from c in gde.GNContent
							 where c.CateID == cateID
							 orderby c.Title
							 select c).ToList();
				return query.ToIGNContentList();
			}
		} 
		#endregion
	}
}
