/*
 * A category record with a string ID, a display order, an icon number and a password.
 */
namespace Gleaner.IModel
{
    /// <summary>
    /// 分类
    /// </summary>
    public interface IGNCategory
    {
        string CateID { get; set; }

        string CateName { get; set; }

        int OrderIndex { get; set; }

        int Icon { get; set; }

        string Pwd { get; set; }
    }
}
