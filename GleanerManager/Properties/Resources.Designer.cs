namespace GleanerManager.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 工具栏图片, 在Resources.resx
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager = new ResourceManager("GleanerManager.Properties.Resources", typeof(Resources).Assembly);

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)resourceManager.GetObject(name);
        }

        internal static Bitmap _01660 { get { return GetBitmap("_01660"); } }

        internal static Bitmap _01668 { get { return GetBitmap("_01668"); } }

        internal static Bitmap _04182 { get { return GetBitmap("_04182"); } }

        internal static Bitmap childFolder { get { return GetBitmap("childFolder"); } }

        internal static Bitmap editFolder { get { return GetBitmap("editFolder"); } }

        internal static Bitmap edit { get { return GetBitmap("edit"); } }

        internal static Bitmap newFile2 { get { return GetBitmap("newFile2"); } }

        internal static Bitmap save { get { return GetBitmap("save"); } }
    }
}
