/*
 * Exercises the domain objects directly through their typed properties: repositories and
 * singletons, the MSAs that new compound rules own, owning atomic moves, replacement and deletion,
 * string and integer values, and reference counting. The hvo checks use the SpecialHVOValues
 * numbers: -1 marks an object not yet in the cache and -2 marks a deleted one. Deletion is checked
 * in both directions: what an object owns is deleted with it, and every reference to it is cleared
 * or dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLTATRO.FieldWorks.FDO;
using SOLTATRO.FieldWorks.FDO.DomainImpl;
using Xunit;

namespace SOLTATRO.FieldWorks.Tests
{
	/// <summary>
	/// The object model: repositories, creation, owning and basic properties, atomic references
	/// and deletion.
	/// </summary>
	public class FdoObjectModelTests : FdoTestBase
	{
		private static ICmObject[] Referrers(ICmObject target)
		{
			// ReferringObjects lists one entry for each reference, so an object that refers twice
			// appears twice.
			return ((CmObject)target).ReferringObjects.ToArray();
		}

		private T Repository<T>()
		{
			return m_cache.ServiceLocator.GetInstance<T>();
		}

		[Fact]
		public void RepositoriesHoldTheLiveObjectsOfExactlyTheirClass()
		{
			var first = Live<IPubDivision>();
			var second = Live<IPubDivision>();
			first.PageLayoutOA = Create<IPubPageLayout>();
			var rule = Live<IMoEndoCompound>();

			var divisions = Repository<IPubDivisionRepository>();
			Assert.Equal(new[] { first, second }, divisions.AllInstances());
			Assert.Equal(new[] { first.PageLayoutOA }, Repository<IPubPageLayoutRepository>().AllInstances());
			Assert.Equal(new[] { rule }, Repository<IMoEndoCompoundRepository>().AllInstances());
			// The compound rule repository stays empty even though an endocentric compound exists,
			// because repositories hold only their exact class.
			Assert.Empty(Repository<IMoCompoundRuleRepository>().AllInstances());
			// The three stem MSAs are the ones the new endocentric compound owns.
			Assert.Equal(3, Repository<IMoStemMsaRepository>().AllInstances().Count());
			Assert.Same(second, divisions.GetObject(second.Guid));

			Internal(second).DeleteObject();
			Assert.Equal(new[] { first }, divisions.AllInstances());
		}

		[Fact]
		public void SingletonGettersReturnTheOneInstance()
		{
			// Before any LexDb exists, the singleton getter gives null rather than throwing.
			Assert.Null(Repository<ILexDbRepository>().Singleton);
			var lexDb = Live<ILexDb>();
			var scripture = Live<IScripture>();
			var refSystem = Live<IScrRefSystem>();
			var notebook = Live<IRnResearchNbk>();

			Assert.Same(lexDb, Repository<ILexDbRepository>().Singleton);
			Assert.Same(scripture, Repository<IScriptureRepository>().Singleton);
			Assert.Same(refSystem, Repository<IScrRefSystemRepository>().Singleton);
			Assert.Same(notebook, Repository<IRnResearchNbkRepository>().Singleton);
		}

		[Fact]
		public void NewCompoundRulesOwnTheirRequiredStemMsas()
		{
			var binary = Live<IMoBinaryCompoundRule>();
			var endo = Live<IMoEndoCompound>();
			var exo = Live<IMoExoCompound>();

			var binaryMsas = new[] { binary.LeftMsaOA, binary.RightMsaOA };
			var endoMsas = new[] { endo.LeftMsaOA, endo.RightMsaOA, endo.OverridingMsaOA };
			var exoMsas = new[] { exo.LeftMsaOA, exo.RightMsaOA, exo.ToMsaOA };
			Assert.Null(binary.LinkerOA);
			Assert.All(binaryMsas, msa => Assert.Same(binary, msa.Owner));
			Assert.All(endoMsas, msa => Assert.Same(endo, msa.Owner));
			Assert.All(exoMsas, msa => Assert.Same(exo, msa.Owner));
			Assert.Equal(MoEndoCompoundTags.kflidOverridingMsa, endo.OverridingMsaOA.OwningFlid);
			// The binary rule owns 2 MSAs and the other two rules own 3 each, so there are 8
			// distinct objects, all of them in the repository.
			Assert.Equal(8, binaryMsas.Concat(endoMsas).Concat(exoMsas).Distinct().Count());
			Assert.Equal(8, Repository<IMoStemMsaRepository>().AllInstances().Count());
		}

		[Fact]
		public void IsFieldRequiredAnswersAsWritten()
		{
			var binary = Live<IMoBinaryCompoundRule>();
			var exo = Live<IMoExoCompound>();
			var endo = Live<IMoEndoCompound>();

			Assert.True(binary.IsFieldRequired(MoBinaryCompoundRuleTags.kflidLeftMsa));
			Assert.True(binary.IsFieldRequired(MoBinaryCompoundRuleTags.kflidRightMsa));
			// The linker is optional, and a new binary rule leaves it null.
			Assert.False(binary.IsFieldRequired(MoBinaryCompoundRuleTags.kflidLinker));
			Assert.True(exo.IsFieldRequired(MoExoCompoundTags.kflidToMsa));
			// A flid declared on the binary compound rule is also answered by the exocentric
			// compound.
			Assert.True(exo.IsFieldRequired(MoBinaryCompoundRuleTags.kflidRightMsa));
			// The overriding MSA is reported as not required, even though a new endocentric rule
			// creates one.
			Assert.False(endo.IsFieldRequired(MoEndoCompoundTags.kflidOverridingMsa));
		}

		[Fact]
		public void OwningAtomicPropertyInitializesMovesAndDeletes()
		{
			var division = Live<IPubDivision>();
			var other = Live<IPubDivision>();
			var layout = Create<IPubPageLayout>();
			// -1 is kHvoUninitializedObject; assigning the layout to an owning property gives it a
			// positive hvo.
			Assert.Equal(-1, layout.Hvo);

			division.PageLayoutOA = layout;
			Assert.True(layout.Hvo > 0);
			Assert.Same(division, layout.Owner);
			Assert.Equal(43004, layout.OwningFlid);

			// Moving the layout to another owner empties the property of the old owner.
			other.PageLayoutOA = layout;
			Assert.Null(division.PageLayoutOA);
			Assert.Same(other, layout.Owner);

			var replacement = Create<IPubPageLayout>();
			// Replacing an owned value deletes the old value, and setting the property to null
			// deletes the current one; a deleted object cannot then be assigned anywhere.
			other.PageLayoutOA = replacement;
			Assert.Equal(-2, layout.Hvo);
			other.PageLayoutOA = null;
			Assert.Equal(-2, replacement.Hvo);
			Assert.Empty(Repository<IPubPageLayoutRepository>().AllInstances());
			Assert.Throws<FDOObjectDeletedException>(() => division.PageLayoutOA = layout);
		}

		[Fact]
		public void OwnedMsasMoveBetweenPropertiesAndAreReplaced()
		{
			var endo = Live<IMoEndoCompound>();
			var left = endo.LeftMsaOA;
			var overriding = endo.OverridingMsaOA;

			// Moving the left MSA into the overriding slot deletes the MSA that was there before
			// and leaves the left slot empty.
			endo.OverridingMsaOA = left;
			Assert.Null(endo.LeftMsaOA);
			Assert.Equal(-2, overriding.Hvo);
			Assert.Equal(MoEndoCompoundTags.kflidOverridingMsa, left.OwningFlid);

			var app = Live<IMoDerivAffApp>();
			var output = Create<IMoDerivStepMsa>();
			app.OutputMsaOA = output;
			Assert.Same(app, output.Owner);
			app.OutputMsaOA = Create<IMoDerivStepMsa>();
			Assert.Equal(-2, output.Hvo);
		}

		[Fact]
		public void BasicPropertiesKeepTheirValues()
		{
			var division = Live<IPubDivision>();
			var layout = Create<IPubPageLayout>();
			division.PageLayoutOA = layout;

			layout.Name = "Caf\u00e9";
			// A precomposed é comes back as e followed by a combining acute accent, so the name is
			// stored decomposed.
			Assert.Equal("Cafe\u0301", layout.Name);
			Assert.Equal(string.Empty, layout.Description.Text);
			// An unset big string reads as empty text in the user writing system.
			Assert.Equal(m_cache.WritingSystemFactory.UserWs, layout.Description.WritingSystem);
			layout.Description = m_cache.TsStrFactory.MakeString("Wide", m_cache.DefaultVernWs);
			Assert.Equal(m_cache.TsStrFactory.MakeString("Wide", m_cache.DefaultVernWs), layout.Description);
			layout.MarginTop = 72;
			layout.IsBuiltIn = true;
			division.StartAt = DivisionStartOption.OddPage;
			division.NumColumns = 2;

			Assert.Equal(72, layout.MarginTop);
			Assert.True(layout.IsBuiltIn);
			Assert.Equal(DivisionStartOption.OddPage, division.StartAt);
			Assert.Equal((int)DivisionStartOption.OddPage, Internal(division).GetIntegerValue(43003));
			Assert.Equal(2, division.NumColumns);
		}

		[Fact]
		public void AtomicReferenceTargetsCountTheirReferrers()
		{
			var app = Live<IMoCompoundRuleApp>();
			var first = Live<IMoStemAllomorph>();
			var second = Live<IMoStemAllomorph>();

			app.LeftFormRA = first;
			app.RightFormRA = first;
			// Both slots point at first, so it lists app twice; pointing one slot elsewhere
			// removes exactly one entry.
			Assert.Equal(new ICmObject[] { app, app }, Referrers(first));
			app.LeftFormRA = second;
			Assert.Equal(new ICmObject[] { app }, Referrers(first));
			Assert.Equal(new ICmObject[] { app }, Referrers(second));
			app.RightFormRA = null;
			Assert.Empty(Referrers(first));

			Internal(first).DeleteObject();
			// Deleting first, which no longer has referrers, leaves the other slot alone; deleting
			// second clears the slot that pointed at it.
			Assert.Same(second, app.LeftFormRA);
			Internal(second).DeleteObject();
			Assert.Null(app.LeftFormRA);
		}

		[Fact]
		public void DeletedAndUninitializedTargetsAreRefused()
		{
			var slotApp = Live<IMoInflAffixSlotApp>();
			var slot = Live<IMoInflAffixSlot>();
			var feature = Live<IPhPhonRuleFeat>();
			slotApp.SlotRA = slot;
			feature.ItemRA = slot;
			var deleted = Live<IMoInflAffixSlot>();
			Internal(deleted).DeleteObject();

			Assert.Throws<FDOObjectDeletedException>(() => slotApp.SlotRA = deleted);
			Assert.Throws<FDOObjectUninitializedException>(() => slotApp.SlotRA = Create<IMoInflAffixSlot>());
			Assert.Throws<FDOObjectDeletedException>(() => feature.ItemRA = deleted);
			Assert.Throws<FDOObjectUninitializedException>(() => feature.ItemRA = Create<IMoInflAffixSlot>());
			// The rejected assignments leave both the old targets and their referrer lists
			// unchanged.
			Assert.Same(slot, slotApp.SlotRA);
			Assert.Same(slot, feature.ItemRA);
			Assert.Equal(new ICmObject[] { slotApp, feature }, Referrers(slot));
		}

		[Fact]
		public void AllReferencedObjectsListsTheReferenceTargetsOnly()
		{
			var app = Live<IMoDerivAffApp>();
			var form = Live<IMoAffixAllomorph>();
			var msa = Live<IMoDerivAffMsa>();
			app.AffixFormRA = form;
			app.AffixMsaRA = msa;
			app.OutputMsaOA = Create<IMoDerivStepMsa>();

			var collector = new List<ICmObject>();
			app.AllReferencedObjects(collector);
			// The owned output MSA is not listed; only the two reference targets are, in the order
			// shown.
			Assert.Equal(new ICmObject[] { form, msa }, collector);
		}

		[Fact]
		public void DeletingAnObjectDeletesWhatItOwnsAndClearsEveryReferenceToIt()
		{
			var rule = Live<IMoEndoCompound>();
			var owned = new[] { rule.LeftMsaOA, rule.RightMsaOA, rule.OverridingMsaOA };
			var toRule = Live<IPhPhonRuleFeat>();
			var toMsa = Live<IPhPhonRuleFeat>();
			toRule.ItemRA = rule;
			toMsa.ItemRA = rule.RightMsaOA;

			// The cascade deletes the owned MSAs and clears references both to the rule and to an
			// MSA it owned.
			Internal(rule).DeleteObject();
			Assert.Equal(-2, rule.Hvo);
			Assert.All(owned, msa => Assert.Equal(-2, msa.Hvo));
			Assert.Null(toRule.ItemRA);
			Assert.Null(toMsa.ItemRA);
			Assert.Empty(Repository<IMoStemMsaRepository>().AllInstances());
			Assert.Empty(Repository<IMoEndoCompoundRepository>().AllInstances());
		}

		[Fact]
		public void DeletingAnOwnedObjectDropsItFromItsOwner()
		{
			var division = Live<IPubDivision>();
			division.HFSetOA = Create<IPubHFSet>();
			var rule = Live<IMoExoCompound>();
			var set = division.HFSetOA;
			var toMsa = rule.ToMsaOA;

			Internal(set).DeleteObject();
			Internal(toMsa).DeleteObject();
			Assert.Null(division.HFSetOA);
			Assert.Null(rule.ToMsaOA);
			// Deleting one owned MSA leaves the rule's other owned MSAs in place.
			Assert.NotNull(rule.LeftMsaOA);
		}

		[Fact]
		public void ReplacingIncomingReferencesRedirectsEveryReferrer()
		{
			var target = Live<IMoStemAllomorph>();
			var replacement = Live<IMoStemAllomorph>();
			var app = Live<IMoCompoundRuleApp>();
			var feature = Live<IPhPhonRuleFeat>();
			app.LeftFormRA = target;
			app.RightFormRA = target;
			feature.ItemRA = target;

			Internal(target).ReplaceIncomingReferences(replacement);
			Assert.Same(replacement, app.LeftFormRA);
			Assert.Same(replacement, app.RightFormRA);
			Assert.Same(replacement, feature.ItemRA);
			Assert.Empty(Referrers(target));
			// All three references now count against the replacement.
			Assert.Equal(3, Referrers(replacement).Length);
		}

		[Fact]
		public void ByFlidAccessOfAnUnknownFlidThrowsNamingIt()
		{
			var division = Live<IPubDivision>();
			// The error message has to contain the flid that was asked for.
			var error = Assert.Throws<ArgumentException>(() => Internal(division).GetIntegerValue(99001));
			Assert.Contains("99001", error.Message);
			Assert.Throws<ArgumentException>(() => Internal(division).SetProperty(43001, 5, true));
		}
	}
}
