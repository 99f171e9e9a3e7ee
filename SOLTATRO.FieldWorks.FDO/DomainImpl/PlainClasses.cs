/*
 * Declares domain classes that all derive, directly or through a base, from CmObject. The four
 * abstract bases add nothing but two constructors: an empty one and one that passes the cache, hvo
 * and guid to the base. Each concrete class carries a ModelClass attribute with a numeric id and
 * an interface name, and overrides OwnershipStatus, ClassName and ClassID with constants that
 * repeat that attribute. Every concrete class here reports kOwnerRequired. Where one concrete
 * class derives from another (MoForm to MoStemAllomorph, MoAffixForm to MoAffixAllomorph), the
 * subclass overrides all three members again, so each instance reports its own class rather than
 * its parent's.
 */
using System;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region MoCompoundRule
	/// <summary>
	/// The base of the compound rules.
	/// </summary>
	internal abstract class MoCompoundRule : CmObject, IMoCompoundRule
	{
		/// <summary />
		internal MoCompoundRule()
		{
		}

		/// <summary />
		internal MoCompoundRule(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}
	}
	#endregion MoCompoundRule

	#region MoDerivTrace
	/// <summary>
	/// The base of the steps of a derivation.
	/// </summary>
	internal abstract class MoDerivTrace : CmObject, IMoDerivTrace
	{
		/// <summary />
		internal MoDerivTrace()
		{
		}

		/// <summary />
		internal MoDerivTrace(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}
	}
	#endregion MoDerivTrace

	#region PhContextOrVar
	/// <summary>
	/// The base of the phonological contexts and variables.
	/// </summary>
	internal abstract class PhContextOrVar : CmObject, IPhContextOrVar
	{
		/// <summary />
		internal PhContextOrVar()
		{
		}

		/// <summary />
		internal PhContextOrVar(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}
	}
	#endregion PhContextOrVar

	#region PhSimpleContext
	/// <summary>
	/// The base of the simple phonological contexts.
	/// </summary>
	internal abstract class PhSimpleContext : PhContextOrVar, IPhSimpleContext
	{
		/// <summary />
		internal PhSimpleContext()
		{
		}

		/// <summary />
		internal PhSimpleContext(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}
	}
	#endregion PhSimpleContext

	#region MoForm
	/// <summary>
	/// A form of a morpheme.
	/// </summary>
	[ModelClass(5035, "IMoForm")]
	internal class MoForm : CmObject, IMoForm
	{
		/// <summary />
		internal MoForm()
		{
		}

		/// <summary />
		internal MoForm(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Every concrete class in this file returns this same value, but each restates it, so
			// changing MoForm's answer alone leaves its subclasses unchanged.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			get { return "MoForm"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Repeats the id 5035 given in the ModelClass attribute on MoForm; the attribute and
			// this getter must stay equal.
			get { return 5035; }
		}
	}
	#endregion MoForm

	#region MoStemAllomorph
	/// <summary>
	/// A stem allomorph.
	/// </summary>
	[ModelClass(5045, "IMoStemAllomorph")]
	internal class MoStemAllomorph : MoForm, IMoStemAllomorph
	{
		/// <summary />
		internal MoStemAllomorph()
		{
		}

		/// <summary />
		internal MoStemAllomorph(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Restated rather than inherited from MoForm; the value is the same, kOwnerRequired.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Without this override a MoStemAllomorph would inherit "MoForm" from its base and
			// report its parent's name.
			get { return "MoStemAllomorph"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Matches the attribute's 5045; if this override were removed, a MoStemAllomorph would
			// report MoForm's 5035.
			get { return 5045; }
		}
	}
	#endregion MoStemAllomorph

	#region MoAffixForm
	/// <summary>
	/// An affix form.
	/// </summary>
	[ModelClass(5028, "IMoAffixForm")]
	internal class MoAffixForm : MoForm, IMoAffixForm
	{
		/// <summary />
		internal MoAffixForm()
		{
		}

		/// <summary />
		internal MoAffixForm(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// MoAffixForm keeps its parent MoForm's kOwnerRequired, but states it again.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Overrides "MoForm" from the base; it must equal the ModelClass name "IMoAffixForm"
			// without the I.
			get { return "MoAffixForm"; }
		}

		/// <summary />
		public override int ClassID
		{
			// 5028 repeats the attribute on MoAffixForm and replaces MoForm's 5035 for this class
			// and any subclass that doesn't override again.
			get { return 5028; }
		}
	}
	#endregion MoAffixForm

	#region MoAffixAllomorph
	/// <summary>
	/// An affix allomorph: an affix form.
	/// </summary>
	[ModelClass(5027, "IMoAffixAllomorph")]
	internal class MoAffixAllomorph : MoAffixForm, IMoAffixAllomorph
	{
		/// <summary />
		internal MoAffixAllomorph()
		{
		}

		/// <summary />
		internal MoAffixAllomorph(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Two levels below MoForm, and all three levels answer kOwnerRequired.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Without this override the name would come from MoAffixForm, "MoAffixForm", not from
			// MoForm.
			get { return "MoAffixAllomorph"; }
		}

		/// <summary />
		public override int ClassID
		{
			// 5027 matches the attribute; without it an instance would report its parent
			// MoAffixForm's 5028, because the nearest override wins.
			get { return 5027; }
		}
	}
	#endregion MoAffixAllomorph

	#region CmPossibilityList
	/// <summary>
	/// A list of possibilities.
	/// </summary>
	[ModelClass(8, "ICmPossibilityList")]
	internal class CmPossibilityList : CmObject, ICmPossibilityList
	{
		/// <summary />
		internal CmPossibilityList()
		{
		}

		/// <summary />
		internal CmPossibilityList(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// CmPossibilityList derives straight from CmObject, so this override is its only
			// source of ownership status in this file.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Equals the attribute's "ICmPossibilityList" without the I.
			get { return "CmPossibilityList"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Matches the ModelClass id 8 on this class; the ids in this file are all distinct,
			// and a new class needs one that differs from them.
			get { return 8; }
		}
	}
	#endregion CmPossibilityList

	#region CmCell
	/// <summary>
	/// A cell of a row.
	/// </summary>
	[ModelClass(11, "ICmCell")]
	internal class CmCell : CmObject, ICmCell
	{
		/// <summary />
		internal CmCell()
		{
		}

		/// <summary />
		internal CmCell(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Same ownership status as every other concrete class in this file.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Must match "ICmCell" in the attribute, minus the I.
			get { return "CmCell"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Repeats the attribute's 11; change both or neither.
			get { return 11; }
		}
	}
	#endregion CmCell

	#region PubHFSet
	/// <summary>
	/// A set of headers and footers.
	/// </summary>
	[ModelClass(45, "IPubHFSet")]
	internal class PubHFSet : CmObject, IPubHFSet
	{
		/// <summary />
		internal PubHFSet()
		{
		}

		/// <summary />
		internal PubHFSet(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Returns kOwnerRequired, like the other concrete classes here.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Equals the attribute name "IPubHFSet" without its leading I.
			get { return "PubHFSet"; }
		}

		/// <summary />
		public override int ClassID
		{
			// 45, as in the ModelClass attribute on PubHFSet.
			get { return 45; }
		}
	}
	#endregion PubHFSet

	#region CmFile
	/// <summary>
	/// A file of a folder.
	/// </summary>
	[ModelClass(47, "ICmFile")]
	internal class CmFile : CmObject, ICmFile
	{
		/// <summary />
		internal CmFile()
		{
		}

		/// <summary />
		internal CmFile(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// kOwnerRequired, as for its sibling classes.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Matches "ICmFile" from the attribute, without the I.
			get { return "CmFile"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Must stay equal to the attribute's 47.
			get { return 47; }
		}
	}
	#endregion CmFile

	#region Scripture
	/// <summary>
	/// The Scripture of a project.
	/// </summary>
	[ModelClass(3001, "IScripture")]
	internal class Scripture : CmObject, IScripture
	{
		/// <summary />
		internal Scripture()
		{
		}

		/// <summary />
		internal Scripture(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Scripture reports kOwnerRequired like every other concrete class here.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Derived from the attribute name "IScripture" by dropping the I.
			get { return "Scripture"; }
		}

		/// <summary />
		public override int ClassID
		{
			// The attribute above the class gives the same 3001.
			get { return 3001; }
		}
	}
	#endregion Scripture

	#region ScrRefSystem
	/// <summary>
	/// The Scripture reference system.
	/// </summary>
	[ModelClass(3003, "IScrRefSystem")]
	internal class ScrRefSystem : CmObject, IScrRefSystem
	{
		/// <summary />
		internal ScrRefSystem()
		{
		}

		/// <summary />
		internal ScrRefSystem(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Same constant as the other concrete classes.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Equals "IScrRefSystem" in the attribute without the I.
			get { return "ScrRefSystem"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Matches the attribute's 3003.
			get { return 3003; }
		}
	}
	#endregion ScrRefSystem

	#region RnResearchNbk
	/// <summary>
	/// The research notebook.
	/// </summary>
	[ModelClass(4001, "IRnResearchNbk")]
	internal class RnResearchNbk : CmObject, IRnResearchNbk
	{
		/// <summary />
		internal RnResearchNbk()
		{
		}

		/// <summary />
		internal RnResearchNbk(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// kOwnerRequired, restated for this class.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Must equal the attribute name "IRnResearchNbk" minus its I.
			get { return "RnResearchNbk"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Repeats the attribute's 4001.
			get { return 4001; }
		}
	}
	#endregion RnResearchNbk

	#region MoStemMsa
	/// <summary>
	/// The grammatical info of a stem.
	/// </summary>
	[ModelClass(5001, "IMoStemMsa")]
	internal class MoStemMsa : CmObject, IMoStemMsa
	{
		/// <summary />
		internal MoStemMsa()
		{
		}

		/// <summary />
		internal MoStemMsa(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Returns the same ownership status as the other concrete classes.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Matches "IMoStemMsa" from the attribute, without the I.
			get { return "MoStemMsa"; }
		}

		/// <summary />
		public override int ClassID
		{
			// 5001, the same as the ModelClass attribute.
			get { return 5001; }
		}
	}
	#endregion MoStemMsa

	#region LexDb
	/// <summary>
	/// The lexical database.
	/// </summary>
	[ModelClass(5005, "ILexDb")]
	internal class LexDb : CmObject, ILexDb
	{
		/// <summary />
		internal LexDb()
		{
		}

		/// <summary />
		internal LexDb(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// LexDb also reports kOwnerRequired.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Equals the attribute name "ILexDb" without the I.
			get { return "LexDb"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Must equal the attribute's 5005.
			get { return 5005; }
		}
	}
	#endregion LexDb

	#region MoDerivAffMsa
	/// <summary>
	/// The grammatical info of a derivational affix.
	/// </summary>
	[ModelClass(5031, "IMoDerivAffMsa")]
	internal class MoDerivAffMsa : CmObject, IMoDerivAffMsa
	{
		/// <summary />
		internal MoDerivAffMsa()
		{
		}

		/// <summary />
		internal MoDerivAffMsa(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// kOwnerRequired, as for the rest.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Matches "IMoDerivAffMsa" in the attribute, minus the I.
			get { return "MoDerivAffMsa"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Repeats 5031 from the attribute.
			get { return 5031; }
		}
	}
	#endregion MoDerivAffMsa

	#region MoDerivStepMsa
	/// <summary>
	/// The grammatical info of a derivation step.
	/// </summary>
	[ModelClass(5032, "IMoDerivStepMsa")]
	internal class MoDerivStepMsa : CmObject, IMoDerivStepMsa
	{
		/// <summary />
		internal MoDerivStepMsa()
		{
		}

		/// <summary />
		internal MoDerivStepMsa(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Same constant as the other concrete classes.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Equals the attribute name "IMoDerivStepMsa" without the I.
			get { return "MoDerivStepMsa"; }
		}

		/// <summary />
		public override int ClassID
		{
			// 5032, as given in the attribute.
			get { return 5032; }
		}
	}
	#endregion MoDerivStepMsa

	#region MoInflAffixSlot
	/// <summary>
	/// A slot of an inflectional affix template.
	/// </summary>
	[ModelClass(5036, "IMoInflAffixSlot")]
	internal class MoInflAffixSlot : CmObject, IMoInflAffixSlot
	{
		/// <summary />
		internal MoInflAffixSlot()
		{
		}

		/// <summary />
		internal MoInflAffixSlot(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Restated kOwnerRequired.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Matches "IMoInflAffixSlot" from the attribute, minus the I.
			get { return "MoInflAffixSlot"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Must stay equal to the attribute's 5036.
			get { return 5036; }
		}
	}
	#endregion MoInflAffixSlot

	#region MoInflAffixTemplate
	/// <summary>
	/// An inflectional affix template.
	/// </summary>
	[ModelClass(5037, "IMoInflAffixTemplate")]
	internal class MoInflAffixTemplate : CmObject, IMoInflAffixTemplate
	{
		/// <summary />
		internal MoInflAffixTemplate()
		{
		}

		/// <summary />
		internal MoInflAffixTemplate(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Same ownership answer as the others.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Equals "IMoInflAffixTemplate" without the I.
			get { return "MoInflAffixTemplate"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Repeats the attribute's 5037.
			get { return 5037; }
		}
	}
	#endregion MoInflAffixTemplate

	#region MoInflAffMsa
	/// <summary>
	/// The grammatical info of an inflectional affix.
	/// </summary>
	[ModelClass(5038, "IMoInflAffMsa")]
	internal class MoInflAffMsa : CmObject, IMoInflAffMsa
	{
		/// <summary />
		internal MoInflAffMsa()
		{
		}

		/// <summary />
		internal MoInflAffMsa(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// kOwnerRequired, like its siblings.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Matches the attribute name "IMoInflAffMsa" minus the I.
			get { return "MoInflAffMsa"; }
		}

		/// <summary />
		public override int ClassID
		{
			// 5038, as in the ModelClass attribute.
			get { return 5038; }
		}
	}
	#endregion MoInflAffMsa

	#region PhBdryMarker
	/// <summary>
	/// A boundary marker.
	/// </summary>
	[ModelClass(5092, "IPhBdryMarker")]
	internal class PhBdryMarker : CmObject, IPhBdryMarker
	{
		/// <summary />
		internal PhBdryMarker()
		{
		}

		/// <summary />
		internal PhBdryMarker(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Same constant as the other concrete classes.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Equals "IPhBdryMarker" in the attribute without the I.
			get { return "PhBdryMarker"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Must match the attribute's 5092.
			get { return 5092; }
		}
	}
	#endregion PhBdryMarker

	#region PhNaturalClass
	/// <summary>
	/// A natural class.
	/// </summary>
	[ModelClass(5093, "IPhNaturalClass")]
	internal class PhNaturalClass : CmObject, IPhNaturalClass
	{
		/// <summary />
		internal PhNaturalClass()
		{
		}

		/// <summary />
		internal PhNaturalClass(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// PhNaturalClass derives straight from CmObject, not from the abstract PhContextOrVar,
			// and reports kOwnerRequired.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Matches "IPhNaturalClass" minus the I.
			get { return "PhNaturalClass"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Repeats the attribute's 5093.
			get { return 5093; }
		}
	}
	#endregion PhNaturalClass

	#region PhPhoneme
	/// <summary>
	/// A phoneme.
	/// </summary>
	[ModelClass(5094, "IPhPhoneme")]
	internal class PhPhoneme : CmObject, IPhPhoneme
	{
		/// <summary />
		internal PhPhoneme()
		{
		}

		/// <summary />
		internal PhPhoneme(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// kOwnerRequired, restated here.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Equals the attribute name "IPhPhoneme" without the I.
			get { return "PhPhoneme"; }
		}

		/// <summary />
		public override int ClassID
		{
			// 5094, as in the attribute.
			get { return 5094; }
		}
	}
	#endregion PhPhoneme

	#region PhFeatureConstraint
	/// <summary>
	/// A feature constraint.
	/// </summary>
	[ModelClass(5096, "IPhFeatureConstraint")]
	internal class PhFeatureConstraint : CmObject, IPhFeatureConstraint
	{
		/// <summary />
		internal PhFeatureConstraint()
		{
		}

		/// <summary />
		internal PhFeatureConstraint(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary />
		public override ClassOwnershipStatus OwnershipStatus
		{
			// The last concrete class here, and it too reports kOwnerRequired.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary />
		public override string ClassName
		{
			// Matches "IPhFeatureConstraint" in the attribute, minus the I.
			get { return "PhFeatureConstraint"; }
		}

		/// <summary />
		public override int ClassID
		{
			// Must equal the attribute's 5096, which is distinct from every other ClassID in this
			// file.
			get { return 5096; }
		}
	}
	#endregion PhFeatureConstraint
}
