/*
 * Reflects over the program's resources class, counts its non-public static Bitmap properties
 * against a fixed 25, and reads each one to confirm it yields a Bitmap.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace FileManager.Tests
{
	public class ResourcesTests
	{
		/// <summary>
		/// Every bitmap of Properties.Resources loads from the program's embedded resources.
		/// </summary>
		[Fact]
		public void EveryBitmapLoads()
		{
			var resources = typeof(MainForm).Assembly.GetType("FileManager.Properties.Resources", true);
			var bitmaps = resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
				.Where(p => p.PropertyType == typeof(Bitmap)).ToList();
			Assert.Equal(25, bitmaps.Count);
			foreach (var property in bitmaps)
			{
				// Static properties take a null target; a property returning null fails this
				// check.
				Assert.IsType<Bitmap>(property.GetValue(null));
			}
		}
	}
}
