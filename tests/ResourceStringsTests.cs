/*
 * Checks that the four generated string classes return text read from their embedded resources.
 * Each class is tested once with a known key, and again by reflection over all of its string
 * properties.
 */
using System;
using System.Linq;
using System.Reflection;
using SOLTATRO.FieldWorks.Resources;
using SOLTATRO.FieldWorks.TE;
using Xunit;
using FdoStrings = SOLTATRO.FieldWorks.FDO.Strings;

namespace SOLTATRO.FieldWorks.Tests
{
	/// <summary>
	/// The four strongly typed string classes read their texts from the embedded .resx files.
	/// </summary>
	public class ResourceStringsTests
	{
		[Fact]
		public void ToolBarSystemStringsGivesTheTextOfItsDocComment()
		{
			Assert.Equal("Cancel", ToolBarSystemStrings.kstidCancel);
			Assert.Equal("Are you sure you want to permanently delete the '{0}' bar?", ToolBarSystemStrings.kstidComfirmDeleteMessage);
		}

		[Fact]
		public void FdoStringsGivesTheWordsOfItsKey()
		{
			Assert.Equal("Actual Delete", FdoStrings.ksActualDelete);
		}

		[Fact]
		public void TeStringsGivesTheWordsOfItsKey()
		{
			Assert.Equal("Author Label", TeStrings.kstidAuthorLabel);
		}

		[Fact]
		public void TeTMStringsGivesTheWordsOfItsKey()
		{
			Assert.Equal("Add As Valid Character Tool Tip", TeTMStrings.kstidAddAsValidCharacterToolTip);
		}

		[Theory]
		[InlineData(typeof(ToolBarSystemStrings))]
		[InlineData(typeof(FdoStrings))]
		[InlineData(typeof(TeStrings))]
		[InlineData(typeof(TeTMStrings))]
		public void EveryStringPropertyHasAValue(Type stringClass)
		{
			// Includes non-public static properties too, so every string accessor is read,
			// whatever its visibility.
			var properties = stringClass.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(p => p.PropertyType == typeof(string)).ToList();
			Assert.NotEmpty(properties);
			// Collects the names of all properties that return null, so a failure lists every key
			// with no value.
			var missing = properties.Where(p => p.GetValue(null) == null).Select(p => p.Name).ToList();
			Assert.Empty(missing);
		}
	}
}
