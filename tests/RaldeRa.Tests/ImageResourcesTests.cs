/*
 * Uses reflection to find the static non-public ImageResources methods whose names start with
 * ImageResource. It checks there are exactly 26 and invokes each one, expecting a bitmap with
 * positive width.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using GeneratedResources;
using Xunit;

namespace RaldeRa.Tests
{
    public class ImageResourcesTests
    {
        [Fact]
        public void EveryGetterReturnsABitmap()
        {
            MethodInfo[] getters = typeof(ImageResources).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(m => m.Name.StartsWith("ImageResource")).ToArray();

            Assert.Equal(26, getters.Length);
            foreach (MethodInfo getter in getters)
            {
                // A non-Bitmap return fails the cast; null passes the cast and then fails the
                // assertion.
                Bitmap image = (Bitmap)getter.Invoke(null, null);
                Assert.True(image != null && image.Width > 0, getter.Name);
            }
        }
    }
}
