namespace SOLTATRO.FieldWorks.FDO
{
	/// <summary>
	/// Repository of CmCell objects.
	/// </summary>
	public interface ICmCellRepository : IRepository<ICmCell>
	{
	}

	/// <summary>
	/// Repository of CmLocation objects.
	/// </summary>
	public interface ICmLocationRepository : IRepository<ICmLocation>
	{
	}

	/// <summary>
	/// Repository of CmPerson objects.
	/// </summary>
	public interface ICmPersonRepository : IRepository<ICmPerson>
	{
	}

	/// <summary>
	/// Repository of StPara objects.
	/// </summary>
	public interface IStParaRepository : IRepository<IStPara>
	{
	}

	/// <summary>
	/// Repository of StStyle objects.
	/// </summary>
	public interface IStStyleRepository : IRepository<IStStyle>
	{
	}

	/// <summary>
	/// Repository of CmOverlay objects.
	/// </summary>
	public interface ICmOverlayRepository : IRepository<ICmOverlay>
	{
	}

	/// <summary>
	/// Repository of TextTag objects.
	/// </summary>
	public interface ITextTagRepository : IRepository<ITextTag>
	{
	}

	/// <summary>
	/// Repository of CmAgent objects.
	/// </summary>
	public interface ICmAgentRepository : IRepository<ICmAgent>
	{
	}

	/// <summary>
	/// Repository of CmAnthroItem objects.
	/// </summary>
	public interface ICmAnthroItemRepository : IRepository<ICmAnthroItem>
	{
	}

	/// <summary>
	/// Repository of CmCustomItem objects.
	/// </summary>
	public interface ICmCustomItemRepository : IRepository<ICmCustomItem>
	{
	}

	/// <summary>
	/// Repository of CrossReference objects.
	/// </summary>
	public interface ICrossReferenceRepository : IRepository<ICrossReference>
	{
	}

	/// <summary>
	/// Repository of CmTranslation objects.
	/// </summary>
	public interface ICmTranslationRepository : IRepository<ICmTranslation>
	{
	}

	/// <summary>
	/// Repository of CmAgentEvaluation objects.
	/// </summary>
	public interface ICmAgentEvaluationRepository : IRepository<ICmAgentEvaluation>
	{
	}

	/// <summary>
	/// Repository of CmAnnotation objects.
	/// </summary>
	public interface ICmAnnotationRepository : IRepository<ICmAnnotation>
	{
	}

	/// <summary>
	/// Repository of CmIndirectAnnotation objects.
	/// </summary>
	public interface ICmIndirectAnnotationRepository : IRepository<ICmIndirectAnnotation>
	{
	}

	/// <summary>
	/// Repository of CmBaseAnnotation objects.
	/// </summary>
	public interface ICmBaseAnnotationRepository : IRepository<ICmBaseAnnotation>
	{
	}

	/// <summary>
	/// Repository of CmMediaAnnotation objects.
	/// </summary>
	public interface ICmMediaAnnotationRepository : IRepository<ICmMediaAnnotation>
	{
	}

	/// <summary>
	/// Repository of UserConfigAcct objects.
	/// </summary>
	public interface IUserConfigAcctRepository : IRepository<IUserConfigAcct>
	{
	}

	/// <summary>
	/// Repository of UserAppFeatAct objects.
	/// </summary>
	public interface IUserAppFeatActRepository : IRepository<IUserAppFeatAct>
	{
	}

	/// <summary>
	/// Repository of PubDivision objects.
	/// </summary>
	public interface IPubDivisionRepository : IRepository<IPubDivision>
	{
	}

	/// <summary>
	/// Repository of PubPageLayout objects.
	/// </summary>
	public interface IPubPageLayoutRepository : IRepository<IPubPageLayout>
	{
	}

	/// <summary>
	/// Repository of PubHFSet objects.
	/// </summary>
	public interface IPubHFSetRepository : IRepository<IPubHFSet>
	{
	}

	/// <summary>
	/// Repository of PubHeader objects.
	/// </summary>
	public interface IPubHeaderRepository : IRepository<IPubHeader>
	{
	}

	/// <summary>
	/// Repository of CmFile objects.
	/// </summary>
	public interface ICmFileRepository : IRepository<ICmFile>
	{
	}

	/// <summary>
	/// Repository of CmPicture objects.
	/// </summary>
	public interface ICmPictureRepository : IRepository<ICmPicture>
	{
	}

	/// <summary>
	/// Repository of FsFeatureSystem objects.
	/// </summary>
	public interface IFsFeatureSystemRepository : IRepository<IFsFeatureSystem>
	{
	}

	/// <summary>
	/// Repository of FsClosedFeature objects.
	/// </summary>
	public interface IFsClosedFeatureRepository : IRepository<IFsClosedFeature>
	{
	}

	/// <summary>
	/// Repository of FsClosedValue objects.
	/// </summary>
	public interface IFsClosedValueRepository : IRepository<IFsClosedValue>
	{
	}

	/// <summary>
	/// Repository of FsComplexValue objects.
	/// </summary>
	public interface IFsComplexValueRepository : IRepository<IFsComplexValue>
	{
	}

	/// <summary>
	/// Repository of FsDisjunctiveValue objects.
	/// </summary>
	public interface IFsDisjunctiveValueRepository : IRepository<IFsDisjunctiveValue>
	{
	}

	/// <summary>
	/// Repository of FsFeatDefn objects.
	/// </summary>
	public interface IFsFeatDefnRepository : IRepository<IFsFeatDefn>
	{
	}

	/// <summary>
	/// Repository of FsFeatureSpecification objects.
	/// </summary>
	public interface IFsFeatureSpecificationRepository : IRepository<IFsFeatureSpecification>
	{
	}

	/// <summary>
	/// Repository of FsFeatStruc objects.
	/// </summary>
	public interface IFsFeatStrucRepository : IRepository<IFsFeatStruc>
	{
	}

	/// <summary>
	/// Repository of FsFeatStrucDisj objects.
	/// </summary>
	public interface IFsFeatStrucDisjRepository : IRepository<IFsFeatStrucDisj>
	{
	}

	/// <summary>
	/// Repository of FsFeatStrucType objects.
	/// </summary>
	public interface IFsFeatStrucTypeRepository : IRepository<IFsFeatStrucType>
	{
	}

	/// <summary>
	/// Repository of FsAbstractStructure objects.
	/// </summary>
	public interface IFsAbstractStructureRepository : IRepository<IFsAbstractStructure>
	{
	}

	/// <summary>
	/// Repository of FsNegatedValue objects.
	/// </summary>
	public interface IFsNegatedValueRepository : IRepository<IFsNegatedValue>
	{
	}

	/// <summary>
	/// Repository of FsOpenFeature objects.
	/// </summary>
	public interface IFsOpenFeatureRepository : IRepository<IFsOpenFeature>
	{
	}

	/// <summary>
	/// Repository of FsOpenValue objects.
	/// </summary>
	public interface IFsOpenValueRepository : IRepository<IFsOpenValue>
	{
	}

	/// <summary>
	/// Repository of FsSharedValue objects.
	/// </summary>
	public interface IFsSharedValueRepository : IRepository<IFsSharedValue>
	{
	}

	/// <summary>
	/// Repository of FsSymFeatVal objects.
	/// </summary>
	public interface IFsSymFeatValRepository : IRepository<IFsSymFeatVal>
	{
	}

	/// <summary>
	/// Repository of CmSemanticDomain objects.
	/// </summary>
	public interface ICmSemanticDomainRepository : IRepository<ICmSemanticDomain>
	{
	}

	/// <summary>
	/// Repository of CmDomainQ objects.
	/// </summary>
	public interface ICmDomainQRepository : IRepository<ICmDomainQ>
	{
	}

	/// <summary>
	/// Repository of StJournalText objects.
	/// </summary>
	public interface IStJournalTextRepository : IRepository<IStJournalText>
	{
	}

	/// <summary>
	/// Repository of CmMedia objects.
	/// </summary>
	public interface ICmMediaRepository : IRepository<ICmMedia>
	{
	}

	/// <summary>
	/// Repository of CmResource objects.
	/// </summary>
	public interface ICmResourceRepository : IRepository<ICmResource>
	{
	}

	/// <summary>
	/// Repository of VirtualOrdering objects.
	/// </summary>
	public interface IVirtualOrderingRepository : IRepository<IVirtualOrdering>
	{
	}

	/// <summary>
	/// Repository of CmMediaURI objects.
	/// </summary>
	public interface ICmMediaURIRepository : IRepository<ICmMediaURI>
	{
	}

	/// <summary>
	/// Repository of CmMediaContainer objects.
	/// </summary>
	public interface ICmMediaContainerRepository : IRepository<ICmMediaContainer>
	{
	}

	/// <summary>
	/// Repository of Scripture objects.
	/// </summary>
	public interface IScriptureRepository : IRepository<IScripture>
	{
		/// <summary>The one Scripture object of the project.</summary>
		IScripture Singleton { get; }
	}

	/// <summary>
	/// Repository of ScrBook objects.
	/// </summary>
	public interface IScrBookRepository : IRepository<IScrBook>
	{
	}

	/// <summary>
	/// Repository of ScrRefSystem objects.
	/// </summary>
	public interface IScrRefSystemRepository : IRepository<IScrRefSystem>
	{
		/// <summary>The one ScrRefSystem object of the project.</summary>
		IScrRefSystem Singleton { get; }
	}

	/// <summary>
	/// Repository of ScrBookRef objects.
	/// </summary>
	public interface IScrBookRefRepository : IRepository<IScrBookRef>
	{
	}

	/// <summary>
	/// Repository of ScrSection objects.
	/// </summary>
	public interface IScrSectionRepository : IRepository<IScrSection>
	{
	}

	/// <summary>
	/// Repository of ScrImportSet objects.
	/// </summary>
	public interface IScrImportSetRepository : IRepository<IScrImportSet>
	{
	}

	/// <summary>
	/// Repository of ScrDifference objects.
	/// </summary>
	public interface IScrDifferenceRepository : IRepository<IScrDifference>
	{
	}

	/// <summary>
	/// Repository of ScrImportSource objects.
	/// </summary>
	public interface IScrImportSourceRepository : IRepository<IScrImportSource>
	{
	}

	/// <summary>
	/// Repository of ScrImportP6Project objects.
	/// </summary>
	public interface IScrImportP6ProjectRepository : IRepository<IScrImportP6Project>
	{
	}

	/// <summary>
	/// Repository of ScrImportSFFiles objects.
	/// </summary>
	public interface IScrImportSFFilesRepository : IRepository<IScrImportSFFiles>
	{
	}

	/// <summary>
	/// Repository of ScrMarkerMapping objects.
	/// </summary>
	public interface IScrMarkerMappingRepository : IRepository<IScrMarkerMapping>
	{
	}

	/// <summary>
	/// Repository of ScrScriptureNote objects.
	/// </summary>
	public interface IScrScriptureNoteRepository : IRepository<IScrScriptureNote>
	{
	}

	/// <summary>
	/// Repository of ScrTxtPara objects.
	/// </summary>
	public interface IScrTxtParaRepository : IRepository<IScrTxtPara>
	{
	}

	/// <summary>
	/// Repository of RnResearchNbk objects.
	/// </summary>
	public interface IRnResearchNbkRepository : IRepository<IRnResearchNbk>
	{
		/// <summary>The one RnResearchNbk object of the project.</summary>
		IRnResearchNbk Singleton { get; }
	}

	/// <summary>
	/// Repository of RnGenericRec objects.
	/// </summary>
	public interface IRnGenericRecRepository : IRepository<IRnGenericRec>
	{
	}

	/// <summary>
	/// Repository of Reminder objects.
	/// </summary>
	public interface IReminderRepository : IRepository<IReminder>
	{
	}

	/// <summary>
	/// Repository of RnRoledPartic objects.
	/// </summary>
	public interface IRnRoledParticRepository : IRepository<IRnRoledPartic>
	{
	}

	/// <summary>
	/// Repository of MoStemMsa objects.
	/// </summary>
	public interface IMoStemMsaRepository : IRepository<IMoStemMsa>
	{
	}

	/// <summary>
	/// Repository of ConstChartRow objects.
	/// </summary>
	public interface IConstChartRowRepository : IRepository<IConstChartRow>
	{
	}

	/// <summary>
	/// Repository of LexExampleSentence objects.
	/// </summary>
	public interface ILexExampleSentenceRepository : IRepository<ILexExampleSentence>
	{
	}

	/// <summary>
	/// Repository of LexDb objects.
	/// </summary>
	public interface ILexDbRepository : IRepository<ILexDb>
	{
		/// <summary>The one LexDb object of the project.</summary>
		ILexDb Singleton { get; }
	}

	/// <summary>
	/// Repository of ConstChartWordGroup objects.
	/// </summary>
	public interface IConstChartWordGroupRepository : IRepository<IConstChartWordGroup>
	{
	}

	/// <summary>
	/// Repository of ConstChartClauseMarker objects.
	/// </summary>
	public interface IConstChartClauseMarkerRepository : IRepository<IConstChartClauseMarker>
	{
	}

	/// <summary>
	/// Repository of ConstChartTag objects.
	/// </summary>
	public interface IConstChartTagRepository : IRepository<IConstChartTag>
	{
	}

	/// <summary>
	/// Repository of LexPronunciation objects.
	/// </summary>
	public interface ILexPronunciationRepository : IRepository<ILexPronunciation>
	{
	}

	/// <summary>
	/// Repository of MoAdhocProhib objects.
	/// </summary>
	public interface IMoAdhocProhibRepository : IRepository<IMoAdhocProhib>
	{
	}

	/// <summary>
	/// Repository of MoAffixAllomorph objects.
	/// </summary>
	public interface IMoAffixAllomorphRepository : IRepository<IMoAffixAllomorph>
	{
	}

	/// <summary>
	/// Repository of MoAffixForm objects.
	/// </summary>
	public interface IMoAffixFormRepository : IRepository<IMoAffixForm>
	{
	}

	/// <summary>
	/// Repository of MoAffixProcess objects.
	/// </summary>
	public interface IMoAffixProcessRepository : IRepository<IMoAffixProcess>
	{
	}

	/// <summary>
	/// Repository of MoCompoundRule objects.
	/// </summary>
	public interface IMoCompoundRuleRepository : IRepository<IMoCompoundRule>
	{
	}

	/// <summary>
	/// Repository of MoDerivAffMsa objects.
	/// </summary>
	public interface IMoDerivAffMsaRepository : IRepository<IMoDerivAffMsa>
	{
	}

	/// <summary>
	/// Repository of MoDerivStepMsa objects.
	/// </summary>
	public interface IMoDerivStepMsaRepository : IRepository<IMoDerivStepMsa>
	{
	}

	/// <summary>
	/// Repository of MoEndoCompound objects.
	/// </summary>
	public interface IMoEndoCompoundRepository : IRepository<IMoEndoCompound>
	{
	}

	/// <summary>
	/// Repository of MoExoCompound objects.
	/// </summary>
	public interface IMoExoCompoundRepository : IRepository<IMoExoCompound>
	{
	}

	/// <summary>
	/// Repository of MoForm objects.
	/// </summary>
	public interface IMoFormRepository : IRepository<IMoForm>
	{
	}

	/// <summary>
	/// Repository of MoInflAffixSlot objects.
	/// </summary>
	public interface IMoInflAffixSlotRepository : IRepository<IMoInflAffixSlot>
	{
	}

	/// <summary>
	/// Repository of MoInflAffixTemplate objects.
	/// </summary>
	public interface IMoInflAffixTemplateRepository : IRepository<IMoInflAffixTemplate>
	{
	}

	/// <summary>
	/// Repository of MoInflAffMsa objects.
	/// </summary>
	public interface IMoInflAffMsaRepository : IRepository<IMoInflAffMsa>
	{
	}

	/// <summary>
	/// Repository of MoInflClass objects.
	/// </summary>
	public interface IMoInflClassRepository : IRepository<IMoInflClass>
	{
	}

	/// <summary>
	/// Repository of CmFolder objects.
	/// </summary>
	public interface ICmFolderRepository : IRepository<ICmFolder>
	{
	}

	/// <summary>
	/// Repository of CmPossibility objects.
	/// </summary>
	public interface ICmPossibilityRepository : IRepository<ICmPossibility>
	{
	}

	/// <summary>
	/// Repository of PhFeatureConstraint objects.
	/// </summary>
	public interface IPhFeatureConstraintRepository : IRepository<IPhFeatureConstraint>
	{
	}

	/// <summary>
	/// Repository of MoInflAffixSlotApp objects.
	/// </summary>
	public interface IMoInflAffixSlotAppRepository : IRepository<IMoInflAffixSlotApp>
	{
	}
}
