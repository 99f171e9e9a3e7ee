/*
 * Checks that the unit-of-work service undoes and redoes exactly the changes made between
 * BeginTask and EndTask. Each test builds its starting objects outside any task, so that setup
 * never lands on the undo stack. It then makes its changes through Task and compares the state
 * after Undo and after Redo. Referrers checks back references, and Current finds objects that undo
 * brought back after a deletion.
 */
using System.Linq;
using SOLTATRO.FieldWorks.FDO;
using SOLTATRO.FieldWorks.FDO.DomainImpl;
using Xunit;

namespace SOLTATRO.FieldWorks.Tests
{
	/// <summary>
	/// Undo and redo of the last task of the unit-of-work service.
	/// </summary>
	public class FdoUndoTests : FdoTestBase
	{
		/// <summary>
		/// Reads the back-reference list kept by the concrete CmObject, so tests can check that
		/// undo and redo also restore the incoming side of a reference.
		/// </summary>
		private static ICmObject[] Referrers(ICmObject target)
		{
			return ((CmObject)target).ReferringObjects.ToArray();
		}

		/// <summary>
		/// Returns whatever instance the store now holds for the Guid. After undo restores a
		/// deleted object, tests compare against this instance, not the variable they started with.
		/// </summary>
		private ICmObject Current(ICmObject obj)
		{
			return (ICmObject)m_cache.DataStore.GetObject(obj.Guid);
		}

		/// <summary>
		/// Wraps one change in a single task, so one Undo reverses everything the delegate did.
		/// </summary>
		private void Task(System.Action change)
		{
			UnitOfWork.BeginTask();
			change();
			UnitOfWork.EndTask();
		}

		[Fact]
		public void EveryPropertyChangeOfEveryClassIsUndoneAndRedone()
		{
			// The first pass runs outside any task, so it is the baseline that Undo must return
			// to, and it cannot itself be undone.
			var objects = FdoPersistenceTests.FirstCommitClasses.Select(Live).ToArray();
			foreach (var obj in objects)
				FdoPersistenceTests.SetEveryProperty(obj, (name, live) => live ? Live(name) : Create(name));
			var before = FdoPersistenceTests.Describe(m_cache);
			// The second pass, with the extra argument 2, is the only undoable step, so before and
			// after bracket exactly that task.
			Task(() =>
			{
				foreach (var obj in objects)
					FdoPersistenceTests.SetEveryProperty(obj, (name, live) => live ? Live(name) : Create(name), 2);
			});
			var after = FdoPersistenceTests.Describe(m_cache);

			UnitOfWork.Undo();
			Assert.Equal(before, FdoPersistenceTests.Describe(m_cache));
			UnitOfWork.Redo();
			Assert.Equal(after, FdoPersistenceTests.Describe(m_cache));
		}

		[Fact]
		public void BasicStringAndMultiStringChangesAreUndone()
		{
			var division = Live<IPubDivision>();
			division.PageLayoutOA = Create<IPubPageLayout>();
			var layout = division.PageLayoutOA;
			var folder = Live<ICmFolder>();
			int en = m_cache.DefaultAnalWs;
			// Composed é and e followed by a combining acute are canonically equivalent in
			// Unicode.
			layout.Name = "Caf\u00e9";
			folder.Name.set_String(en, m_cache.TsStrFactory.MakeString("Caf\u00e9", en));
			Task(() =>
			{
				layout.Name = "Cafe\u0301";
				folder.Name.set_String(en, m_cache.TsStrFactory.MakeString("Cafe\u0301", en));
			});
			// The test expects the task that only swaps canonically equivalent spellings to leave
			// nothing to undo. After the later undo, the value read back is the decomposed
			// spelling.
			Assert.False(UnitOfWork.CanUndo);

			Task(() =>
			{
				layout.Name = "Plain";
				layout.MarginTop = 10;
				layout.IsModified = true;
				layout.Description = m_cache.TsStrFactory.MakeString("Wide", en);
				folder.Name.set_String(en, m_cache.TsStrFactory.MakeString("Letters", en));
			});

			UnitOfWork.Undo();
			Assert.Equal("Cafe\u0301", layout.Name);
			// Undo puts back the unset defaults: 0, false, and a null string from the internal
			// accessor rather than an empty one.
			Assert.Equal(0, layout.MarginTop);
			Assert.False(layout.IsModified);
			Assert.Null(Internal(layout).GetITsStringProperty(44002));
			Assert.Equal("Cafe\u0301", folder.Name.get_String(en).Text);
			UnitOfWork.Redo();
			Assert.Equal("Plain", layout.Name);
			Assert.Equal("Wide", layout.Description.Text);
			Assert.Equal("Letters", folder.Name.get_String(en).Text);
			// One redo uses up the stack because only the second task was recorded.
			Assert.False(UnitOfWork.CanRedo);
		}

		[Fact]
		public void AChangeOutsideATaskIsNotUndoable()
		{
			var division = Live<IPubDivision>();
			division.NumColumns = 3;
			// A change with no open task applies at once but is not recorded.
			Assert.False(UnitOfWork.CanUndo);
			Assert.Equal(3, division.NumColumns);
		}

		[Fact]
		public void AtomicReferenceChangeIsUndoneWithTheIncomingReferences()
		{
			var app = Live<IMoCompoundRuleApp>();
			var first = Live<IMoStemAllomorph>();
			var second = Live<IMoStemAllomorph>();
			app.LeftFormRA = first;

			Task(() => app.LeftFormRA = second);
			UnitOfWork.Undo();
			Assert.Same(first, app.LeftFormRA);
			// Undo moves the back reference as well: app again refers to first and no longer to
			// second.
			Assert.Equal(new ICmObject[] { app }, Referrers(first));
			Assert.Empty(Referrers(second));
			UnitOfWork.Redo();
			Assert.Same(second, app.LeftFormRA);
			Assert.Empty(Referrers(first));
			Assert.Equal(new ICmObject[] { app }, Referrers(second));
		}

		[Fact]
		public void ReplacedOwnedObjectComesBackWithItsOwnParts()
		{
			var app = Live<IMoDerivAffApp>();
			var rule = Live<IMoEndoCompound>();
			// A live IMoEndoCompound already owns its MSA parts before the test sets any of them,
			// so the original Guid can be recorded here.
			var leftGuid = rule.LeftMsaOA.Guid;
			rule.HeadLast = true;
			var division = Live<IPubDivision>();
			division.PageLayoutOA = Create<IPubPageLayout>();
			division.PageLayoutOA.Name = "Old";
			var oldLayout = division.PageLayoutOA;

			Task(() => division.PageLayoutOA = Create<IPubPageLayout>());
			var newLayout = division.PageLayoutOA;
			UnitOfWork.Undo();
			Assert.Equal(oldLayout.Guid, division.PageLayoutOA.Guid);
			// A positive Hvo means the restored layout is live again, and -2 is what the test
			// expects from the layout that the undone task created.
			Assert.True(division.PageLayoutOA.Hvo > 0);
			Assert.Equal("Old", division.PageLayoutOA.Name);
			Assert.Same(division, division.PageLayoutOA.Owner);
			Assert.Equal(-2, newLayout.Hvo);
			// Exactly one layout stays in the repository after undo and after redo, so the
			// replaced object leaves the store instead of lingering.
			Assert.Single(m_cache.ServiceLocator.GetInstance<IPubPageLayoutRepository>().AllInstances());
			UnitOfWork.Redo();
			Assert.Equal(newLayout.Guid, division.PageLayoutOA.Guid);
			Assert.Single(m_cache.ServiceLocator.GetInstance<IPubPageLayoutRepository>().AllInstances());

			// Replacing an owned default part inside a task must also be reversible, and the old
			// part must come back with its original Guid.
			Task(() => ((IMoEndoCompound)Current(rule)).LeftMsaOA = Create<IMoStemMsa>());
			UnitOfWork.Undo();
			Assert.Equal(leftGuid, ((IMoEndoCompound)Current(rule)).LeftMsaOA.Guid);
		}

		[Fact]
		public void DeletedObjectComesBackWithWhatItOwnedAndEveryReferenceToIt()
		{
			var rule = Live<IMoEndoCompound>();
			rule.HeadLast = true;
			var msaGuids = new[] { rule.LeftMsaOA.Guid, rule.RightMsaOA.Guid, rule.OverridingMsaOA.Guid };
			var feature = Live<IPhPhonRuleFeat>();
			feature.ItemRA = rule;
			var toMsa = Live<IPhPhonRuleFeat>();
			toMsa.ItemRA = rule.RightMsaOA;
			var location = Live<ICmLocation>();
			var overlay = Live<ICmOverlay>();
			overlay.PossItemsRC.Add(location);
			var otherLocation = Live<ICmLocation>();
			overlay.PossItemsRC.Add(otherLocation);
			var outgoing = Live<IPhPhonRuleFeat>();
			outgoing.ItemRA = otherLocation;

			Task(() =>
			{
				// Three deletions in one task: an owner of parts, an item held in a reference
				// collection, and an object that itself refers to something.
				Internal(rule).DeleteObject();
				Internal(location).DeleteObject();
				Internal(outgoing).DeleteObject();
			});
			UnitOfWork.Undo();
			var restored = (IMoEndoCompound)Current(rule);
			Assert.True(restored.HeadLast);
			Assert.Equal(msaGuids, new[] { restored.LeftMsaOA.Guid, restored.RightMsaOA.Guid, restored.OverridingMsaOA.Guid });
			Assert.Same(restored, restored.OverridingMsaOA.Owner);
			Assert.Same(restored, feature.ItemRA);
			Assert.Same(restored.RightMsaOA, toMsa.ItemRA);
			// Only feature refers to the rule itself; toMsa's reference is to an owned part and is
			// restored separately.
			Assert.Equal(new ICmObject[] { feature }, Referrers(restored));
			var restoredLocation = Current(location);
			// The restored location returns to its original first position in the collection, not
			// to the end.
			Assert.Equal(new[] { restoredLocation, otherLocation }, overlay.PossItemsRC);
			Assert.Equal(new ICmObject[] { overlay }, Referrers(restoredLocation));
			// The deleted referrer's outgoing reference is restored, so otherLocation again lists
			// it beside overlay.
			Assert.Equal(new[] { overlay, Current(outgoing) }, Referrers(otherLocation));

			UnitOfWork.Redo();
			// Redo deletes the same restored instance again, and every reference to it and to its
			// parts is cleared.
			Assert.Equal(-2, restored.Hvo);
			Assert.Null(feature.ItemRA);
			Assert.Null(toMsa.ItemRA);
			Assert.Equal(new[] { otherLocation }, overlay.PossItemsRC);
			Assert.Equal(new ICmObject[] { overlay }, Referrers(otherLocation));
			Assert.Empty(m_cache.ServiceLocator.GetInstance<IMoStemMsaRepository>().AllInstances());
		}

		[Fact]
		public void CreatedObjectAndItsDefaultPartsLeaveTheStoreAndComeBack()
		{
			var folder = Live<ICmFolder>();
			IMoExoCompound rule = null;
			Task(() =>
			{
				rule = Live<IMoExoCompound>();
				folder.FilesOC.Add(Create<ICmFile>());
			});
			var msaRepository = m_cache.ServiceLocator.GetInstance<IMoStemMsaRepository>();
			// Three MSAs exist although the task created none directly. They are the default parts
			// that a new IMoExoCompound gets.
			Assert.Equal(3, msaRepository.AllInstances().Count());

			UnitOfWork.Undo();
			Assert.Empty(msaRepository.AllInstances());
			Assert.Empty(m_cache.ServiceLocator.GetInstance<IMoExoCompoundRepository>().AllInstances());
			Assert.Empty(m_cache.ServiceLocator.GetInstance<ICmFileRepository>().AllInstances());
			Assert.Empty(folder.FilesOC);
			// Only the folder, created before the task, is left in the store.
			Assert.Single(m_cache.DataStore.AllObjects);

			UnitOfWork.Redo();
			Assert.Equal(3, msaRepository.AllInstances().Count());
			// Redo brings back the same rule instance, not a copy.
			Assert.Same(rule, m_cache.ServiceLocator.GetInstance<IMoExoCompoundRepository>().AllInstances().Single());
			Assert.Same(rule, rule.ToMsaOA.Owner);
			Assert.Same(folder, folder.FilesOC.Single().Owner);
		}

		[Fact]
		public void VectorChangesAreUndoneInOrder()
		{
			var row = Live<ICmRow>();
			var cells = Enumerable.Range(0, 3).Select(i => Create<ICmCell>()).ToArray();
			row.CellsOS.Add(cells[0]);
			row.CellsOS.Add(cells[1]);
			var context = Live<IPhSimpleContextNC>();
			var constraints = Enumerable.Range(0, 3).Select(i => Live<IPhFeatureConstraint>()).ToArray();
			context.PlusConstrRS.Add(constraints[0]);
			context.PlusConstrRS.Add(constraints[1]);

			Task(() =>
			{
				row.CellsOS.Insert(0, cells[2]);
				row.CellsOS.Remove(cells[0]);
				// Replace(0, 1, …) swaps the one item at index 0 for two items: [c0, c1] becomes
				// [c2, c1, c1], so constraints[1] ends up in the sequence twice.
				context.PlusConstrRS.Replace(0, 1, new ICmObject[] { constraints[2], constraints[1] });
			});
			var newCells = row.CellsOS.Select(cell => cell.Guid).ToArray();

			UnitOfWork.Undo();
			Assert.Equal(new[] { cells[0].Guid, cells[1].Guid }, row.CellsOS.Select(cell => cell.Guid));
			// The cell removed in the task is owned by the row again after undo.
			Assert.Same(row, row.CellsOS[0].Owner);
			Assert.Equal(new[] { constraints[0], constraints[1] }, context.PlusConstrRS);
			Assert.Equal(new ICmObject[] { context }, Referrers(constraints[1]));
			Assert.Empty(Referrers(constraints[2]));

			UnitOfWork.Redo();
			Assert.Equal(newCells, row.CellsOS.Select(cell => cell.Guid));
			Assert.Equal(new[] { constraints[2], constraints[1], constraints[1] }, context.PlusConstrRS);
			Assert.Empty(Referrers(constraints[0]));
			// Two referrers, one for each occurrence of constraints[1] in the sequence.
			Assert.Equal(2, Referrers(constraints[1]).Length);
		}
	}
}
