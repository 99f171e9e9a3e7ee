/*
 * Exercises owning and reference vectors, atomic references and multi-strings on live objects.
 * Objects from Create join the store only when an owning vector takes them, while Live objects are
 * already live without an owner. Removing from an owning vector or deleting an owner deletes the
 * owned objects, which then report Hvo -2. Deleting a target clears every reference to it,
 * including repeats in sequences.
 */
using System.Linq;
using SOLTATRO.FieldWorks.FDO;
using SOLTATRO.FieldWorks.FDO.DomainImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using Xunit;

namespace SOLTATRO.FieldWorks.Tests
{
	/// <summary>
	/// Owning and reference vectors, the atomic references of the classes that have vectors, and
	/// multi-strings.
	/// </summary>
	public class FdoVectorTests : FdoTestBase
	{
		/// <summary>
		/// Lists every referrer once per reference, so a repeated target shows its referrer several
		/// times.
		/// </summary>
		private static ICmObject[] Referrers(ICmObject target)
		{
			return ((CmObject)target).ReferringObjects.ToArray();
		}

		[Fact]
		public void OwningCollectionInitializesMovesAndDeletes()
		{
			var folder = Live<ICmFolder>();
			var other = Live<ICmFolder>();
			var sub = Create<ICmFolder>();
			var file = Create<ICmFile>();

			folder.SubFoldersOC.Add(sub);
			folder.FilesOC.Add(file);
			// Adding to an owning collection makes the object live and sets its owner and owning
			// field.
			Assert.True(sub.Hvo > 0);
			Assert.Same(folder, sub.Owner);
			Assert.Equal(CmFolderTags.kflidFiles, file.OwningFlid);

			// Adding to another owner's collection moves the object: the old collection loses it.
			other.SubFoldersOC.Add(sub);
			Assert.Empty(folder.SubFoldersOC);
			Assert.Same(other, sub.Owner);

			// Removal from an owning vector deletes the object instead of only detaching it.
			other.SubFoldersOC.Remove(sub);
			Assert.Equal(-2, sub.Hvo);

			var nested = Create<ICmFile>();
			var child = Create<ICmFolder>();
			folder.SubFoldersOC.Add(child);
			child.FilesOC.Add(nested);
			// Deleting the owner deletes everything it owns, however deep: file directly, child,
			// and nested inside child.
			Internal(folder).DeleteObject();
			Assert.Equal(new[] { -2, -2, -2 }, new[] { file.Hvo, child.Hvo, nested.Hvo });
			Assert.Empty(m_cache.ServiceLocator.GetInstance<ICmFileRepository>().AllInstances());
		}

		[Fact]
		public void OwningSequenceKeepsOrder()
		{
			var row = Live<ICmRow>();
			var cells = Enumerable.Range(0, 4).Select(i => Create<ICmCell>()).ToArray();
			row.CellsOS.Add(cells[0]);
			row.CellsOS.Add(cells[1]);
			row.CellsOS.Insert(0, cells[2]);
			Assert.Equal(new[] { cells[2], cells[0], cells[1] }, row.CellsOS);

			// Replace(1, 1, …) drops c0 at index 1, and a dropped owned item is deleted.
			row.CellsOS.Replace(1, 1, new ICmObject[] { cells[3] });
			Assert.Equal(new[] { cells[2], cells[3], cells[1] }, row.CellsOS);
			Assert.Equal(-2, cells[0].Hvo);
			Assert.Same(cells[3], row.CellsOS[1]);
			Assert.Equal(2, row.CellsOS.IndexOf(cells[1]));
			Assert.Equal(cells[1].Hvo, Internal(row).GetVectorItem(10001, 2));
			Assert.Equal(1, Internal(row).GetObjIndex(10001, cells[3].Hvo));

			// Inserting an item already in the sequence moves it to the new index: [c2, c3, c1]
			// becomes [c1, c2, c3]. It stays live.
			row.CellsOS.Insert(0, cells[1]);
			Assert.Equal(new[] { cells[1], cells[2], cells[3] }, row.CellsOS);
			Assert.True(cells[1].Hvo > 0);
		}

		[Fact]
		public void OwningSequenceOfSlotAppsTakesItemsFromAnotherTemplateApp()
		{
			var app = Live<IMoInflTemplateApp>();
			var other = Live<IMoInflTemplateApp>();
			var slotApp = Create<IMoInflAffixSlotApp>();
			other.SlotAppsOS.Add(slotApp);

			// Replace(0, 0, …) inserts without removing anything and takes the item away from its
			// previous owner.
			app.SlotAppsOS.Replace(0, 0, new ICmObject[] { slotApp });
			Assert.Empty(other.SlotAppsOS);
			Assert.Same(app, slotApp.Owner);
			Assert.Equal(slotApp.Hvo, Internal(app).GetVectorItem(5076002, 0));
		}

		[Fact]
		public void ReferenceCollectionHoldsATargetOnceAndSequenceRepeats()
		{
			var overlay = Live<ICmOverlay>();
			var context = Live<IPhSimpleContextNC>();
			var first = Live<ICmPossibility>();
			var constraint = Live<IPhFeatureConstraint>();
			var other = Live<IPhFeatureConstraint>();

			overlay.PossItemsRC.Add(first);
			// The second add to a reference collection is ignored, while reference sequences keep
			// duplicates.
			overlay.PossItemsRC.Add(first);
			context.PlusConstrRS.Add(constraint);
			context.PlusConstrRS.Add(other);
			context.PlusConstrRS.Add(constraint);
			context.MinusConstrRS.Add(constraint);

			Assert.Equal(new[] { first }, overlay.PossItemsRC);
			Assert.Equal(new[] { constraint, other, constraint }, context.PlusConstrRS);
			Assert.Equal(new ICmObject[] { overlay }, Referrers(first));
			// Three entries: two from PlusConstrRS and one from MinusConstrRS.
			Assert.Equal(new ICmObject[] { context, context, context }, Referrers(constraint));

			// Deletion removes every occurrence of the target from every sequence that holds it.
			Internal(constraint).DeleteObject();
			Assert.Equal(new[] { other }, context.PlusConstrRS);
			Assert.Empty(context.MinusConstrRS);
		}

		[Fact]
		public void ReferenceVectorsReplaceAndRefuseDeadTargets()
		{
			var overlay = Live<ICmOverlay>();
			var items = Enumerable.Range(0, 3).Select(i => Live<ICmPossibility>()).ToArray();
			overlay.PossItemsRC.Add(items[0]);

			((IReplaceInSet)overlay.PossItemsRC).Replace(new ICmObject[] { items[0] }, new ICmObject[] { items[1], items[2] });
			Assert.Equal(new[] { items[1], items[2] }, overlay.PossItemsRC);
			Assert.Empty(Referrers(items[0]));

			((IFdoVectorInternal)overlay.PossItemsRC).ReplaceAll(new[] { items[0].Guid }, true);
			Assert.Equal(new[] { items[0] }, overlay.PossItemsRC);
			Assert.Empty(Referrers(items[1]));

			var deleted = Live<ICmPossibility>();
			Internal(deleted).DeleteObject();
			// Deleted and not-yet-live targets are both refused with their own exception, and the
			// vector is left as it was.
			Assert.Throws<FDOObjectDeletedException>(() => overlay.PossItemsRC.Add(deleted));
			Assert.Throws<FDOObjectUninitializedException>(() => overlay.PossItemsRC.Add(Create<ICmPossibility>()));
			Assert.Equal(new[] { items[0] }, overlay.PossItemsRC);
		}

		[Fact]
		public void AtomicReferencesOfTheVectorClassesFollowDeletionAndReplacement()
		{
			var overlay = Live<ICmOverlay>();
			var list = Live<ICmPossibilityList>();
			var bdry = Live<IPhSimpleContextBdry>();
			var nc = Live<IPhSimpleContextNC>();
			var seg = Live<IPhSimpleContextSeg>();
			var app = Live<IMoInflTemplateApp>();
			var marker = Live<IPhBdryMarker>();
			var naturalClass = Live<IPhNaturalClass>();
			var phoneme = Live<IPhPhoneme>();
			var template = Live<IMoInflAffixTemplate>();
			overlay.PossListRA = list;
			bdry.FeatureStructureRA = marker;
			nc.FeatureStructureRA = naturalClass;
			seg.FeatureStructureRA = phoneme;
			app.TemplateRA = template;

			var newList = Live<ICmPossibilityList>();
			var newMarker = Live<IPhBdryMarker>();
			var newClass = Live<IPhNaturalClass>();
			var newPhoneme = Live<IPhPhoneme>();
			var newTemplate = Live<IMoInflAffixTemplate>();
			// ReplaceIncomingReferences points every atomic reference at the old object to the new
			// one, for each class with vectors.
			Internal(list).ReplaceIncomingReferences(newList);
			Internal(marker).ReplaceIncomingReferences(newMarker);
			Internal(naturalClass).ReplaceIncomingReferences(newClass);
			Internal(phoneme).ReplaceIncomingReferences(newPhoneme);
			Internal(template).ReplaceIncomingReferences(newTemplate);
			Assert.Same(newList, overlay.PossListRA);
			Assert.Same(newMarker, bdry.FeatureStructureRA);
			Assert.Same(newClass, nc.FeatureStructureRA);
			Assert.Same(newPhoneme, seg.FeatureStructureRA);
			Assert.Same(newTemplate, app.TemplateRA);
			Assert.Equal(new ICmObject[] { app }, Referrers(newTemplate));

			foreach (var target in new ICmObject[] { newList, newMarker, newClass, newPhoneme, newTemplate })
				Internal(target).DeleteObject();
			Assert.Null(overlay.PossListRA);
			Assert.Null(bdry.FeatureStructureRA);
			Assert.Null(nc.FeatureStructureRA);
			Assert.Null(seg.FeatureStructureRA);
			Assert.Null(app.TemplateRA);
			// An atomic reference also refuses a target that is not yet live.
			Assert.Throws<FDOObjectUninitializedException>(() => app.TemplateRA = Create<IMoInflAffixTemplate>());
		}

		[Fact]
		public void MultiStringsHoldOneValuePerWritingSystem()
		{
			var folder = Live<ICmFolder>();
			var note = Live<INote>();
			var location = Live<ICmLocation>();
			int en = m_cache.DefaultAnalWs, fr = m_cache.DefaultVernWs;
			var tsf = m_cache.TsStrFactory;

			folder.Name.set_String(en, tsf.MakeString("Letters", en));
			folder.Name.set_String(fr, tsf.MakeString("Lettres", fr));
			folder.Description.set_String(en, tsf.MakeString("Old", en));
			note.Content.set_String(fr, tsf.MakeString("Note", fr));
			location.Alias.set_String(en, tsf.MakeString("HQ", en));

			Assert.Equal("Letters", folder.Name.get_String(en).Text);
			Assert.Equal("Lettres", Internal(folder).GetITsMultiStringProperty(CmFolderTags.kflidName).get_String(fr).Text);
			// StringCount counts only the writing systems that have a value.
			Assert.Equal(2, folder.Name.StringCount);
			Assert.Equal("Old", Internal(folder).GetITsMultiStringProperty(CmFolderTags.kflidDescription).get_String(en).Text);
			// A writing system with no value reads as empty text, not null.
			Assert.Equal(string.Empty, note.Content.get_String(en).Text);
			Assert.Equal("Note", Internal(note).GetITsMultiStringProperty(NoteTags.kflidContent).get_String(fr).Text);
			Assert.Equal("HQ", Internal(location).GetITsMultiStringProperty(12001).get_String(en).Text);

			// Setting null removes that writing system's value, and the count drops from 2 to 1.
			folder.Name.set_String(fr, null);
			Assert.Equal(1, folder.Name.StringCount);
		}

		[Fact]
		public void LocationShortNameIsTheAnalysisNameElseTheVernacular()
		{
			var location = Live<ICmLocation>();
			int en = m_cache.DefaultAnalWs, fr = m_cache.DefaultVernWs;
			location.Name.set_String(fr, m_cache.TsStrFactory.MakeString("Ville", fr));
			// With no analysis name, ShortNameTSS falls back to the vernacular name. Once an
			// analysis name is set, that name is used.
			Assert.Equal("Ville", location.ShortNameTSS.Text);

			location.Name.set_String(en, m_cache.TsStrFactory.MakeString("Town", en));
			Assert.Equal("Town", location.ShortNameTSS.Text);
		}
	}
}
