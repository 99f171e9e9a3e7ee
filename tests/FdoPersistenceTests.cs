/*
 * Saves a project to its XML file and opens it into a second cache, then compares the two caches.
 * Describe turns every object into text keyed by guid, covering its class, owner, property values
 * and referrers, so the saved and opened caches compare as two dictionaries. SetEveryProperty
 * fills each class with values that are distinct for each flid and round. Other tests check that
 * the opened references point at the loaded objects, that an opened project can be saved again,
 * and that a bad file is refused.
 */
using System;
using System.Collections.Generic;
using System.IO;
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
	/// Saving a project to its XML file and opening it again.
	/// </summary>
	public class FdoPersistenceTests : FdoTestBase, IDisposable
	{
		/// <summary>The concrete classes of the first commit.</summary>
		internal static readonly string[] FirstCommitClasses =
		{
			"CmFolder", "CmRow", "CmOverlay", "Note", "CmLocation", "PhSimpleContextBdry", "PhSimpleContextNC",
			"PhSimpleContextSeg", "PhVariable", "PhPhonRuleFeat", "MoInflTemplateApp", "MoBinaryCompoundRule",
			"MoEndoCompound", "MoExoCompound", "MoCompoundRuleApp", "MoDerivAffApp", "MoInflAffixSlotApp",
			"PubDivision", "PubPageLayout",
		};

		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own temporary file,
		/// which Dispose deletes.
		/// </summary>
		private readonly string m_path = Path.GetTempFileName();

		public void Dispose()
		{
			File.Delete(m_path);
		}

		/// <summary>
		/// The opened cache is separate from m_cache; the tests look objects up in it by guid.
		/// </summary>
		private FdoCache SaveAndOpen()
		{
			m_cache.Save(m_path);
			return FdoCache.OpenCache(m_path);
		}

		private static IEnumerable<PropertyInfo> ModelProperties(object obj)
		{
			return obj.GetType().GetProperties().Where(property => property.GetCustomAttribute<ModelPropertyAttribute>() != null);
		}

		/// <summary>
		/// Set every property of the object: targets are made after it, so they stand later in the
		/// file; vectors get two objects.
		/// </summary>
		internal static void SetEveryProperty(ICmObject obj, Func<string, bool, ICmObject> make, int round = 1)
		{
			var cache = obj.Cache;
			foreach (var property in ModelProperties(obj))
			{
				var model = property.GetCustomAttribute<ModelPropertyAttribute>();
				string signature = model.Signature == "CmObject" ? "CmPossibility" : model.Signature;
				switch (model.PropertyType)
				{
					case CellarPropertyType.Boolean:
						// The round changes each value; for example, round 1 gives true, an
						// integer of flid % 7 + 1 (flid 100 gives 3), and text that contains both
						// the flid and the round.
						Internal(obj).SetProperty(model.Flid, round % 2 == 1, true);
						break;
					case CellarPropertyType.Integer:
						Internal(obj).SetProperty(model.Flid, model.Flid % 7 + round, true);
						break;
					case CellarPropertyType.Unicode:
						Internal(obj).SetProperty(model.Flid, "Text " + model.Flid + "." + round, true);
						break;
					case CellarPropertyType.BigString:
						Internal(obj).SetProperty(model.Flid, cache.TsStrFactory.MakeString("Big " + model.Flid + "." + round, cache.DefaultVernWs), true);
						break;
					case CellarPropertyType.MultiUnicode:
					case CellarPropertyType.MultiBigString:
						var multi = Internal(obj).GetITsMultiStringProperty(model.Flid);
						multi.set_String(cache.DefaultAnalWs, cache.TsStrFactory.MakeString("en " + model.Flid + "." + round, cache.DefaultAnalWs));
						multi.set_String(cache.DefaultVernWs, cache.TsStrFactory.MakeString("fr " + model.Flid + "." + round, cache.DefaultVernWs));
						break;
					case CellarPropertyType.OwningAtomic:
						// An owning atomic value gets a new object from make, while a reference
						// gets a live one.
						Internal(obj).SetProperty(model.Flid, make(signature, false), true);
						break;
					case CellarPropertyType.ReferenceAtomic:
						Internal(obj).SetProperty(model.Flid, make(signature, true), true);
						break;
					default:
						// Each vector gets two live items, and reference vectors repeat the first:
						// guids [a, b, a] for a reference vector, [a, b] for an owning one.
						bool owning = model.PropertyType == CellarPropertyType.OwningCollection || model.PropertyType == CellarPropertyType.OwningSequence;
						var items = new[] { make(signature, true), make(signature, true) };
						Internal(obj).SetProperty(model.Flid, items.Concat(items.Take(owning ? 0 : 1)).Select(item => item.Guid).ToArray(), true);
						break;
				}
			}
		}

		/// <summary>
		/// Every object of the cache with its owner, the values of its properties and the objects
		/// that refer to it, by guid.
		/// </summary>
		internal static Dictionary<Guid, string> Describe(FdoCache cache)
		{
			var wsf = cache.WritingSystemFactory;
			// The lambda is declared as null first so that it can call itself for the strings
			// inside a multi-string and for the objects in a vector.
			Func<object, string> value = null;
			value = v =>
			{
				if (v is ICmObject)
					return ((ICmObject)v).Guid.ToString();
				if (v is ITsString)
					return ((ITsString)v).Text + "/" + wsf.GetStrFromWs(((ITsString)v).WritingSystem);
				if (v is ITsMultiString)
				{
					var multi = (ITsMultiString)v;
					return string.Join(",", Enumerable.Range(0, multi.StringCount).Select(i =>
					{
						int ws;
						var tss = multi.GetStringFromIndex(i, out ws);
						return wsf.GetStrFromWs(ws) + ":" + value(tss);
					}));
				}
				if (v is IFdoVector)
					return string.Join(",", ((IFdoVector)v).Objects.Select(value));
				return Convert.ToString(v);
			};
			return cache.DataStore.AllObjects.Cast<CmObject>()
				.ToDictionary(obj => obj.Guid, obj => obj.ClassName + " owner " + (obj.Owner == null ? "" : obj.Owner.Guid + "/" + obj.OwningFlid)
					+ string.Concat(ModelProperties(obj).Select(property => "\n" + property.Name + "=" + value(property.GetValue(obj))))
					+ "\nreferrers=" + string.Join(",", obj.ReferringObjects.Select(referrer => referrer.Guid).OrderBy(guid => guid)));
		}

		[Fact]
		public void EveryClassAndPropertyComesBackFromTheFile()
		{
			foreach (var className in FirstCommitClasses)
				SetEveryProperty(Live(className), (name, live) => live ? Live(name) : Create(name));
			var saved = Describe(m_cache);

			var opened = Describe(SaveAndOpen());
			// The counts are compared first; after that, a guid that is missing from the opened
			// cache makes the lookup throw.
			Assert.Equal(saved.Count, opened.Count);
			Assert.All(saved, pair => Assert.Equal(pair.Value, opened[pair.Key]));
		}

		[Fact]
		public void OpenedReferencesAreTheLoadedObjectsAndFollowTheirDeletion()
		{
			var overlay = Live<ICmOverlay>();
			var context = Live<IPhSimpleContextNC>();
			var feature = Live<IPhPhonRuleFeat>();
			var possibility = Live<ICmPossibility>();
			var constraint = Live<IPhFeatureConstraint>();
			overlay.PossItemsRC.Add(possibility);
			feature.ItemRA = possibility;
			context.PlusConstrRS.Add(constraint);
			context.PlusConstrRS.Add(constraint);
			context.MinusConstrRS.Add(constraint);

			var cache = SaveAndOpen();
			// Maps an object of the saved cache to the object with the same guid in the opened
			// cache.
			T Opened<T>(T obj) where T : ICmObject
			{
				return (T)cache.DataStore.GetObject(obj.Guid);
			}
			var openedPossibility = Opened(possibility);
			var openedConstraint = Opened(constraint);
			Assert.Same(openedPossibility, Opened(feature).ItemRA);
			Assert.Same(openedPossibility, Opened(overlay).PossItemsRC.Single());
			// The reference sequence keeps its duplicate after loading.
			Assert.Equal(new[] { openedConstraint, openedConstraint }, Opened(context).PlusConstrRS);
			// The possibility is referred to by both the overlay and the feature.
			Assert.Equal(2, ((CmObject)openedPossibility).ReferringObjects.Count());

			// Deleting in the opened cache must clear references that came from the file,
			// including both copies in the sequence and the one in the other sequence.
			Internal(openedPossibility).DeleteObject();
			Internal(openedConstraint).DeleteObject();
			Assert.Null(Opened(feature).ItemRA);
			Assert.Empty(Opened(overlay).PossItemsRC);
			Assert.Empty(Opened(context).PlusConstrRS);
			Assert.Empty(Opened(context).MinusConstrRS);
		}

		[Fact]
		public void AnOpenedProjectIsChangedAndSavedAgain()
		{
			var division = Live<IPubDivision>();
			division.PageLayoutOA = Create<IPubPageLayout>();
			division.PageLayoutOA.Name = "First";

			var opened = (IPubDivision)SaveAndOpen().DataStore.GetObject(division.Guid);
			opened.PageLayoutOA.Name = "Second";
			opened.HFSetOA = Create<IPubHFSet>();
			// The opened cache is saved over the same file and then opened a third time.
			opened.Cache.Save(m_path);

			var reopened = (IPubDivision)FdoCache.OpenCache(m_path).DataStore.GetObject(division.Guid);
			Assert.Equal("Second", reopened.PageLayoutOA.Name);
			Assert.Same(reopened, reopened.HFSetOA.Owner);
		}

		[Fact]
		public void OpeningAFileWithAnUnknownClassFailsNamingIt()
		{
			// The file names LexEntry as an rt class; opening it must fail with an
			// InvalidDataException whose message contains that class name.
			File.WriteAllText(m_path, "<languageproject analysisWs=\"en\" vernacularWs=\"fr\"><rt class=\"LexEntry\" guid=\"" + Guid.NewGuid() + "\"/></languageproject>");
			var error = Assert.Throws<InvalidDataException>(() => FdoCache.OpenCache(m_path));
			Assert.Contains("LexEntry", error.Message);
		}
	}
}
