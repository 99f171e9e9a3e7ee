namespace SOLTATRO.FieldWorks.FDO
{
	/// <summary>
	/// Makes new CmFolder objects.
	/// </summary>
	public interface ICmFolderFactory
	{
		/// <summary>A new CmFolder, not yet in the cache: putting it into an owning property makes it live.</summary>
		ICmFolder Create();
	}

	/// <summary>
	/// Makes new CmFile objects.
	/// </summary>
	public interface ICmFileFactory
	{
		/// <summary>A new CmFile, not yet in the cache: putting it into an owning property makes it live.</summary>
		ICmFile Create();
	}

	/// <summary>
	/// Makes new CmRow objects.
	/// </summary>
	public interface ICmRowFactory
	{
		/// <summary>A new CmRow, not yet in the cache: putting it into an owning property makes it live.</summary>
		ICmRow Create();
	}

	/// <summary>
	/// Makes new CmCell objects.
	/// </summary>
	public interface ICmCellFactory
	{
		/// <summary>A new CmCell, not yet in the cache: putting it into an owning property makes it live.</summary>
		ICmCell Create();
	}

	/// <summary>
	/// Makes new CmOverlay objects.
	/// </summary>
	public interface ICmOverlayFactory
	{
		/// <summary>A new CmOverlay, not yet in the cache: putting it into an owning property makes it live.</summary>
		ICmOverlay Create();
	}

	/// <summary>
	/// Makes new CmPossibilityList objects.
	/// </summary>
	public interface ICmPossibilityListFactory
	{
		/// <summary>A new CmPossibilityList, not yet in the cache: putting it into an owning property makes it live.</summary>
		ICmPossibilityList Create();
	}

	/// <summary>
	/// Makes new CmPossibility objects.
	/// </summary>
	public interface ICmPossibilityFactory
	{
		/// <summary>A new CmPossibility, not yet in the cache: putting it into an owning property makes it live.</summary>
		ICmPossibility Create();
	}

	/// <summary>
	/// Makes new CmLocation objects.
	/// </summary>
	public interface ICmLocationFactory
	{
		/// <summary>A new CmLocation, not yet in the cache: putting it into an owning property makes it live.</summary>
		ICmLocation Create();
	}

	/// <summary>
	/// Makes new Note objects.
	/// </summary>
	public interface INoteFactory
	{
		/// <summary>A new Note, not yet in the cache: putting it into an owning property makes it live.</summary>
		INote Create();
	}

	/// <summary>
	/// Makes new PhPhonRuleFeat objects.
	/// </summary>
	public interface IPhPhonRuleFeatFactory
	{
		/// <summary>A new PhPhonRuleFeat, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPhPhonRuleFeat Create();
	}

	/// <summary>
	/// Makes new PhSimpleContextBdry objects.
	/// </summary>
	public interface IPhSimpleContextBdryFactory
	{
		/// <summary>A new PhSimpleContextBdry, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPhSimpleContextBdry Create();
	}

	/// <summary>
	/// Makes new PhSimpleContextNC objects.
	/// </summary>
	public interface IPhSimpleContextNCFactory
	{
		/// <summary>A new PhSimpleContextNC, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPhSimpleContextNC Create();
	}

	/// <summary>
	/// Makes new PhSimpleContextSeg objects.
	/// </summary>
	public interface IPhSimpleContextSegFactory
	{
		/// <summary>A new PhSimpleContextSeg, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPhSimpleContextSeg Create();
	}

	/// <summary>
	/// Makes new PhVariable objects.
	/// </summary>
	public interface IPhVariableFactory
	{
		/// <summary>A new PhVariable, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPhVariable Create();
	}

	/// <summary>
	/// Makes new PhBdryMarker objects.
	/// </summary>
	public interface IPhBdryMarkerFactory
	{
		/// <summary>A new PhBdryMarker, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPhBdryMarker Create();
	}

	/// <summary>
	/// Makes new PhNaturalClass objects.
	/// </summary>
	public interface IPhNaturalClassFactory
	{
		/// <summary>A new PhNaturalClass, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPhNaturalClass Create();
	}

	/// <summary>
	/// Makes new PhPhoneme objects.
	/// </summary>
	public interface IPhPhonemeFactory
	{
		/// <summary>A new PhPhoneme, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPhPhoneme Create();
	}

	/// <summary>
	/// Makes new PhFeatureConstraint objects.
	/// </summary>
	public interface IPhFeatureConstraintFactory
	{
		/// <summary>A new PhFeatureConstraint, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPhFeatureConstraint Create();
	}

	/// <summary>
	/// Makes new MoBinaryCompoundRule objects.
	/// </summary>
	public interface IMoBinaryCompoundRuleFactory
	{
		/// <summary>A new MoBinaryCompoundRule, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoBinaryCompoundRule Create();
	}

	/// <summary>
	/// Makes new MoEndoCompound objects.
	/// </summary>
	public interface IMoEndoCompoundFactory
	{
		/// <summary>A new MoEndoCompound, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoEndoCompound Create();
	}

	/// <summary>
	/// Makes new MoExoCompound objects.
	/// </summary>
	public interface IMoExoCompoundFactory
	{
		/// <summary>A new MoExoCompound, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoExoCompound Create();
	}

	/// <summary>
	/// Makes new MoCompoundRuleApp objects.
	/// </summary>
	public interface IMoCompoundRuleAppFactory
	{
		/// <summary>A new MoCompoundRuleApp, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoCompoundRuleApp Create();
	}

	/// <summary>
	/// Makes new MoDerivAffApp objects.
	/// </summary>
	public interface IMoDerivAffAppFactory
	{
		/// <summary>A new MoDerivAffApp, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoDerivAffApp Create();
	}

	/// <summary>
	/// Makes new MoInflAffixSlotApp objects.
	/// </summary>
	public interface IMoInflAffixSlotAppFactory
	{
		/// <summary>A new MoInflAffixSlotApp, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoInflAffixSlotApp Create();
	}

	/// <summary>
	/// Makes new MoInflTemplateApp objects.
	/// </summary>
	public interface IMoInflTemplateAppFactory
	{
		/// <summary>A new MoInflTemplateApp, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoInflTemplateApp Create();
	}

	/// <summary>
	/// Makes new MoForm objects.
	/// </summary>
	public interface IMoFormFactory
	{
		/// <summary>A new MoForm, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoForm Create();
	}

	/// <summary>
	/// Makes new MoStemAllomorph objects.
	/// </summary>
	public interface IMoStemAllomorphFactory
	{
		/// <summary>A new MoStemAllomorph, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoStemAllomorph Create();
	}

	/// <summary>
	/// Makes new MoAffixForm objects.
	/// </summary>
	public interface IMoAffixFormFactory
	{
		/// <summary>A new MoAffixForm, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoAffixForm Create();
	}

	/// <summary>
	/// Makes new MoAffixAllomorph objects.
	/// </summary>
	public interface IMoAffixAllomorphFactory
	{
		/// <summary>A new MoAffixAllomorph, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoAffixAllomorph Create();
	}

	/// <summary>
	/// Makes new MoStemMsa objects.
	/// </summary>
	public interface IMoStemMsaFactory
	{
		/// <summary>A new MoStemMsa, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoStemMsa Create();
	}

	/// <summary>
	/// Makes new MoDerivAffMsa objects.
	/// </summary>
	public interface IMoDerivAffMsaFactory
	{
		/// <summary>A new MoDerivAffMsa, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoDerivAffMsa Create();
	}

	/// <summary>
	/// Makes new MoDerivStepMsa objects.
	/// </summary>
	public interface IMoDerivStepMsaFactory
	{
		/// <summary>A new MoDerivStepMsa, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoDerivStepMsa Create();
	}

	/// <summary>
	/// Makes new MoInflAffMsa objects.
	/// </summary>
	public interface IMoInflAffMsaFactory
	{
		/// <summary>A new MoInflAffMsa, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoInflAffMsa Create();
	}

	/// <summary>
	/// Makes new MoInflAffixSlot objects.
	/// </summary>
	public interface IMoInflAffixSlotFactory
	{
		/// <summary>A new MoInflAffixSlot, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoInflAffixSlot Create();
	}

	/// <summary>
	/// Makes new MoInflAffixTemplate objects.
	/// </summary>
	public interface IMoInflAffixTemplateFactory
	{
		/// <summary>A new MoInflAffixTemplate, not yet in the cache: putting it into an owning property makes it live.</summary>
		IMoInflAffixTemplate Create();
	}

	/// <summary>
	/// Makes new PubDivision objects.
	/// </summary>
	public interface IPubDivisionFactory
	{
		/// <summary>A new PubDivision, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPubDivision Create();
	}

	/// <summary>
	/// Makes new PubPageLayout objects.
	/// </summary>
	public interface IPubPageLayoutFactory
	{
		/// <summary>A new PubPageLayout, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPubPageLayout Create();
	}

	/// <summary>
	/// Makes new PubHFSet objects.
	/// </summary>
	public interface IPubHFSetFactory
	{
		/// <summary>A new PubHFSet, not yet in the cache: putting it into an owning property makes it live.</summary>
		IPubHFSet Create();
	}

	/// <summary>
	/// Makes new LexDb objects.
	/// </summary>
	public interface ILexDbFactory
	{
		/// <summary>A new LexDb, not yet in the cache: putting it into an owning property makes it live.</summary>
		ILexDb Create();
	}

	/// <summary>
	/// Makes new Scripture objects.
	/// </summary>
	public interface IScriptureFactory
	{
		/// <summary>A new Scripture, not yet in the cache: putting it into an owning property makes it live.</summary>
		IScripture Create();
	}

	/// <summary>
	/// Makes new ScrRefSystem objects.
	/// </summary>
	public interface IScrRefSystemFactory
	{
		/// <summary>A new ScrRefSystem, not yet in the cache: putting it into an owning property makes it live.</summary>
		IScrRefSystem Create();
	}

	/// <summary>
	/// Makes new RnResearchNbk objects.
	/// </summary>
	public interface IRnResearchNbkFactory
	{
		/// <summary>A new RnResearchNbk, not yet in the cache: putting it into an owning property makes it live.</summary>
		IRnResearchNbk Create();
	}
}
