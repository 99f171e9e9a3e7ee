using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.FDO
{
	/// <summary>
	/// A folder of files and subfolders.
	/// </summary>
	public interface ICmFolder : ICmObject
	{
		/// <summary>The name, per writing system.</summary>
		IMultiUnicode Name { get; }

		/// <summary>The subfolders.</summary>
		IFdoOwningCollection<ICmFolder> SubFoldersOC { get; }

		/// <summary>The description, per writing system.</summary>
		IMultiString Description { get; }

		/// <summary>The files.</summary>
		IFdoOwningCollection<ICmFile> FilesOC { get; }
	}

	/// <summary>
	/// A file of a folder.
	/// </summary>
	public interface ICmFile : ICmObject
	{
	}

	/// <summary>
	/// A row of cells.
	/// </summary>
	public interface ICmRow : ICmObject
	{
		/// <summary>The cells, in order.</summary>
		IFdoOwningSequence<ICmCell> CellsOS { get; }
	}

	/// <summary>
	/// A cell of a row.
	/// </summary>
	public interface ICmCell : ICmObject
	{
	}

	/// <summary>
	/// An overlay that refers to a possibility list and some of its items.
	/// </summary>
	public interface ICmOverlay : ICmObject
	{
		/// <summary>The name.</summary>
		string Name { get; set; }

		/// <summary>The possibility list.</summary>
		ICmPossibilityList PossListRA { get; set; }

		/// <summary>The possibilities.</summary>
		IFdoReferenceCollection<ICmPossibility> PossItemsRC { get; }
	}

	/// <summary>
	/// A note.
	/// </summary>
	public interface INote : ICmObject
	{
		/// <summary>The content, per writing system.</summary>
		IMultiString Content { get; }
	}

	/// <summary>
	/// A list of possibilities.
	/// </summary>
	public interface ICmPossibilityList : ICmObject
	{
	}

	/// <summary>
	/// An item that can be chosen.
	/// </summary>
	public interface ICmPossibility : ICmObject
	{
		/// <summary>The name, per writing system.</summary>
		IMultiUnicode Name { get; }
	}

	/// <summary>
	/// A location.
	/// </summary>
	public interface ICmLocation : ICmPossibility
	{
		/// <summary>The abbreviations, per writing system.</summary>
		IMultiUnicode Alias { get; }
	}

	/// <summary>
	/// A phonological rule feature.
	/// </summary>
	public interface IPhPhonRuleFeat : ICmPossibility
	{
		/// <summary>The object the feature stands for.</summary>
		ICmObject ItemRA { get; set; }
	}

	/// <summary>
	/// A phonological context or variable.
	/// </summary>
	public interface IPhContextOrVar : ICmObject
	{
	}

	/// <summary>
	/// A simple phonological context.
	/// </summary>
	public interface IPhSimpleContext : IPhContextOrVar
	{
	}

	/// <summary>
	/// A context of a boundary marker.
	/// </summary>
	public interface IPhSimpleContextBdry : IPhSimpleContext
	{
		/// <summary>The boundary marker.</summary>
		IPhBdryMarker FeatureStructureRA { get; set; }
	}

	/// <summary>
	/// A context of a natural class.
	/// </summary>
	public interface IPhSimpleContextNC : IPhSimpleContext
	{
		/// <summary>The natural class.</summary>
		IPhNaturalClass FeatureStructureRA { get; set; }

		/// <summary>The required feature constraints.</summary>
		IFdoReferenceSequence<IPhFeatureConstraint> PlusConstrRS { get; }

		/// <summary>The excluded feature constraints.</summary>
		IFdoReferenceSequence<IPhFeatureConstraint> MinusConstrRS { get; }
	}

	/// <summary>
	/// A context of a phoneme.
	/// </summary>
	public interface IPhSimpleContextSeg : IPhSimpleContext
	{
		/// <summary>The phoneme.</summary>
		IPhPhoneme FeatureStructureRA { get; set; }
	}

	/// <summary>
	/// A phonological variable.
	/// </summary>
	public interface IPhVariable : IPhContextOrVar
	{
	}

	/// <summary>
	/// A boundary marker.
	/// </summary>
	public interface IPhBdryMarker : ICmObject
	{
	}

	/// <summary>
	/// A natural class.
	/// </summary>
	public interface IPhNaturalClass : ICmObject
	{
	}

	/// <summary>
	/// A phoneme.
	/// </summary>
	public interface IPhPhoneme : ICmObject
	{
	}

	/// <summary>
	/// A feature constraint.
	/// </summary>
	public interface IPhFeatureConstraint : ICmObject
	{
	}

	/// <summary>
	/// A compound rule.
	/// </summary>
	public interface IMoCompoundRule : ICmObject
	{
	}

	/// <summary>
	/// A compound rule of a left and a right stem.
	/// </summary>
	public interface IMoBinaryCompoundRule : IMoCompoundRule
	{
		/// <summary>The left stem MSA (required).</summary>
		IMoStemMsa LeftMsaOA { get; set; }

		/// <summary>The right stem MSA (required).</summary>
		IMoStemMsa RightMsaOA { get; set; }

		/// <summary>The linker affix form.</summary>
		IMoAffixForm LinkerOA { get; set; }
	}

	/// <summary>
	/// An endocentric compound rule.
	/// </summary>
	public interface IMoEndoCompound : IMoBinaryCompoundRule
	{
		/// <summary>Whether the head is the last stem.</summary>
		bool HeadLast { get; set; }

		/// <summary>The overriding stem MSA.</summary>
		IMoStemMsa OverridingMsaOA { get; set; }
	}

	/// <summary>
	/// An exocentric compound rule.
	/// </summary>
	public interface IMoExoCompound : IMoBinaryCompoundRule
	{
		/// <summary>The target stem MSA (required).</summary>
		IMoStemMsa ToMsaOA { get; set; }
	}

	/// <summary>
	/// A step of a morphological derivation.
	/// </summary>
	public interface IMoDerivTrace : ICmObject
	{
	}

	/// <summary>
	/// One application of a compound rule.
	/// </summary>
	public interface IMoCompoundRuleApp : IMoDerivTrace
	{
		/// <summary>The left form.</summary>
		IMoStemAllomorph LeftFormRA { get; set; }

		/// <summary>The right form.</summary>
		IMoStemAllomorph RightFormRA { get; set; }

		/// <summary>The linker.</summary>
		IMoAffixAllomorph LinkerRA { get; set; }
	}

	/// <summary>
	/// One application of a derivational affix.
	/// </summary>
	public interface IMoDerivAffApp : IMoDerivTrace
	{
		/// <summary>The affix form.</summary>
		IMoAffixAllomorph AffixFormRA { get; set; }

		/// <summary>The affix MSA.</summary>
		IMoDerivAffMsa AffixMsaRA { get; set; }

		/// <summary>The output MSA.</summary>
		IMoDerivStepMsa OutputMsaOA { get; set; }
	}

	/// <summary>
	/// One application of an inflectional affix slot.
	/// </summary>
	public interface IMoInflAffixSlotApp : IMoDerivTrace
	{
		/// <summary>The slot.</summary>
		IMoInflAffixSlot SlotRA { get; set; }

		/// <summary>The affix form.</summary>
		IMoAffixForm AffixFormRA { get; set; }

		/// <summary>The affix MSA.</summary>
		IMoInflAffMsa AffixMsaRA { get; set; }
	}

	/// <summary>
	/// One application of an inflectional affix template.
	/// </summary>
	public interface IMoInflTemplateApp : IMoDerivTrace
	{
		/// <summary>The template.</summary>
		IMoInflAffixTemplate TemplateRA { get; set; }

		/// <summary>The slot applications, in order.</summary>
		IFdoOwningSequence<IMoInflAffixSlotApp> SlotAppsOS { get; }
	}

	/// <summary>
	/// A form of a morpheme.
	/// </summary>
	public interface IMoForm : ICmObject
	{
	}

	/// <summary>
	/// A stem allomorph.
	/// </summary>
	public interface IMoStemAllomorph : IMoForm
	{
	}

	/// <summary>
	/// An affix form.
	/// </summary>
	public interface IMoAffixForm : IMoForm
	{
	}

	/// <summary>
	/// An affix allomorph.
	/// </summary>
	public interface IMoAffixAllomorph : IMoAffixForm
	{
	}

	/// <summary>
	/// The grammatical info of a stem.
	/// </summary>
	public interface IMoStemMsa : ICmObject
	{
	}

	/// <summary>
	/// The grammatical info of a derivational affix.
	/// </summary>
	public interface IMoDerivAffMsa : ICmObject
	{
	}

	/// <summary>
	/// The grammatical info of a derivation step.
	/// </summary>
	public interface IMoDerivStepMsa : ICmObject
	{
	}

	/// <summary>
	/// The grammatical info of an inflectional affix.
	/// </summary>
	public interface IMoInflAffMsa : ICmObject
	{
	}

	/// <summary>
	/// A slot of an inflectional affix template.
	/// </summary>
	public interface IMoInflAffixSlot : ICmObject
	{
	}

	/// <summary>
	/// An inflectional affix template.
	/// </summary>
	public interface IMoInflAffixTemplate : ICmObject
	{
	}

	/// <summary>
	/// A division of a publication.
	/// </summary>
	public interface IPubDivision : ICmObject
	{
		/// <summary>Whether the first page has its own header and footer.</summary>
		bool DifferentFirstHF { get; set; }

		/// <summary>Whether even pages have their own header and footer.</summary>
		bool DifferentEvenHF { get; set; }

		/// <summary>Where the division starts.</summary>
		DivisionStartOption StartAt { get; set; }

		/// <summary>The page layout.</summary>
		IPubPageLayout PageLayoutOA { get; set; }

		/// <summary>The header and footer set.</summary>
		IPubHFSet HFSetOA { get; set; }

		/// <summary>The number of columns.</summary>
		int NumColumns { get; set; }
	}

	/// <summary>
	/// The layout of a page.
	/// </summary>
	public interface IPubPageLayout : ICmObject
	{
		/// <summary>The name.</summary>
		string Name { get; set; }

		/// <summary>The description.</summary>
		ITsString Description { get; set; }

		/// <summary>The top margin.</summary>
		int MarginTop { get; set; }

		/// <summary>The bottom margin.</summary>
		int MarginBottom { get; set; }

		/// <summary>The inside margin.</summary>
		int MarginInside { get; set; }

		/// <summary>The outside margin.</summary>
		int MarginOutside { get; set; }

		/// <summary>The position of the header.</summary>
		int PosHeader { get; set; }

		/// <summary>The position of the footer.</summary>
		int PosFooter { get; set; }

		/// <summary>Whether the layout is built in.</summary>
		bool IsBuiltIn { get; set; }

		/// <summary>Whether the layout was modified.</summary>
		bool IsModified { get; set; }
	}

	/// <summary>
	/// A set of headers and footers.
	/// </summary>
	public interface IPubHFSet : ICmObject
	{
	}

	/// <summary>
	/// The lexical database.
	/// </summary>
	public interface ILexDb : ICmObject
	{
	}

	/// <summary>
	/// The Scripture of a project.
	/// </summary>
	public interface IScripture : ICmObject
	{
	}

	/// <summary>
	/// The Scripture reference system.
	/// </summary>
	public interface IScrRefSystem : ICmObject
	{
	}

	/// <summary>
	/// The research notebook.
	/// </summary>
	public interface IRnResearchNbk : ICmObject
	{
	}

	/// <summary>
	/// A CmPerson of the model.
	/// </summary>
	public interface ICmPerson : ICmObject
	{
	}

	/// <summary>
	/// A StPara of the model.
	/// </summary>
	public interface IStPara : ICmObject
	{
	}

	/// <summary>
	/// A StStyle of the model.
	/// </summary>
	public interface IStStyle : ICmObject
	{
	}

	/// <summary>
	/// A TextTag of the model.
	/// </summary>
	public interface ITextTag : ICmObject
	{
	}

	/// <summary>
	/// A CmAgent of the model.
	/// </summary>
	public interface ICmAgent : ICmObject
	{
	}

	/// <summary>
	/// A CmAnthroItem of the model.
	/// </summary>
	public interface ICmAnthroItem : ICmObject
	{
	}

	/// <summary>
	/// A CmCustomItem of the model.
	/// </summary>
	public interface ICmCustomItem : ICmObject
	{
	}

	/// <summary>
	/// A CrossReference of the model.
	/// </summary>
	public interface ICrossReference : ICmObject
	{
	}

	/// <summary>
	/// A CmTranslation of the model.
	/// </summary>
	public interface ICmTranslation : ICmObject
	{
	}

	/// <summary>
	/// A CmAgentEvaluation of the model.
	/// </summary>
	public interface ICmAgentEvaluation : ICmObject
	{
	}

	/// <summary>
	/// A CmAnnotation of the model.
	/// </summary>
	public interface ICmAnnotation : ICmObject
	{
	}

	/// <summary>
	/// A CmIndirectAnnotation of the model.
	/// </summary>
	public interface ICmIndirectAnnotation : ICmObject
	{
	}

	/// <summary>
	/// A CmBaseAnnotation of the model.
	/// </summary>
	public interface ICmBaseAnnotation : ICmObject
	{
	}

	/// <summary>
	/// A CmMediaAnnotation of the model.
	/// </summary>
	public interface ICmMediaAnnotation : ICmObject
	{
	}

	/// <summary>
	/// A UserConfigAcct of the model.
	/// </summary>
	public interface IUserConfigAcct : ICmObject
	{
	}

	/// <summary>
	/// A UserAppFeatAct of the model.
	/// </summary>
	public interface IUserAppFeatAct : ICmObject
	{
	}

	/// <summary>
	/// A PubHeader of the model.
	/// </summary>
	public interface IPubHeader : ICmObject
	{
	}

	/// <summary>
	/// A CmPicture of the model.
	/// </summary>
	public interface ICmPicture : ICmObject
	{
	}

	/// <summary>
	/// A FsFeatureSystem of the model.
	/// </summary>
	public interface IFsFeatureSystem : ICmObject
	{
	}

	/// <summary>
	/// A FsClosedFeature of the model.
	/// </summary>
	public interface IFsClosedFeature : ICmObject
	{
	}

	/// <summary>
	/// A FsClosedValue of the model.
	/// </summary>
	public interface IFsClosedValue : ICmObject
	{
	}

	/// <summary>
	/// A FsComplexValue of the model.
	/// </summary>
	public interface IFsComplexValue : ICmObject
	{
	}

	/// <summary>
	/// A FsDisjunctiveValue of the model.
	/// </summary>
	public interface IFsDisjunctiveValue : ICmObject
	{
	}

	/// <summary>
	/// A FsFeatDefn of the model.
	/// </summary>
	public interface IFsFeatDefn : ICmObject
	{
	}

	/// <summary>
	/// A FsFeatureSpecification of the model.
	/// </summary>
	public interface IFsFeatureSpecification : ICmObject
	{
	}

	/// <summary>
	/// A FsFeatStruc of the model.
	/// </summary>
	public interface IFsFeatStruc : ICmObject
	{
	}

	/// <summary>
	/// A FsFeatStrucDisj of the model.
	/// </summary>
	public interface IFsFeatStrucDisj : ICmObject
	{
	}

	/// <summary>
	/// A FsFeatStrucType of the model.
	/// </summary>
	public interface IFsFeatStrucType : ICmObject
	{
	}

	/// <summary>
	/// A FsAbstractStructure of the model.
	/// </summary>
	public interface IFsAbstractStructure : ICmObject
	{
	}

	/// <summary>
	/// A FsNegatedValue of the model.
	/// </summary>
	public interface IFsNegatedValue : ICmObject
	{
	}

	/// <summary>
	/// A FsOpenFeature of the model.
	/// </summary>
	public interface IFsOpenFeature : ICmObject
	{
	}

	/// <summary>
	/// A FsOpenValue of the model.
	/// </summary>
	public interface IFsOpenValue : ICmObject
	{
	}

	/// <summary>
	/// A FsSharedValue of the model.
	/// </summary>
	public interface IFsSharedValue : ICmObject
	{
	}

	/// <summary>
	/// A FsSymFeatVal of the model.
	/// </summary>
	public interface IFsSymFeatVal : ICmObject
	{
	}

	/// <summary>
	/// A CmSemanticDomain of the model.
	/// </summary>
	public interface ICmSemanticDomain : ICmObject
	{
	}

	/// <summary>
	/// A CmDomainQ of the model.
	/// </summary>
	public interface ICmDomainQ : ICmObject
	{
	}

	/// <summary>
	/// A StJournalText of the model.
	/// </summary>
	public interface IStJournalText : ICmObject
	{
	}

	/// <summary>
	/// A CmMedia of the model.
	/// </summary>
	public interface ICmMedia : ICmObject
	{
	}

	/// <summary>
	/// A CmResource of the model.
	/// </summary>
	public interface ICmResource : ICmObject
	{
	}

	/// <summary>
	/// A VirtualOrdering of the model.
	/// </summary>
	public interface IVirtualOrdering : ICmObject
	{
	}

	/// <summary>
	/// A CmMediaURI of the model.
	/// </summary>
	public interface ICmMediaURI : ICmObject
	{
	}

	/// <summary>
	/// A CmMediaContainer of the model.
	/// </summary>
	public interface ICmMediaContainer : ICmObject
	{
	}

	/// <summary>
	/// A ScrBook of the model.
	/// </summary>
	public interface IScrBook : ICmObject
	{
	}

	/// <summary>
	/// A ScrBookRef of the model.
	/// </summary>
	public interface IScrBookRef : ICmObject
	{
	}

	/// <summary>
	/// A ScrSection of the model.
	/// </summary>
	public interface IScrSection : ICmObject
	{
	}

	/// <summary>
	/// A ScrImportSet of the model.
	/// </summary>
	public interface IScrImportSet : ICmObject
	{
	}

	/// <summary>
	/// A ScrDifference of the model.
	/// </summary>
	public interface IScrDifference : ICmObject
	{
	}

	/// <summary>
	/// A ScrImportSource of the model.
	/// </summary>
	public interface IScrImportSource : ICmObject
	{
	}

	/// <summary>
	/// A ScrImportP6Project of the model.
	/// </summary>
	public interface IScrImportP6Project : ICmObject
	{
	}

	/// <summary>
	/// A ScrImportSFFiles of the model.
	/// </summary>
	public interface IScrImportSFFiles : ICmObject
	{
	}

	/// <summary>
	/// A ScrMarkerMapping of the model.
	/// </summary>
	public interface IScrMarkerMapping : ICmObject
	{
	}

	/// <summary>
	/// A ScrScriptureNote of the model.
	/// </summary>
	public interface IScrScriptureNote : ICmObject
	{
	}

	/// <summary>
	/// A ScrTxtPara of the model.
	/// </summary>
	public interface IScrTxtPara : ICmObject
	{
	}

	/// <summary>
	/// A RnGenericRec of the model.
	/// </summary>
	public interface IRnGenericRec : ICmObject
	{
	}

	/// <summary>
	/// A Reminder of the model.
	/// </summary>
	public interface IReminder : ICmObject
	{
	}

	/// <summary>
	/// A RnRoledPartic of the model.
	/// </summary>
	public interface IRnRoledPartic : ICmObject
	{
	}

	/// <summary>
	/// A ConstChartRow of the model.
	/// </summary>
	public interface IConstChartRow : ICmObject
	{
	}

	/// <summary>
	/// A LexExampleSentence of the model.
	/// </summary>
	public interface ILexExampleSentence : ICmObject
	{
	}

	/// <summary>
	/// A ConstChartWordGroup of the model.
	/// </summary>
	public interface IConstChartWordGroup : ICmObject
	{
	}

	/// <summary>
	/// A ConstChartClauseMarker of the model.
	/// </summary>
	public interface IConstChartClauseMarker : ICmObject
	{
	}

	/// <summary>
	/// A ConstChartTag of the model.
	/// </summary>
	public interface IConstChartTag : ICmObject
	{
	}

	/// <summary>
	/// A LexPronunciation of the model.
	/// </summary>
	public interface ILexPronunciation : ICmObject
	{
	}

	/// <summary>
	/// A MoAdhocProhib of the model.
	/// </summary>
	public interface IMoAdhocProhib : ICmObject
	{
	}

	/// <summary>
	/// A MoAffixProcess of the model.
	/// </summary>
	public interface IMoAffixProcess : ICmObject
	{
	}

	/// <summary>
	/// A MoInflClass of the model.
	/// </summary>
	public interface IMoInflClass : ICmObject
	{
	}
}
