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

        internal static Bitmap newFolder { get { return GetBitmap("newFolder"); } }

        internal static Bitmap delFolder { get { return GetBitmap("delFolder"); } }

        internal static Bitmap delFile { get { return GetBitmap("delFile"); } }

        internal static Bitmap childFolder { get { return GetBitmap("childFolder"); } }

        internal static Bitmap editFolder { get { return GetBitmap("editFolder"); } }

        internal static Bitmap edit { get { return GetBitmap("edit"); } }

        internal static Bitmap newFile2 { get { return GetBitmap("newFile2"); } }

        internal static Bitmap save { get { return GetBitmap("save"); } }
    }
}
