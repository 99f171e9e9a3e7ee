/*
 * Checks every model property by its flid, with parameters that come from reflection: each class
 * carrying ModelClassAttribute is paired with each of its properties carrying
 * ModelPropertyAttribute. The first theory writes a value through SetProperty and reads it back
 * through both the reflected property and the typed by-flid getters. The second theory covers only
 * object-valued properties and checks what is left in the property after a value is deleted or has
 * its references redirected. Objects come from the base class helpers: Live gives an object
 * already in the cache, and Create gives a new object that is not yet in the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO;
using SOLTATRO.FieldWorks.FDO.DomainImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using Xunit;

namespace SOLTATRO.FieldWorks.Tests
{
	/// <summary>
	/// Every property of every class of the model, read and written by its flid, with and without
	/// the accessor, agrees with the property itself.
	/// </summary>
	public class FdoByFlidTests : FdoTestBase
	{
		/// <summary>
		/// Each row holds only the class name and property name; both tests later resolve these
		/// names back into a live object or a type.
		/// </summary>
		public static IEnumerable<object[]> ModelProperties()
		{
			return typeof(CmObject).Assembly.GetTypes()
				.Where(type => type.GetCustomAttribute<ModelClassAttribute>() != null)
				.SelectMany(type => type.GetProperties()
					.Where(property => property.GetCustomAttribute<ModelPropertyAttribute>() != null)
					.Select(property => new object[] { type.Name, property.Name }));
		}

		/// <summary>A target or element of the property's signature class.</summary>
		private ICmObject Value(ModelPropertyAttribute model, bool live)
		{
			// A CmObject signature is filled with a CmPossibility, and every other signature is
			// used directly as the class name.
			string className = model.Signature == "CmObject" ? "CmPossibility" : model.Signature;
			return live ? Live(className) : Create(className);
		}

		[Theory]
		[MemberData(nameof(ModelProperties))]
		public void PropertyIsReadAndWrittenByItsFlid(string className, string propertyName)
		{
			var obj = Internal(Live(className));
			var property = obj.GetType().GetProperty(propertyName);
			var model = property.GetCustomAttribute<ModelPropertyAttribute>();
			int flid = model.Flid;
			switch (model.PropertyType)
			{
				case CellarPropertyType.Boolean:
					// Every scalar case writes once with the last argument true and once with it
					// false, then reads the result through the property and, where one exists, the
					// typed getter.
					obj.SetProperty(flid, true, true);
					Assert.True((bool)property.GetValue(obj));
					obj.SetProperty(flid, false, false);
					Assert.False(obj.GetBoolProperty(flid));
					Assert.False((bool)property.GetValue(obj));
					break;
				case CellarPropertyType.Integer:
					obj.SetProperty(flid, 2, true);
					Assert.Equal(2, Convert.ToInt32(property.GetValue(obj)));
					obj.SetProperty(flid, 3, false);
					Assert.Equal(3, obj.GetIntegerValue(flid));
					Assert.Equal(3, Convert.ToInt32(property.GetValue(obj)));
					break;
				case CellarPropertyType.Unicode:
					obj.SetProperty(flid, "one", true);
					Assert.Equal("one", property.GetValue(obj));
					obj.SetProperty(flid, "two", false);
					Assert.Equal("two", obj.GetStringProperty(flid));
					Assert.Equal("two", property.GetValue(obj));
					break;
				case CellarPropertyType.BigString:
					// The two strings differ in both text and writing system, so each equality
					// check can tell them apart.
					var one = m_cache.TsStrFactory.MakeString("one", m_cache.DefaultAnalWs);
					var two = m_cache.TsStrFactory.MakeString("two", m_cache.DefaultVernWs);
					obj.SetProperty(flid, one, true);
					Assert.Equal(one, property.GetValue(obj));
					obj.SetProperty(flid, two, false);
					Assert.Equal(two, obj.GetITsStringProperty(flid));
					Assert.Equal(two, property.GetValue(obj));
					break;
				case CellarPropertyType.MultiUnicode:
				case CellarPropertyType.MultiBigString:
					// The by-flid getter must return the very object the property returns, so a
					// string set through it shows up through the property.
					var multi = obj.GetITsMultiStringProperty(flid);
					Assert.Same(property.GetValue(obj), multi);
					multi.set_String(m_cache.DefaultVernWs, m_cache.TsStrFactory.MakeString("word", m_cache.DefaultVernWs));
					Assert.Equal("word", ((ITsMultiString)property.GetValue(obj)).get_String(m_cache.DefaultVernWs).Text);
					break;
				case CellarPropertyType.OwningAtomic:
				case CellarPropertyType.ReferenceAtomic:
					bool owning = model.PropertyType == CellarPropertyType.OwningAtomic;
					// An owning target is a new object, which gets an owner here; a reference
					// target must already be live and records this object among its referrers.
					var target = Value(model, !owning);
					obj.SetProperty(flid, target, true);
					Assert.Same(target, property.GetValue(obj));
					Assert.Equal(target.Hvo, obj.GetObjectProperty(flid));
					if (owning)
						Assert.Same(obj, target.Owner);
					else
						Assert.Contains(obj, ((CmObject)target).ReferringObjects);
					// The second target is always live, so for an owning property this also moves
					// an existing object into the property.
					var other = Value(model, true);
					obj.SetProperty(flid, other, false);
					Assert.Same(other, property.GetValue(obj));
					// The cast picks the object overload; clearing the property makes the by-flid
					// read return kNullHvo.
					obj.SetProperty(flid, (ICmObject)null, false);
					Assert.Equal(FdoCache.kNullHvo, obj.GetObjectProperty(flid));
					break;
				default:
					// The remaining kinds are vectors. The backing field m_<name> stays null even
					// after the size and items have been read, so reading does not create it.
					Assert.Equal(0, obj.GetVectorSize(flid));
					Assert.Empty(obj.GetVectorProperty(flid));
					Assert.Null(obj.GetType().GetField("m_" + propertyName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj));
					var items = new[] { Value(model, true), Value(model, true), Value(model, true) };
					// Vectors are written by an array of guids, not by the objects themselves.
					obj.SetProperty(flid, items.Select(item => item.Guid).ToArray(), true);
					// The vector instance is kept so the final assertion can show that it reflects
					// a later write.
					var vector = (IFdoVector)property.GetValue(obj);
					Assert.Equal(items, vector.Objects);
					Assert.Equal(items, obj.GetVectorProperty(flid));
					Assert.Equal(3, obj.GetVectorSize(flid));
					Assert.Equal(items[1].Hvo, obj.GetVectorItem(flid, 1));
					Assert.Equal(2, obj.GetObjIndex(flid, items[2].Hvo));
					if (model.PropertyType == CellarPropertyType.OwningCollection || model.PropertyType == CellarPropertyType.OwningSequence)
						Assert.All(items, item => Assert.Same(obj, item.Owner));
					// Sequences replace by index range: replacing positions 0 to 2 of [a, b, c]
					// with [b] leaves [b, c]. Collections remove a by value, which gives the same
					// [b, c].
					if (model.PropertyType == CellarPropertyType.OwningSequence || model.PropertyType == CellarPropertyType.ReferenceSequence)
						obj.Replace(flid, 0, 2, new[] { items[1] });
					else
						obj.Replace(flid, new[] { items[0] }, new ICmObject[0]);
					Assert.Equal(new[] { items[1], items[2] }, obj.GetVectorProperty(flid));
					obj.SetProperty(flid, new[] { items[2].Guid }, false);
					Assert.Equal(new[] { items[2] }, vector.Objects);
					break;
			}
		}
	
		public static IEnumerable<object[]> ObjectProperties()
		{
			// This filter relies on the object kinds of CellarPropertyType having values no lower
			// than OwningAtomic.
			return ModelProperties().Where(pair => (int)Property((string)pair[0], (string)pair[1]).PropertyType >= (int)CellarPropertyType.OwningAtomic);
		}

		private static ModelPropertyAttribute Property(string className, string propertyName)
		{
			// The class name is resolved only within the DomainImpl namespace.
			return typeof(CmObject).Assembly.GetType("SOLTATRO.FieldWorks.FDO.DomainImpl." + className)
				.GetProperty(propertyName).GetCustomAttribute<ModelPropertyAttribute>();
		}

		[Theory]
		[MemberData(nameof(ObjectProperties))]
		public void DeletedOrReplacedValuesLeaveTheProperty(string className, string propertyName)
		{
			var obj = Internal(Live(className));
			var model = Property(className, propertyName);
			int flid = model.Flid;
			bool owning = model.PropertyType == CellarPropertyType.OwningAtomic || model.PropertyType == CellarPropertyType.OwningCollection
				|| model.PropertyType == CellarPropertyType.OwningSequence;
			bool atomic = model.PropertyType == CellarPropertyType.OwningAtomic || model.PropertyType == CellarPropertyType.ReferenceAtomic;
			// The first value is a new object only for an owning atomic property, because it is
			// set as an object; owning vectors are set by guid and so get live objects.
			var first = Value(model, !atomic || !owning);
			var second = Value(model, true);
			if (atomic)
				obj.SetProperty(flid, first, true);
			else
				obj.SetProperty(flid, new[] { first.Guid, second.Guid }, true);
			var replacement = Value(model, true);
			// An owned value is deleted after checking that it sits under this flid; a referenced
			// value has all its incoming references moved to the replacement.
			if (owning)
			{
				Assert.Equal(flid, first.OwningFlid);
				Internal(first).DeleteObject();
			}
			else
			{
				Internal(first).ReplaceIncomingReferences(replacement);
			}
			// For a reference vector the replacement takes the first value's place, giving
			// [replacement, second]; for an owning vector only second remains.
			var expected = owning ? new[] { second } : new[] { replacement, second };
			if (model.PropertyType == CellarPropertyType.OwningAtomic)
				Assert.Equal(FdoCache.kNullHvo, obj.GetObjectProperty(flid));
			else if (model.PropertyType == CellarPropertyType.ReferenceAtomic)
				Assert.Equal(replacement.Hvo, obj.GetObjectProperty(flid));
			else
				Assert.Equal(expected, obj.GetVectorProperty(flid));
			// For owning properties the replacement never entered the property, so there is
			// nothing more to check.
			if (owning)
				return;
			// Deleting the replacement must clear a reference atomic property and leave only
			// second in a reference vector.
			Internal(replacement).DeleteObject();
			if (atomic)
				Assert.Equal(FdoCache.kNullHvo, obj.GetObjectProperty(flid));
			else
				Assert.Equal(new[] { second }, obj.GetVectorProperty(flid));
		}
	}
}
