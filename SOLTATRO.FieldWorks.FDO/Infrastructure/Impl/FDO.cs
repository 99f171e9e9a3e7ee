using System.Linq;
using SOLTATRO.Utils;

namespace SOLTATRO.FieldWorks.FDO.Infrastructure.Impl
{
	#region CmCellRepository
	/// <summary>
	/// Repository of CmCell objects.
	/// </summary>
	internal class CmCellRepository : FdoRepositoryBase<ICmCell>, ICmCellRepository
	{
		/// <summary />
		internal CmCellRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmCell
		/// </summary>
		protected override int ClassId
		{
			// The base class uses this code to choose which stored records this repository
			// returns. Each repository must return a distinct value equal to the type code stored
			// for its records. Otherwise records are lost or appear in the wrong repository.
			get { return 11; }
		}
	}
	#endregion CmCellRepository

	#region CmLocationRepository
	/// <summary>
	/// Repository of CmLocation objects.
	/// </summary>
	internal class CmLocationRepository : FdoRepositoryBase<ICmLocation>, ICmLocationRepository
	{
		/// <summary />
		internal CmLocationRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmLocation
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for CmLocation records and must not be
			// reused by another repository.
			get { return 12; }
		}
	}
	#endregion CmLocationRepository

	#region CmPersonRepository
	/// <summary>
	/// Repository of CmPerson objects.
	/// </summary>
	internal class CmPersonRepository : FdoRepositoryBase<ICmPerson>, ICmPersonRepository
	{
		/// <summary />
		internal CmPersonRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmPerson
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for CmPerson records. Changing it hides
			// existing records from this repository.
			get { return 13; }
		}
	}
	#endregion CmPersonRepository

	#region StParaRepository
	/// <summary>
	/// Repository of StPara objects.
	/// </summary>
	internal class StParaRepository : FdoRepositoryBase<IStPara>, IStParaRepository
	{
		/// <summary />
		internal StParaRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for StPara
		/// </summary>
		protected override int ClassId
		{
			// The code must be unique and match the stored StPara type code. The numbers are not
			// consecutive, so a free-looking gap is not evidence that a value is unused.
			get { return 15; }
		}
	}
	#endregion StParaRepository

	#region StStyleRepository
	/// <summary>
	/// Repository of StStyle objects.
	/// </summary>
	internal class StStyleRepository : FdoRepositoryBase<IStStyle>, IStStyleRepository
	{
		/// <summary />
		internal StStyleRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for StStyle
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for StStyle records.
			get { return 17; }
		}
	}
	#endregion StStyleRepository

	#region CmOverlayRepository
	/// <summary>
	/// Repository of CmOverlay objects.
	/// </summary>
	internal class CmOverlayRepository : FdoRepositoryBase<ICmOverlay>, ICmOverlayRepository
	{
		/// <summary />
		internal CmOverlayRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmOverlay
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for CmOverlay records and stay unique.
			get { return 21; }
		}
	}
	#endregion CmOverlayRepository

	#region TextTagRepository
	/// <summary>
	/// Repository of TextTag objects.
	/// </summary>
	internal class TextTagRepository : FdoRepositoryBase<ITextTag>, ITextTagRepository
	{
		/// <summary />
		internal TextTagRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for TextTag
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for TextTag records.
			get { return 22; }
		}
	}
	#endregion TextTagRepository

	#region CmAgentRepository
	/// <summary>
	/// Repository of CmAgent objects.
	/// </summary>
	internal class CmAgentRepository : FdoRepositoryBase<ICmAgent>, ICmAgentRepository
	{
		/// <summary />
		internal CmAgentRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmAgent
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for CmAgent records.
			get { return 23; }
		}
	}
	#endregion CmAgentRepository

	#region CmAnthroItemRepository
	/// <summary>
	/// Repository of CmAnthroItem objects.
	/// </summary>
	internal class CmAnthroItemRepository : FdoRepositoryBase<ICmAnthroItem>, ICmAnthroItemRepository
	{
		/// <summary />
		internal CmAnthroItemRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmAnthroItem
		/// </summary>
		protected override int ClassId
		{
			get { return 26; }
		}
	}
	#endregion CmAnthroItemRepository

	#region CmCustomItemRepository
	/// <summary>
	/// Repository of CmCustomItem objects.
	/// </summary>
	internal class CmCustomItemRepository : FdoRepositoryBase<ICmCustomItem>, ICmCustomItemRepository
	{
		/// <summary />
		internal CmCustomItemRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmCustomItem
		/// </summary>
		protected override int ClassId
		{
			get { return 27; }
		}
	}
	#endregion CmCustomItemRepository

	#region CrossReferenceRepository
	/// <summary>
	/// Repository of CrossReference objects.
	/// </summary>
	internal class CrossReferenceRepository : FdoRepositoryBase<ICrossReference>, ICrossReferenceRepository
	{
		/// <summary />
		internal CrossReferenceRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CrossReference
		/// </summary>
		protected override int ClassId
		{
			get { return 28; }
		}
	}
	#endregion CrossReferenceRepository

	#region CmTranslationRepository
	/// <summary>
	/// Repository of CmTranslation objects.
	/// </summary>
	internal class CmTranslationRepository : FdoRepositoryBase<ICmTranslation>, ICmTranslationRepository
	{
		/// <summary />
		internal CmTranslationRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmTranslation
		/// </summary>
		protected override int ClassId
		{
			get { return 29; }
		}
	}
	#endregion CmTranslationRepository

	#region CmAgentEvaluationRepository
	/// <summary>
	/// Repository of CmAgentEvaluation objects.
	/// </summary>
	internal class CmAgentEvaluationRepository : FdoRepositoryBase<ICmAgentEvaluation>, ICmAgentEvaluationRepository
	{
		/// <summary />
		internal CmAgentEvaluationRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmAgentEvaluation
		/// </summary>
		protected override int ClassId
		{
			// The code must match the stored type code for CmAgentEvaluation records. It is
			// separate from the CmAgent code, so each type's records are selected on their own.
			get { return 32; }
		}
	}
	#endregion CmAgentEvaluationRepository

	#region CmAnnotationRepository
	/// <summary>
	/// Repository of CmAnnotation objects.
	/// </summary>
	internal class CmAnnotationRepository : FdoRepositoryBase<ICmAnnotation>, ICmAnnotationRepository
	{
		/// <summary />
		internal CmAnnotationRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmAnnotation
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for CmAnnotation records.
			get { return 34; }
		}
	}
	#endregion CmAnnotationRepository

	#region CmIndirectAnnotationRepository
	/// <summary>
	/// Repository of CmIndirectAnnotation objects.
	/// </summary>
	internal class CmIndirectAnnotationRepository : FdoRepositoryBase<ICmIndirectAnnotation>, ICmIndirectAnnotationRepository
	{
		/// <summary />
		internal CmIndirectAnnotationRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmIndirectAnnotation
		/// </summary>
		protected override int ClassId
		{
			// The code must differ from the CmAnnotation code and from every other annotation
			// code, so that each repository selects only its own records.
			get { return 36; }
		}
	}
	#endregion CmIndirectAnnotationRepository

	#region CmBaseAnnotationRepository
	/// <summary>
	/// Repository of CmBaseAnnotation objects.
	/// </summary>
	internal class CmBaseAnnotationRepository : FdoRepositoryBase<ICmBaseAnnotation>, ICmBaseAnnotationRepository
	{
		/// <summary />
		internal CmBaseAnnotationRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmBaseAnnotation
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for CmBaseAnnotation records.
			get { return 37; }
		}
	}
	#endregion CmBaseAnnotationRepository

	#region CmMediaAnnotationRepository
	/// <summary>
	/// Repository of CmMediaAnnotation objects.
	/// </summary>
	internal class CmMediaAnnotationRepository : FdoRepositoryBase<ICmMediaAnnotation>, ICmMediaAnnotationRepository
	{
		/// <summary />
		internal CmMediaAnnotationRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmMediaAnnotation
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for CmMediaAnnotation records.
			get { return 38; }
		}
	}
	#endregion CmMediaAnnotationRepository

	#region UserConfigAcctRepository
	/// <summary>
	/// Repository of UserConfigAcct objects.
	/// </summary>
	internal class UserConfigAcctRepository : FdoRepositoryBase<IUserConfigAcct>, IUserConfigAcctRepository
	{
		/// <summary />
		internal UserConfigAcctRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for UserConfigAcct
		/// </summary>
		protected override int ClassId
		{
			get { return 40; }
		}
	}
	#endregion UserConfigAcctRepository

	#region UserAppFeatActRepository
	/// <summary>
	/// Repository of UserAppFeatAct objects.
	/// </summary>
	internal class UserAppFeatActRepository : FdoRepositoryBase<IUserAppFeatAct>, IUserAppFeatActRepository
	{
		/// <summary />
		internal UserAppFeatActRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for UserAppFeatAct
		/// </summary>
		protected override int ClassId
		{
			get { return 41; }
		}
	}
	#endregion UserAppFeatActRepository

	#region PubDivisionRepository
	/// <summary>
	/// Repository of PubDivision objects.
	/// </summary>
	internal class PubDivisionRepository : FdoRepositoryBase<IPubDivision>, IPubDivisionRepository
	{
		/// <summary />
		internal PubDivisionRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for PubDivision
		/// </summary>
		protected override int ClassId
		{
			get { return 43; }
		}
	}
	#endregion PubDivisionRepository

	#region PubPageLayoutRepository
	/// <summary>
	/// Repository of PubPageLayout objects.
	/// </summary>
	internal class PubPageLayoutRepository : FdoRepositoryBase<IPubPageLayout>, IPubPageLayoutRepository
	{
		/// <summary />
		internal PubPageLayoutRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for PubPageLayout
		/// </summary>
		protected override int ClassId
		{
			get { return 44; }
		}
	}
	#endregion PubPageLayoutRepository

	#region PubHFSetRepository
	/// <summary>
	/// Repository of PubHFSet objects.
	/// </summary>
	internal class PubHFSetRepository : FdoRepositoryBase<IPubHFSet>, IPubHFSetRepository
	{
		/// <summary />
		internal PubHFSetRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for PubHFSet
		/// </summary>
		protected override int ClassId
		{
			get { return 45; }
		}
	}
	#endregion PubHFSetRepository

	#region PubHeaderRepository
	/// <summary>
	/// Repository of PubHeader objects.
	/// </summary>
	internal class PubHeaderRepository : FdoRepositoryBase<IPubHeader>, IPubHeaderRepository
	{
		/// <summary />
		internal PubHeaderRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for PubHeader
		/// </summary>
		protected override int ClassId
		{
			get { return 46; }
		}
	}
	#endregion PubHeaderRepository

	#region CmFileRepository
	/// <summary>
	/// Repository of CmFile objects.
	/// </summary>
	internal class CmFileRepository : FdoRepositoryBase<ICmFile>, ICmFileRepository
	{
		/// <summary />
		internal CmFileRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmFile
		/// </summary>
		protected override int ClassId
		{
			get { return 47; }
		}
	}
	#endregion CmFileRepository

	#region CmPictureRepository
	/// <summary>
	/// Repository of CmPicture objects.
	/// </summary>
	internal class CmPictureRepository : FdoRepositoryBase<ICmPicture>, ICmPictureRepository
	{
		/// <summary />
		internal CmPictureRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmPicture
		/// </summary>
		protected override int ClassId
		{
			get { return 48; }
		}
	}
	#endregion CmPictureRepository

	#region FsFeatureSystemRepository
	/// <summary>
	/// Repository of FsFeatureSystem objects.
	/// </summary>
	internal class FsFeatureSystemRepository : FdoRepositoryBase<IFsFeatureSystem>, IFsFeatureSystemRepository
	{
		/// <summary />
		internal FsFeatureSystemRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsFeatureSystem
		/// </summary>
		protected override int ClassId
		{
			get { return 49; }
		}
	}
	#endregion FsFeatureSystemRepository

	#region FsClosedFeatureRepository
	/// <summary>
	/// Repository of FsClosedFeature objects.
	/// </summary>
	internal class FsClosedFeatureRepository : FdoRepositoryBase<IFsClosedFeature>, IFsClosedFeatureRepository
	{
		/// <summary />
		internal FsClosedFeatureRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsClosedFeature
		/// </summary>
		protected override int ClassId
		{
			get { return 50; }
		}
	}
	#endregion FsClosedFeatureRepository

	#region FsClosedValueRepository
	/// <summary>
	/// Repository of FsClosedValue objects.
	/// </summary>
	internal class FsClosedValueRepository : FdoRepositoryBase<IFsClosedValue>, IFsClosedValueRepository
	{
		/// <summary />
		internal FsClosedValueRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsClosedValue
		/// </summary>
		protected override int ClassId
		{
			get { return 51; }
		}
	}
	#endregion FsClosedValueRepository

	#region FsComplexValueRepository
	/// <summary>
	/// Repository of FsComplexValue objects.
	/// </summary>
	internal class FsComplexValueRepository : FdoRepositoryBase<IFsComplexValue>, IFsComplexValueRepository
	{
		/// <summary />
		internal FsComplexValueRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsComplexValue
		/// </summary>
		protected override int ClassId
		{
			get { return 53; }
		}
	}
	#endregion FsComplexValueRepository

	#region FsDisjunctiveValueRepository
	/// <summary>
	/// Repository of FsDisjunctiveValue objects.
	/// </summary>
	internal class FsDisjunctiveValueRepository : FdoRepositoryBase<IFsDisjunctiveValue>, IFsDisjunctiveValueRepository
	{
		/// <summary />
		internal FsDisjunctiveValueRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsDisjunctiveValue
		/// </summary>
		protected override int ClassId
		{
			get { return 54; }
		}
	}
	#endregion FsDisjunctiveValueRepository

	#region FsFeatDefnRepository
	/// <summary>
	/// Repository of FsFeatDefn objects.
	/// </summary>
	internal class FsFeatDefnRepository : FdoRepositoryBase<IFsFeatDefn>, IFsFeatDefnRepository
	{
		/// <summary />
		internal FsFeatDefnRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsFeatDefn
		/// </summary>
		protected override int ClassId
		{
			get { return 55; }
		}
	}
	#endregion FsFeatDefnRepository

	#region FsFeatureSpecificationRepository
	/// <summary>
	/// Repository of FsFeatureSpecification objects.
	/// </summary>
	internal class FsFeatureSpecificationRepository : FdoRepositoryBase<IFsFeatureSpecification>, IFsFeatureSpecificationRepository
	{
		/// <summary />
		internal FsFeatureSpecificationRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsFeatureSpecification
		/// </summary>
		protected override int ClassId
		{
			get { return 56; }
		}
	}
	#endregion FsFeatureSpecificationRepository

	#region FsFeatStrucRepository
	/// <summary>
	/// Repository of FsFeatStruc objects.
	/// </summary>
	internal class FsFeatStrucRepository : FdoRepositoryBase<IFsFeatStruc>, IFsFeatStrucRepository
	{
		/// <summary />
		internal FsFeatStrucRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsFeatStruc
		/// </summary>
		protected override int ClassId
		{
			get { return 57; }
		}
	}
	#endregion FsFeatStrucRepository

	#region FsFeatStrucDisjRepository
	/// <summary>
	/// Repository of FsFeatStrucDisj objects.
	/// </summary>
	internal class FsFeatStrucDisjRepository : FdoRepositoryBase<IFsFeatStrucDisj>, IFsFeatStrucDisjRepository
	{
		/// <summary />
		internal FsFeatStrucDisjRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsFeatStrucDisj
		/// </summary>
		protected override int ClassId
		{
			get { return 58; }
		}
	}
	#endregion FsFeatStrucDisjRepository

	#region FsFeatStrucTypeRepository
	/// <summary>
	/// Repository of FsFeatStrucType objects.
	/// </summary>
	internal class FsFeatStrucTypeRepository : FdoRepositoryBase<IFsFeatStrucType>, IFsFeatStrucTypeRepository
	{
		/// <summary />
		internal FsFeatStrucTypeRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsFeatStrucType
		/// </summary>
		protected override int ClassId
		{
			get { return 59; }
		}
	}
	#endregion FsFeatStrucTypeRepository

	#region FsAbstractStructureRepository
	/// <summary>
	/// Repository of FsAbstractStructure objects.
	/// </summary>
	internal class FsAbstractStructureRepository : FdoRepositoryBase<IFsAbstractStructure>, IFsAbstractStructureRepository
	{
		/// <summary />
		internal FsAbstractStructureRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsAbstractStructure
		/// </summary>
		protected override int ClassId
		{
			get { return 60; }
		}
	}
	#endregion FsAbstractStructureRepository

	#region FsNegatedValueRepository
	/// <summary>
	/// Repository of FsNegatedValue objects.
	/// </summary>
	internal class FsNegatedValueRepository : FdoRepositoryBase<IFsNegatedValue>, IFsNegatedValueRepository
	{
		/// <summary />
		internal FsNegatedValueRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsNegatedValue
		/// </summary>
		protected override int ClassId
		{
			get { return 61; }
		}
	}
	#endregion FsNegatedValueRepository

	#region FsOpenFeatureRepository
	/// <summary>
	/// Repository of FsOpenFeature objects.
	/// </summary>
	internal class FsOpenFeatureRepository : FdoRepositoryBase<IFsOpenFeature>, IFsOpenFeatureRepository
	{
		/// <summary />
		internal FsOpenFeatureRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsOpenFeature
		/// </summary>
		protected override int ClassId
		{
			get { return 62; }
		}
	}
	#endregion FsOpenFeatureRepository

	#region FsOpenValueRepository
	/// <summary>
	/// Repository of FsOpenValue objects.
	/// </summary>
	internal class FsOpenValueRepository : FdoRepositoryBase<IFsOpenValue>, IFsOpenValueRepository
	{
		/// <summary />
		internal FsOpenValueRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsOpenValue
		/// </summary>
		protected override int ClassId
		{
			get { return 63; }
		}
	}
	#endregion FsOpenValueRepository

	#region FsSharedValueRepository
	/// <summary>
	/// Repository of FsSharedValue objects.
	/// </summary>
	internal class FsSharedValueRepository : FdoRepositoryBase<IFsSharedValue>, IFsSharedValueRepository
	{
		/// <summary />
		internal FsSharedValueRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsSharedValue
		/// </summary>
		protected override int ClassId
		{
			get { return 64; }
		}
	}
	#endregion FsSharedValueRepository

	#region FsSymFeatValRepository
	/// <summary>
	/// Repository of FsSymFeatVal objects.
	/// </summary>
	internal class FsSymFeatValRepository : FdoRepositoryBase<IFsSymFeatVal>, IFsSymFeatValRepository
	{
		/// <summary />
		internal FsSymFeatValRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for FsSymFeatVal
		/// </summary>
		protected override int ClassId
		{
			get { return 65; }
		}
	}
	#endregion FsSymFeatValRepository

	#region CmSemanticDomainRepository
	/// <summary>
	/// Repository of CmSemanticDomain objects.
	/// </summary>
	internal class CmSemanticDomainRepository : FdoRepositoryBase<ICmSemanticDomain>, ICmSemanticDomainRepository
	{
		/// <summary />
		internal CmSemanticDomainRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmSemanticDomain
		/// </summary>
		protected override int ClassId
		{
			get { return 66; }
		}
	}
	#endregion CmSemanticDomainRepository

	#region CmDomainQRepository
	/// <summary>
	/// Repository of CmDomainQ objects.
	/// </summary>
	internal class CmDomainQRepository : FdoRepositoryBase<ICmDomainQ>, ICmDomainQRepository
	{
		/// <summary />
		internal CmDomainQRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmDomainQ
		/// </summary>
		protected override int ClassId
		{
			get { return 67; }
		}
	}
	#endregion CmDomainQRepository

	#region StJournalTextRepository
	/// <summary>
	/// Repository of StJournalText objects.
	/// </summary>
	internal class StJournalTextRepository : FdoRepositoryBase<IStJournalText>, IStJournalTextRepository
	{
		/// <summary />
		internal StJournalTextRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for StJournalText
		/// </summary>
		protected override int ClassId
		{
			get { return 68; }
		}
	}
	#endregion StJournalTextRepository

	#region CmMediaRepository
	/// <summary>
	/// Repository of CmMedia objects.
	/// </summary>
	internal class CmMediaRepository : FdoRepositoryBase<ICmMedia>, ICmMediaRepository
	{
		/// <summary />
		internal CmMediaRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmMedia
		/// </summary>
		protected override int ClassId
		{
			get { return 69; }
		}
	}
	#endregion CmMediaRepository

	#region CmResourceRepository
	/// <summary>
	/// Repository of CmResource objects.
	/// </summary>
	internal class CmResourceRepository : FdoRepositoryBase<ICmResource>, ICmResourceRepository
	{
		/// <summary />
		internal CmResourceRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmResource
		/// </summary>
		protected override int ClassId
		{
			get { return 70; }
		}
	}
	#endregion CmResourceRepository

	#region VirtualOrderingRepository
	/// <summary>
	/// Repository of VirtualOrdering objects.
	/// </summary>
	internal class VirtualOrderingRepository : FdoRepositoryBase<IVirtualOrdering>, IVirtualOrderingRepository
	{
		/// <summary />
		internal VirtualOrderingRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for VirtualOrdering
		/// </summary>
		protected override int ClassId
		{
			get { return 71; }
		}
	}
	#endregion VirtualOrderingRepository

	#region CmMediaURIRepository
	/// <summary>
	/// Repository of CmMediaURI objects.
	/// </summary>
	internal class CmMediaURIRepository : FdoRepositoryBase<ICmMediaURI>, ICmMediaURIRepository
	{
		/// <summary />
		internal CmMediaURIRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmMediaURI
		/// </summary>
		protected override int ClassId
		{
			get { return 72; }
		}
	}
	#endregion CmMediaURIRepository

	#region CmMediaContainerRepository
	/// <summary>
	/// Repository of CmMediaContainer objects.
	/// </summary>
	internal class CmMediaContainerRepository : FdoRepositoryBase<ICmMediaContainer>, ICmMediaContainerRepository
	{
		/// <summary />
		internal CmMediaContainerRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmMediaContainer
		/// </summary>
		protected override int ClassId
		{
			get { return 73; }
		}
	}
	#endregion CmMediaContainerRepository

	#region ScriptureRepository
	/// <summary>
	/// Repository of Scripture objects.
	/// </summary>
	internal class ScriptureRepository : FdoRepositoryBase<IScripture>, IScriptureRepository
	{
		/// <summary>
		/// Holds the one Scripture object after the first successful lookup. It stays null while
		/// the store holds none. Only the Singleton getter writes it, and it is looked up again
		/// once the object is deleted.
		/// </summary>
		private IScripture m_cachedSingleton;

		/// <summary />
		internal ScriptureRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for Scripture
		/// </summary>
		protected override int ClassId
		{
			// This code is the key the base class uses to pick which stored records belong to this
			// repository. It must match the type code written for Scripture records, and no other
			// repository may return it. Changing it makes existing Scripture data unreachable
			// through this repository.
			get { return 3001; }
		}

		/// <summary>
		/// Get the only Scripture singleton object for the project
		/// </summary>
		public IScripture Singleton
		{
			// If the store ever held more than one Scripture object, this would return whichever
			// comes first from AllInstances, and keep returning that one.
			get
			{
				// The lookup runs only while nothing live is remembered. If the project has no
				// Scripture object, FirstOrDefault yields null, nothing is stored, and every later
				// call scans AllInstances again until one exists.
				if (m_cachedSingleton == null || m_cachedSingleton.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					m_cachedSingleton = AllInstances().FirstOrDefault();
				// Once an instance has been found it is returned on every later call without
				// checking the store again, until it is deleted or its creation is undone.
				return m_cachedSingleton;
			}
		}
	}
	#endregion ScriptureRepository

	#region ScrBookRepository
	/// <summary>
	/// Repository of ScrBook objects.
	/// </summary>
	internal class ScrBookRepository : FdoRepositoryBase<IScrBook>, IScrBookRepository
	{
		/// <summary />
		internal ScrBookRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrBook
		/// </summary>
		protected override int ClassId
		{
			// Scripture-related repositories use codes in the 3000 range in this file. This one
			// must equal the stored type code for ScrBook records.
			get { return 3002; }
		}
	}
	#endregion ScrBookRepository

	#region ScrRefSystemRepository
	/// <summary>
	/// Repository of ScrRefSystem objects.
	/// </summary>
	internal class ScrRefSystemRepository : FdoRepositoryBase<IScrRefSystem>, IScrRefSystemRepository
	{
		/// <summary>
		/// Holds the one ScrRefSystem object after the first successful lookup. It stays null while
		/// the store holds none, and is looked up again once the object is deleted.
		/// </summary>
		private IScrRefSystem m_cachedSingleton;

		/// <summary />
		internal ScrRefSystemRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrRefSystem
		/// </summary>
		protected override int ClassId
		{
			// This must stay equal to the stored type code for ScrRefSystem records. The base
			// class selects records by this value, so a wrong or duplicate code mixes or hides
			// records.
			get { return 3003; }
		}

		/// <summary>
		/// Get the only ScrRefSystem singleton object for the project
		/// </summary>
		public IScrRefSystem Singleton
		{
			// With more than one instance stored, this returns the first yielded by AllInstances
			// and keeps returning that one.
			get
			{
				// A null result is not remembered, so an empty store is scanned again on each call
				// until an instance appears.
				if (m_cachedSingleton == null || m_cachedSingleton.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					m_cachedSingleton = AllInstances().FirstOrDefault();
				// After the first hit the remembered instance is returned without rechecking the
				// store, until the object is deleted.
				return m_cachedSingleton;
			}
		}
	}
	#endregion ScrRefSystemRepository

	#region ScrBookRefRepository
	/// <summary>
	/// Repository of ScrBookRef objects.
	/// </summary>
	internal class ScrBookRefRepository : FdoRepositoryBase<IScrBookRef>, IScrBookRefRepository
	{
		/// <summary />
		internal ScrBookRefRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrBookRef
		/// </summary>
		protected override int ClassId
		{
			get { return 3004; }
		}
	}
	#endregion ScrBookRefRepository

	#region ScrSectionRepository
	/// <summary>
	/// Repository of ScrSection objects.
	/// </summary>
	internal class ScrSectionRepository : FdoRepositoryBase<IScrSection>, IScrSectionRepository
	{
		/// <summary />
		internal ScrSectionRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrSection
		/// </summary>
		protected override int ClassId
		{
			get { return 3005; }
		}
	}
	#endregion ScrSectionRepository

	#region ScrImportSetRepository
	/// <summary>
	/// Repository of ScrImportSet objects.
	/// </summary>
	internal class ScrImportSetRepository : FdoRepositoryBase<IScrImportSet>, IScrImportSetRepository
	{
		/// <summary />
		internal ScrImportSetRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrImportSet
		/// </summary>
		protected override int ClassId
		{
			get { return 3008; }
		}
	}
	#endregion ScrImportSetRepository

	#region ScrDifferenceRepository
	/// <summary>
	/// Repository of ScrDifference objects.
	/// </summary>
	internal class ScrDifferenceRepository : FdoRepositoryBase<IScrDifference>, IScrDifferenceRepository
	{
		/// <summary />
		internal ScrDifferenceRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrDifference
		/// </summary>
		protected override int ClassId
		{
			get { return 3011; }
		}
	}
	#endregion ScrDifferenceRepository

	#region ScrImportSourceRepository
	/// <summary>
	/// Repository of ScrImportSource objects.
	/// </summary>
	internal class ScrImportSourceRepository : FdoRepositoryBase<IScrImportSource>, IScrImportSourceRepository
	{
		/// <summary />
		internal ScrImportSourceRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrImportSource
		/// </summary>
		protected override int ClassId
		{
			get { return 3013; }
		}
	}
	#endregion ScrImportSourceRepository

	#region ScrImportP6ProjectRepository
	/// <summary>
	/// Repository of ScrImportP6Project objects.
	/// </summary>
	internal class ScrImportP6ProjectRepository : FdoRepositoryBase<IScrImportP6Project>, IScrImportP6ProjectRepository
	{
		/// <summary />
		internal ScrImportP6ProjectRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrImportP6Project
		/// </summary>
		protected override int ClassId
		{
			get { return 3014; }
		}
	}
	#endregion ScrImportP6ProjectRepository

	#region ScrImportSFFilesRepository
	/// <summary>
	/// Repository of ScrImportSFFiles objects.
	/// </summary>
	internal class ScrImportSFFilesRepository : FdoRepositoryBase<IScrImportSFFiles>, IScrImportSFFilesRepository
	{
		/// <summary />
		internal ScrImportSFFilesRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrImportSFFiles
		/// </summary>
		protected override int ClassId
		{
			get { return 3015; }
		}
	}
	#endregion ScrImportSFFilesRepository

	#region ScrMarkerMappingRepository
	/// <summary>
	/// Repository of ScrMarkerMapping objects.
	/// </summary>
	internal class ScrMarkerMappingRepository : FdoRepositoryBase<IScrMarkerMapping>, IScrMarkerMappingRepository
	{
		/// <summary />
		internal ScrMarkerMappingRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrMarkerMapping
		/// </summary>
		protected override int ClassId
		{
			get { return 3016; }
		}
	}
	#endregion ScrMarkerMappingRepository

	#region ScrScriptureNoteRepository
	/// <summary>
	/// Repository of ScrScriptureNote objects.
	/// </summary>
	internal class ScrScriptureNoteRepository : FdoRepositoryBase<IScrScriptureNote>, IScrScriptureNoteRepository
	{
		/// <summary />
		internal ScrScriptureNoteRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrScriptureNote
		/// </summary>
		protected override int ClassId
		{
			get { return 3018; }
		}
	}
	#endregion ScrScriptureNoteRepository

	#region ScrTxtParaRepository
	/// <summary>
	/// Repository of ScrTxtPara objects.
	/// </summary>
	internal class ScrTxtParaRepository : FdoRepositoryBase<IScrTxtPara>, IScrTxtParaRepository
	{
		/// <summary />
		internal ScrTxtParaRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ScrTxtPara
		/// </summary>
		protected override int ClassId
		{
			get { return 3020; }
		}
	}
	#endregion ScrTxtParaRepository

	#region RnResearchNbkRepository
	/// <summary>
	/// Repository of RnResearchNbk objects.
	/// </summary>
	internal class RnResearchNbkRepository : FdoRepositoryBase<IRnResearchNbk>, IRnResearchNbkRepository
	{
		/// <summary>
		/// Holds the one RnResearchNbk object after the first successful lookup. It stays null
		/// while none exists, and is looked up again once the object is deleted.
		/// </summary>
		private IRnResearchNbk m_cachedSingleton;

		/// <summary />
		internal RnResearchNbkRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for RnResearchNbk
		/// </summary>
		protected override int ClassId
		{
			// This is the key the base class uses to select stored RnResearchNbk records. It must
			// be unique among the repositories and match the stored type code.
			get { return 4001; }
		}

		/// <summary>
		/// Get the only RnResearchNbk singleton object for the project
		/// </summary>
		public IRnResearchNbk Singleton
		{
			// If several instances exist, this returns the first from AllInstances and keeps
			// returning that one.
			get
			{
				// The scan repeats on every call while FirstOrDefault keeps finding nothing,
				// because null is never stored as a result.
				if (m_cachedSingleton == null || m_cachedSingleton.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					m_cachedSingleton = AllInstances().FirstOrDefault();
				// Once set, the remembered object is returned as is, without any new query, until
				// it is deleted.
				return m_cachedSingleton;
			}
		}
	}
	#endregion RnResearchNbkRepository

	#region RnGenericRecRepository
	/// <summary>
	/// Repository of RnGenericRec objects.
	/// </summary>
	internal class RnGenericRecRepository : FdoRepositoryBase<IRnGenericRec>, IRnGenericRecRepository
	{
		/// <summary />
		internal RnGenericRecRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for RnGenericRec
		/// </summary>
		protected override int ClassId
		{
			// Codes in the 4000 range in this file belong to the notebook-related repositories.
			// This one must equal the stored type code for RnGenericRec records.
			get { return 4004; }
		}
	}
	#endregion RnGenericRecRepository

	#region ReminderRepository
	/// <summary>
	/// Repository of Reminder objects.
	/// </summary>
	internal class ReminderRepository : FdoRepositoryBase<IReminder>, IReminderRepository
	{
		/// <summary />
		internal ReminderRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for Reminder
		/// </summary>
		protected override int ClassId
		{
			get { return 4007; }
		}
	}
	#endregion ReminderRepository

	#region RnRoledParticRepository
	/// <summary>
	/// Repository of RnRoledPartic objects.
	/// </summary>
	internal class RnRoledParticRepository : FdoRepositoryBase<IRnRoledPartic>, IRnRoledParticRepository
	{
		/// <summary />
		internal RnRoledParticRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for RnRoledPartic
		/// </summary>
		protected override int ClassId
		{
			get { return 4010; }
		}
	}
	#endregion RnRoledParticRepository

	#region MoStemMsaRepository
	/// <summary>
	/// Repository of MoStemMsa objects.
	/// </summary>
	internal class MoStemMsaRepository : FdoRepositoryBase<IMoStemMsa>, IMoStemMsaRepository
	{
		/// <summary />
		internal MoStemMsaRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoStemMsa
		/// </summary>
		protected override int ClassId
		{
			// Codes in the 5000 range in this file belong to the lexical and grammar repositories.
			// This one must equal the stored type code for MoStemMsa records.
			get { return 5001; }
		}
	}
	#endregion MoStemMsaRepository

	#region ConstChartRowRepository
	/// <summary>
	/// Repository of ConstChartRow objects.
	/// </summary>
	internal class ConstChartRowRepository : FdoRepositoryBase<IConstChartRow>, IConstChartRowRepository
	{
		/// <summary />
		internal ConstChartRowRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ConstChartRow
		/// </summary>
		protected override int ClassId
		{
			get { return 5003; }
		}
	}
	#endregion ConstChartRowRepository

	#region LexExampleSentenceRepository
	/// <summary>
	/// Repository of LexExampleSentence objects.
	/// </summary>
	internal class LexExampleSentenceRepository : FdoRepositoryBase<ILexExampleSentence>, ILexExampleSentenceRepository
	{
		/// <summary />
		internal LexExampleSentenceRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for LexExampleSentence
		/// </summary>
		protected override int ClassId
		{
			get { return 5004; }
		}
	}
	#endregion LexExampleSentenceRepository

	#region LexDbRepository
	/// <summary>
	/// Repository of LexDb objects.
	/// </summary>
	internal class LexDbRepository : FdoRepositoryBase<ILexDb>, ILexDbRepository
	{
		/// <summary>
		/// Holds the one LexDb object after the first successful lookup. It stays null while the
		/// store holds none, and is looked up again once the object is deleted.
		/// </summary>
		private ILexDb m_cachedSingleton;

		/// <summary />
		internal LexDbRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for LexDb
		/// </summary>
		protected override int ClassId
		{
			// This must match the stored type code for LexDb records, because the base class
			// filters records by this value. It must not be shared with any other repository.
			get { return 5005; }
		}

		/// <summary>
		/// Get the only LexDb singleton object for the project
		/// </summary>
		public ILexDb Singleton
		{
			// If more than one LexDb is stored, this returns the first from AllInstances and keeps
			// returning that one.
			get
			{
				// A missing LexDb leaves this null, so each call repeats the full AllInstances
				// scan until one exists.
				if (m_cachedSingleton == null || m_cachedSingleton.Hvo == (int)SpecialHVOValues.kHvoObjectDeleted)
					m_cachedSingleton = AllInstances().FirstOrDefault();
				// After the first hit, later calls return the same remembered object without
				// consulting the store, until it is deleted.
				return m_cachedSingleton;
			}
		}
	}
	#endregion LexDbRepository

	#region ConstChartWordGroupRepository
	/// <summary>
	/// Repository of ConstChartWordGroup objects.
	/// </summary>
	internal class ConstChartWordGroupRepository : FdoRepositoryBase<IConstChartWordGroup>, IConstChartWordGroupRepository
	{
		/// <summary />
		internal ConstChartWordGroupRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ConstChartWordGroup
		/// </summary>
		protected override int ClassId
		{
			get { return 5007; }
		}
	}
	#endregion ConstChartWordGroupRepository

	#region ConstChartClauseMarkerRepository
	/// <summary>
	/// Repository of ConstChartClauseMarker objects.
	/// </summary>
	internal class ConstChartClauseMarkerRepository : FdoRepositoryBase<IConstChartClauseMarker>, IConstChartClauseMarkerRepository
	{
		/// <summary />
		internal ConstChartClauseMarkerRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ConstChartClauseMarker
		/// </summary>
		protected override int ClassId
		{
			get { return 5009; }
		}
	}
	#endregion ConstChartClauseMarkerRepository

	#region ConstChartTagRepository
	/// <summary>
	/// Repository of ConstChartTag objects.
	/// </summary>
	internal class ConstChartTagRepository : FdoRepositoryBase<IConstChartTag>, IConstChartTagRepository
	{
		/// <summary />
		internal ConstChartTagRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for ConstChartTag
		/// </summary>
		protected override int ClassId
		{
			get { return 5010; }
		}
	}
	#endregion ConstChartTagRepository

	#region LexPronunciationRepository
	/// <summary>
	/// Repository of LexPronunciation objects.
	/// </summary>
	internal class LexPronunciationRepository : FdoRepositoryBase<ILexPronunciation>, ILexPronunciationRepository
	{
		/// <summary />
		internal LexPronunciationRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for LexPronunciation
		/// </summary>
		protected override int ClassId
		{
			get { return 5014; }
		}
	}
	#endregion LexPronunciationRepository

	#region MoAdhocProhibRepository
	/// <summary>
	/// Repository of MoAdhocProhib objects.
	/// </summary>
	internal class MoAdhocProhibRepository : FdoRepositoryBase<IMoAdhocProhib>, IMoAdhocProhibRepository
	{
		/// <summary />
		internal MoAdhocProhibRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoAdhocProhib
		/// </summary>
		protected override int ClassId
		{
			get { return 5026; }
		}
	}
	#endregion MoAdhocProhibRepository

	#region MoAffixAllomorphRepository
	/// <summary>
	/// Repository of MoAffixAllomorph objects.
	/// </summary>
	internal class MoAffixAllomorphRepository : FdoRepositoryBase<IMoAffixAllomorph>, IMoAffixAllomorphRepository
	{
		/// <summary />
		internal MoAffixAllomorphRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoAffixAllomorph
		/// </summary>
		protected override int ClassId
		{
			get { return 5027; }
		}
	}
	#endregion MoAffixAllomorphRepository

	#region MoAffixFormRepository
	/// <summary>
	/// Repository of MoAffixForm objects.
	/// </summary>
	internal class MoAffixFormRepository : FdoRepositoryBase<IMoAffixForm>, IMoAffixFormRepository
	{
		/// <summary />
		internal MoAffixFormRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoAffixForm
		/// </summary>
		protected override int ClassId
		{
			get { return 5028; }
		}
	}
	#endregion MoAffixFormRepository

	#region MoAffixProcessRepository
	/// <summary>
	/// Repository of MoAffixProcess objects.
	/// </summary>
	internal class MoAffixProcessRepository : FdoRepositoryBase<IMoAffixProcess>, IMoAffixProcessRepository
	{
		/// <summary />
		internal MoAffixProcessRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoAffixProcess
		/// </summary>
		protected override int ClassId
		{
			get { return 5029; }
		}
	}
	#endregion MoAffixProcessRepository

	#region MoCompoundRuleRepository
	/// <summary>
	/// Repository of MoCompoundRule objects.
	/// </summary>
	internal class MoCompoundRuleRepository : FdoRepositoryBase<IMoCompoundRule>, IMoCompoundRuleRepository
	{
		/// <summary />
		internal MoCompoundRuleRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoCompoundRule
		/// </summary>
		protected override int ClassId
		{
			get { return 5030; }
		}
	}
	#endregion MoCompoundRuleRepository

	#region MoDerivAffMsaRepository
	/// <summary>
	/// Repository of MoDerivAffMsa objects.
	/// </summary>
	internal class MoDerivAffMsaRepository : FdoRepositoryBase<IMoDerivAffMsa>, IMoDerivAffMsaRepository
	{
		/// <summary />
		internal MoDerivAffMsaRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoDerivAffMsa
		/// </summary>
		protected override int ClassId
		{
			get { return 5031; }
		}
	}
	#endregion MoDerivAffMsaRepository

	#region MoDerivStepMsaRepository
	/// <summary>
	/// Repository of MoDerivStepMsa objects.
	/// </summary>
	internal class MoDerivStepMsaRepository : FdoRepositoryBase<IMoDerivStepMsa>, IMoDerivStepMsaRepository
	{
		/// <summary />
		internal MoDerivStepMsaRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoDerivStepMsa
		/// </summary>
		protected override int ClassId
		{
			get { return 5032; }
		}
	}
	#endregion MoDerivStepMsaRepository

	#region MoEndoCompoundRepository
	/// <summary>
	/// Repository of MoEndoCompound objects.
	/// </summary>
	internal class MoEndoCompoundRepository : FdoRepositoryBase<IMoEndoCompound>, IMoEndoCompoundRepository
	{
		/// <summary />
		internal MoEndoCompoundRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoEndoCompound
		/// </summary>
		protected override int ClassId
		{
			get { return MoEndoCompoundTags.kClassId; }
		}
	}
	#endregion MoEndoCompoundRepository

	#region MoExoCompoundRepository
	/// <summary>
	/// Repository of MoExoCompound objects.
	/// </summary>
	internal class MoExoCompoundRepository : FdoRepositoryBase<IMoExoCompound>, IMoExoCompoundRepository
	{
		/// <summary />
		internal MoExoCompoundRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoExoCompound
		/// </summary>
		protected override int ClassId
		{
			get { return MoExoCompoundTags.kClassId; }
		}
	}
	#endregion MoExoCompoundRepository

	#region MoFormRepository
	/// <summary>
	/// Repository of MoForm objects.
	/// </summary>
	internal class MoFormRepository : FdoRepositoryBase<IMoForm>, IMoFormRepository
	{
		/// <summary />
		internal MoFormRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoForm
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for MoForm records. It is distinct from the
			// MoAffixForm and MoAffixAllomorph codes, so each repository filters on its own value.
			get { return 5035; }
		}
	}
	#endregion MoFormRepository

	#region MoInflAffixSlotRepository
	/// <summary>
	/// Repository of MoInflAffixSlot objects.
	/// </summary>
	internal class MoInflAffixSlotRepository : FdoRepositoryBase<IMoInflAffixSlot>, IMoInflAffixSlotRepository
	{
		/// <summary />
		internal MoInflAffixSlotRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoInflAffixSlot
		/// </summary>
		protected override int ClassId
		{
			get { return 5036; }
		}
	}
	#endregion MoInflAffixSlotRepository

	#region MoInflAffixTemplateRepository
	/// <summary>
	/// Repository of MoInflAffixTemplate objects.
	/// </summary>
	internal class MoInflAffixTemplateRepository : FdoRepositoryBase<IMoInflAffixTemplate>, IMoInflAffixTemplateRepository
	{
		/// <summary />
		internal MoInflAffixTemplateRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoInflAffixTemplate
		/// </summary>
		protected override int ClassId
		{
			get { return 5037; }
		}
	}
	#endregion MoInflAffixTemplateRepository

	#region MoInflAffMsaRepository
	/// <summary>
	/// Repository of MoInflAffMsa objects.
	/// </summary>
	internal class MoInflAffMsaRepository : FdoRepositoryBase<IMoInflAffMsa>, IMoInflAffMsaRepository
	{
		/// <summary />
		internal MoInflAffMsaRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoInflAffMsa
		/// </summary>
		protected override int ClassId
		{
			get { return 5038; }
		}
	}
	#endregion MoInflAffMsaRepository

	#region MoInflClassRepository
	/// <summary>
	/// Repository of MoInflClass objects.
	/// </summary>
	internal class MoInflClassRepository : FdoRepositoryBase<IMoInflClass>, IMoInflClassRepository
	{
		/// <summary />
		internal MoInflClassRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoInflClass
		/// </summary>
		protected override int ClassId
		{
			// The code must equal the stored type code for MoInflClass records and stay unique
			// among all the repositories.
			get { return 5039; }
		}
	}
	#endregion MoInflClassRepository

	#region CmFolderRepository
	/// <summary>
	/// Repository of CmFolder objects.
	/// </summary>
	internal class CmFolderRepository : FdoRepositoryBase<ICmFolder>, ICmFolderRepository
	{
		/// <summary />
		internal CmFolderRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmFolder
		/// </summary>
		protected override int ClassId
		{
			get { return CmFolderTags.kClassId; }
		}
	}
	#endregion CmFolderRepository

	#region CmPossibilityRepository
	/// <summary>
	/// Repository of CmPossibility objects.
	/// </summary>
	internal class CmPossibilityRepository : FdoRepositoryBase<ICmPossibility>, ICmPossibilityRepository
	{
		/// <summary />
		internal CmPossibilityRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for CmPossibility
		/// </summary>
		protected override int ClassId
		{
			get { return 7; }
		}
	}
	#endregion CmPossibilityRepository

	#region PhFeatureConstraintRepository
	/// <summary>
	/// Repository of PhFeatureConstraint objects.
	/// </summary>
	internal class PhFeatureConstraintRepository : FdoRepositoryBase<IPhFeatureConstraint>, IPhFeatureConstraintRepository
	{
		/// <summary />
		internal PhFeatureConstraintRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for PhFeatureConstraint
		/// </summary>
		protected override int ClassId
		{
			get { return 5096; }
		}
	}
	#endregion PhFeatureConstraintRepository

	#region MoInflAffixSlotAppRepository
	/// <summary>
	/// Repository of MoInflAffixSlotApp objects.
	/// </summary>
	internal class MoInflAffixSlotAppRepository : FdoRepositoryBase<IMoInflAffixSlotApp>, IMoInflAffixSlotAppRepository
	{
		/// <summary />
		internal MoInflAffixSlotAppRepository(FdoCache cache, IDataReader dataReader)
			: base(cache, dataReader)
		{
		}

		/// <summary>
		/// Data Access class ID for MoInflAffixSlotApp
		/// </summary>
		protected override int ClassId
		{
			get { return 5075; }
		}
	}
	#endregion MoInflAffixSlotAppRepository
}
