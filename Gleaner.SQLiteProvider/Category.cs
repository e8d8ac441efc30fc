/*
 * Holds a category's ID, name, order index, icon and password as settable properties; the
 * constructor and the explicit conversion each copy those five fields from a GNCategory, and the
 * parameterless constructor leaves them unset.
 */
using Gleaner.IModel;
namespace Gleaner.SQLiteProvider
{
	public class Category : IGNCategory
	{
		public Category() { }

		public Category(GNCategory c)
		{
			CateID = c.CateID;
			CateName = c.CateName;
			OrderIndex = c.OrderIndex;
			Icon = c.Icon;
			Pwd = c.Pwd;
		}
		public static explicit operator Category(GNCategory c)
		{
			return new Category
			{
				CateID = c.CateID,
				CateName = c.CateName,
				Icon = c.Icon,
				OrderIndex = c.OrderIndex,
				Pwd = c.Pwd
			};
		}

		#region IGNCategory 成员

		public string CateName
		{
			get;
			set;
		}
		public string CateID
		{
			get;
			set;
		}

		public int OrderIndex
		{
			get;
			set;
		}

		public int Icon
		{
			get;
			set;
		}

		public string Pwd
		{
			get;
			set;
		}

		#endregion
	}


}
