/*
 * Maps a relative icon path to a resource name, looks it up in the project resources and returns
 * the icon scaled into a 72 by 96 bitmap, or null.
 */
namespace Solnolia.Common
{
    using Solnolia.Common.Properties;
    using System.Drawing;

    public class ResourceBitmap
    {
        public static Bitmap CreateBitmap(string relativePath)
        {
            // Resource names don't allow some characters, so use manual replacements here.
            var resourceManager = Properties.Resources.ResourceManager;

            // Every ".ico" occurrence is removed, not only a trailing one; for example "a-b
            // (1).ico" becomes "a_b__1_" after these steps.
            relativePath = relativePath.Replace(".ico", "");
            relativePath = relativePath.Replace("-", "_");
            relativePath = relativePath.Replace(" ", "_");
            relativePath = relativePath.Replace("(", "_");
            relativePath = relativePath.Replace(")", "_");

            // A missing resource, or one that is not an Icon, falls through to the null return.
            if (resourceManager.GetObject(relativePath) is Icon icon)
            {
                return new Bitmap(icon.ToBitmap(), new Size(72, 96));
            }

            return null;
        }
    }
}
