namespace SOLTATRO.FieldWorks.TE
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class TeStrings
	{
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TeStrings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SOLTATRO.FieldWorks.TE.TeStrings", typeof(TeStrings).Assembly);
					resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
		{
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ksInvalidPublicationsVersion {
            get {
                return ResourceManager.GetString("ksInvalidPublicationsVersion", resourceCulture);
            }
        }
        
        internal static string kstidAuthorLabel {
            get {
                return ResourceManager.GetString("kstidAuthorLabel", resourceCulture);
            }
        }
        
        internal static string kstidAutoMerged {
            get {
                return ResourceManager.GetString("kstidAutoMerged", resourceCulture);
            }
        }
        
        internal static string kstidBackTransBarText {
            get {
                return ResourceManager.GetString("kstidBackTransBarText", resourceCulture);
            }
        }
        
        internal static string kstidBackTransDraftView {
            get {
                return ResourceManager.GetString("kstidBackTransDraftView", resourceCulture);
            }
        }
        
        internal static string kstidBackTranslationCategory {
            get {
                return ResourceManager.GetString("kstidBackTranslationCategory", resourceCulture);
            }
        }
        
        internal static string kstidBackTranslationUserPrompt {
            get {
                return ResourceManager.GetString("kstidBackTranslationUserPrompt", resourceCulture);
            }
        }
        
        internal static string kstidBackTranslationUserPromptPrintLayout {
            get {
                return ResourceManager.GetString("kstidBackTranslationUserPromptPrintLayout", resourceCulture);
            }
        }
        
        internal static string kstidBackTransPrintLayoutSbsView {
            get {
                return ResourceManager.GetString("kstidBackTransPrintLayoutSbsView", resourceCulture);
            }
        }
        
        internal static string kstidBackTransPrintLayoutView {
            get {
                return ResourceManager.GetString("kstidBackTransPrintLayoutView", resourceCulture);
            }
        }
        
        internal static string kstidBackTransReviewView {
            get {
                return ResourceManager.GetString("kstidBackTransReviewView", resourceCulture);
            }
        }
        
        internal static string kstidBackTransTask {
            get {
                return ResourceManager.GetString("kstidBackTransTask", resourceCulture);
            }
        }
        
        internal static string kstidBasedOnContext {
            get {
                return ResourceManager.GetString("kstidBasedOnContext", resourceCulture);
            }
        }
        
        internal static string kstidBibleNode {
            get {
                return ResourceManager.GetString("kstidBibleNode", resourceCulture);
            }
        }
        
        internal static string kstidBookRefOwnOrd {
            get {
                return ResourceManager.GetString("kstidBookRefOwnOrd", resourceCulture);
            }
        }
        
        internal static string kstidBooksToExportSingularForm {
            get {
                return ResourceManager.GetString("kstidBooksToExportSingularForm", resourceCulture);
            }
        }
        
        internal static string kstidBookTitleUserPrompt {
            get {
                return ResourceManager.GetString("kstidBookTitleUserPrompt", resourceCulture);
            }
        }
        
        internal static string kstidBtCheckedToolTip {
            get {
                return ResourceManager.GetString("kstidBtCheckedToolTip", resourceCulture);
            }
        }
        
        internal static string kstidBtFinishedToolTip {
            get {
                return ResourceManager.GetString("kstidBtFinishedToolTip", resourceCulture);
            }
        }
        
        internal static string kstidBtNextUnfinishedToolTip {
            get {
                return ResourceManager.GetString("kstidBtNextUnfinishedToolTip", resourceCulture);
            }
        }
        
        internal static string kstidBTNoCorrespondingParaDetails {
            get {
                return ResourceManager.GetString("kstidBTNoCorrespondingParaDetails", resourceCulture);
            }
        }
        
        internal static string kstidBtPrevUnfinishedToolTip {
            get {
                return ResourceManager.GetString("kstidBtPrevUnfinishedToolTip", resourceCulture);
            }
        }
        
        internal static string kstidBTStyleMismatchDetails {
            get {
                return ResourceManager.GetString("kstidBTStyleMismatchDetails", resourceCulture);
            }
        }
        
        internal static string kstidBTTextNotPartOfParaDetails {
            get {
                return ResourceManager.GetString("kstidBTTextNotPartOfParaDetails", resourceCulture);
            }
        }
        
        internal static string kstidBtUnfinishedToolTip {
            get {
                return ResourceManager.GetString("kstidBtUnfinishedToolTip", resourceCulture);
            }
        }
        
        internal static string kstidCaptionInBackTrans {
            get {
                return ResourceManager.GetString("kstidCaptionInBackTrans", resourceCulture);
            }
        }
        
        internal static string kstidCaptionWRefFormat {
            get {
                return ResourceManager.GetString("kstidCaptionWRefFormat", resourceCulture);
            }
        }
        
        internal static string kstidCheckingBarText {
            get {
                return ResourceManager.GetString("kstidCheckingBarText", resourceCulture);
            }
        }
        
        internal static string kstidCheckingCategory {
            get {
                return ResourceManager.GetString("kstidCheckingCategory", resourceCulture);
            }
        }
        
        internal static string kstidCheckingTask {
            get {
                return ResourceManager.GetString("kstidCheckingTask", resourceCulture);
            }
        }
        
        internal static string kstidCheckParatextInstallation {
            get {
                return ResourceManager.GetString("kstidCheckParatextInstallation", resourceCulture);
            }
        }
        
        internal static string kstidCombineCrossRef {
            get {
                return ResourceManager.GetString("kstidCombineCrossRef", resourceCulture);
            }
        }
        
        internal static string kstidConfigureBookFilterItemName {
            get {
                return ResourceManager.GetString("kstidConfigureBookFilterItemName", resourceCulture);
            }
        }
        
        internal static string kstidConfirmBookOverwriteAfterMerge {
            get {
                return ResourceManager.GetString("kstidConfirmBookOverwriteAfterMerge", resourceCulture);
            }
        }
        
        internal static string kstidConfirmBookOverwriteAfterMergeCaption {
            get {
                return ResourceManager.GetString("kstidConfirmBookOverwriteAfterMergeCaption", resourceCulture);
            }
        }
        
        internal static string kstidConfirmOverwriteBackTrans {
            get {
                return ResourceManager.GetString("kstidConfirmOverwriteBackTrans", resourceCulture);
            }
        }
        
        internal static string kstidConfirmOverwriteBackTransCaption {
            get {
                return ResourceManager.GetString("kstidConfirmOverwriteBackTransCaption", resourceCulture);
            }
        }
        
        internal static string kstidConfirmRemoveBook {
            get {
                return ResourceManager.GetString("kstidConfirmRemoveBook", resourceCulture);
            }
        }
        
        internal static string kstidConfirmStopImport {
            get {
                return ResourceManager.GetString("kstidConfirmStopImport", resourceCulture);
            }
        }
        
        internal static string kstidConfirmUseThisVersion {
            get {
                return ResourceManager.GetString("kstidConfirmUseThisVersion", resourceCulture);
            }
        }
        
        internal static string kstidConfirmUseThisVersionCaption {
            get {
                return ResourceManager.GetString("kstidConfirmUseThisVersionCaption", resourceCulture);
            }
        }
        
        internal static string kstidCorrectionLayoutView {
            get {
                return ResourceManager.GetString("kstidCorrectionLayoutView", resourceCulture);
            }
        }
        
        internal static string kstidCreatedLabel {
            get {
                return ResourceManager.GetString("kstidCreatedLabel", resourceCulture);
            }
        }
        
        internal static string kstidCreateResponse {
            get {
                return ResourceManager.GetString("kstidCreateResponse", resourceCulture);
            }
        }
        
        internal static string kstidCreatingBookNames {
            get {
                return ResourceManager.GetString("kstidCreatingBookNames", resourceCulture);
            }
        }
        
        internal static string kstidCreatingBookNamesStatusMsg {
            get {
                return ResourceManager.GetString("kstidCreatingBookNamesStatusMsg", resourceCulture);
            }
        }
        
        internal static string kstidCreatingPublicationsCaption {
            get {
                return ResourceManager.GetString("kstidCreatingPublicationsCaption", resourceCulture);
            }
        }
        
        internal static string kstidCreatingPublicationsStatusMsg {
            get {
                return ResourceManager.GetString("kstidCreatingPublicationsStatusMsg", resourceCulture);
            }
        }
        
        internal static string kstidDataEntryView {
            get {
                return ResourceManager.GetString("kstidDataEntryView", resourceCulture);
            }
        }
        
        internal static string kstidDataLossCaption {
            get {
                return ResourceManager.GetString("kstidDataLossCaption", resourceCulture);
            }
        }
        
        internal static string kstidDataLossMsg {
            get {
                return ResourceManager.GetString("kstidDataLossMsg", resourceCulture);
            }
        }
        
        internal static string kstidDeleteAnnotation {
            get {
                return ResourceManager.GetString("kstidDeleteAnnotation", resourceCulture);
            }
        }
        
        internal static string kstidDeletePicture {
            get {
                return ResourceManager.GetString("kstidDeletePicture", resourceCulture);
            }
        }
        
        internal static string kstidDetailsLabel {
            get {
                return ResourceManager.GetString("kstidDetailsLabel", resourceCulture);
            }
        }
        
        internal static string kstidDiffDlgEditUndoRedo {
            get {
                return ResourceManager.GetString("kstidDiffDlgEditUndoRedo", resourceCulture);
            }
        }
        
        internal static string kstidDiffDlgKeepCurrentUndoRedo {
            get {
                return ResourceManager.GetString("kstidDiffDlgKeepCurrentUndoRedo", resourceCulture);
            }
        }
        
        internal static string kstidDiffDlgRevertToOldUndoRedo {
            get {
                return ResourceManager.GetString("kstidDiffDlgRevertToOldUndoRedo", resourceCulture);
            }
        }
        
        internal static string kstidDiffDlgUndoRedoEditNote {
            get {
                return ResourceManager.GetString("kstidDiffDlgUndoRedoEditNote", resourceCulture);
            }
        }
        
        internal static string kstidDiffStatusBarMsg {
            get {
                return ResourceManager.GetString("kstidDiffStatusBarMsg", resourceCulture);
            }
        }
        
        internal static string kstidDiscussionLabel {
            get {
                return ResourceManager.GetString("kstidDiscussionLabel", resourceCulture);
            }
        }
        
        internal static string kstidDraftView {
            get {
                return ResourceManager.GetString("kstidDraftView", resourceCulture);
            }
        }
        
        internal static string kstidEditorialChecks {
            get {
                return ResourceManager.GetString("kstidEditorialChecks", resourceCulture);
            }
        }
        
        internal static string kstidEditorialChkVwStatusTextFmt {
            get {
                return ResourceManager.GetString("kstidEditorialChkVwStatusTextFmt", resourceCulture);
            }
        }
        
        internal static string kstidEndEdit {
            get {
                return ResourceManager.GetString("kstidEndEdit", resourceCulture);
            }
        }
        
        internal static string kstidEnglishVersification {
            get {
                return ResourceManager.GetString("kstidEnglishVersification", resourceCulture);
            }
        }
        
        internal static string kstidExitDiffMsg {
            get {
                return ResourceManager.GetString("kstidExitDiffMsg", resourceCulture);
            }
        }
        
        internal static string kstidExportDlgFiltered {
            get {
                return ResourceManager.GetString("kstidExportDlgFiltered", resourceCulture);
            }
        }
        
        internal static string kstidExportDlgFolderBrowserPrompt {
            get {
                return ResourceManager.GetString("kstidExportDlgFolderBrowserPrompt", resourceCulture);
            }
        }
        
        internal static string kstidExportDlgMultipleBooks {
            get {
                return ResourceManager.GetString("kstidExportDlgMultipleBooks", resourceCulture);
            }
        }
        
        internal static string kstidExportDlgParatext {
            get {
                return ResourceManager.GetString("kstidExportDlgParatext", resourceCulture);
            }
        }
        
        internal static string kstidExportDlgToolbox {
            get {
                return ResourceManager.GetString("kstidExportDlgToolbox", resourceCulture);
            }
        }
        
        internal static string kstidExportDlgUnfiltered {
            get {
                return ResourceManager.GetString("kstidExportDlgUnfiltered", resourceCulture);
            }
        }
        
        internal static string kstidExportingMessage {
            get {
                return ResourceManager.GetString("kstidExportingMessage", resourceCulture);
            }
        }
        
        internal static string kstidExportPT6Overwrite {
            get {
                return ResourceManager.GetString("kstidExportPT6Overwrite", resourceCulture);
            }
        }
        
        internal static string kstidExportPT6ProjReadOnly {
            get {
                return ResourceManager.GetString("kstidExportPT6ProjReadOnly", resourceCulture);
            }
        }
        
        internal static string kstidExportPtxDlgFolderBrowserPrompt {
            get {
                return ResourceManager.GetString("kstidExportPtxDlgFolderBrowserPrompt", resourceCulture);
            }
        }
        
        internal static string kstidExportRtfKtHeader {
            get {
                return ResourceManager.GetString("kstidExportRtfKtHeader", resourceCulture);
            }
        }
        
        internal static string kstidExportRtfKtIntentionallyNotRendered {
            get {
                return ResourceManager.GetString("kstidExportRtfKtIntentionallyNotRendered", resourceCulture);
            }
        }
        
        internal static string kstidExportRtfKtMissingRendering {
            get {
                return ResourceManager.GetString("kstidExportRtfKtMissingRendering", resourceCulture);
            }
        }
        
        internal static string kstidExportUsfmErrorTryReinstall {
            get {
                return ResourceManager.GetString("kstidExportUsfmErrorTryReinstall", resourceCulture);
            }
        }
        
        internal static string kstidExportUsfmFileError {
            get {
                return ResourceManager.GetString("kstidExportUsfmFileError", resourceCulture);
            }
        }
        
        internal static string kstidExportUSFMMissingFileName {
            get {
                return ResourceManager.GetString("kstidExportUSFMMissingFileName", resourceCulture);
            }
        }
        
        internal static string kstidFileExists {
            get {
                return ResourceManager.GetString("kstidFileExists", resourceCulture);
            }
        }
        
        internal static string kstidFileMissing {
            get {
                return ResourceManager.GetString("kstidFileMissing", resourceCulture);
            }
        }
        
        internal static string kstidFilterBook {
            get {
                return ResourceManager.GetString("kstidFilterBook", resourceCulture);
            }
        }
        
        internal static string kstidFilterCategory {
            get {
                return ResourceManager.GetString("kstidFilterCategory", resourceCulture);
            }
        }
        
        internal static string kstidFilterCategoryPrompt {
            get {
                return ResourceManager.GetString("kstidFilterCategoryPrompt", resourceCulture);
            }
        }
        
        internal static string kstidFilterConsultant {
            get {
                return ResourceManager.GetString("kstidFilterConsultant", resourceCulture);
            }
        }
        
        internal static string kstidFilterNameTemplate {
            get {
                return ResourceManager.GetString("kstidFilterNameTemplate", resourceCulture);
            }
        }
        
        internal static string kstidFilterOpen {
            get {
                return ResourceManager.GetString("kstidFilterOpen", resourceCulture);
            }
        }
        
        internal static string kstidFilters {
            get {
                return ResourceManager.GetString("kstidFilters", resourceCulture);
            }
        }
        
        internal static string kstidFilterTranslator {
            get {
                return ResourceManager.GetString("kstidFilterTranslator", resourceCulture);
            }
        }
        
        internal static string kstidGenerateSectionTemplate {
            get {
                return ResourceManager.GetString("kstidGenerateSectionTemplate", resourceCulture);
            }
        }
        
        internal static string kstidGotoCategory {
            get {
                return ResourceManager.GetString("kstidGotoCategory", resourceCulture);
            }
        }
        
        internal static string kstidGotoPassageToolTip {
            get {
                return ResourceManager.GetString("kstidGotoPassageToolTip", resourceCulture);
            }
        }
        
        internal static string kstidGotoToolBarText {
            get {
                return ResourceManager.GetString("kstidGotoToolBarText", resourceCulture);
            }
        }
        
        internal static string kstidHelpText {
            get {
                return ResourceManager.GetString("kstidHelpText", resourceCulture);
            }
        }
        
        internal static string kstidHelpTopicAllStyles {
            get {
                return ResourceManager.GetString("kstidHelpTopicAllStyles", resourceCulture);
            }
        }
        
        internal static string kstidHelpTrainingFileNotFound {
            get {
                return ResourceManager.GetString("kstidHelpTrainingFileNotFound", resourceCulture);
            }
        }
        
        internal static string kstidIdentical {
            get {
                return ResourceManager.GetString("kstidIdentical", resourceCulture);
            }
        }
        
        internal static string kstidIgnoreUnrenderedToolTip {
            get {
                return ResourceManager.GetString("kstidIgnoreUnrenderedToolTip", resourceCulture);
            }
        }
        
        internal static string kstidImport {
            get {
                return ResourceManager.GetString("kstidImport", resourceCulture);
            }
        }
        
        internal static string kstidImportAnnotations {
            get {
                return ResourceManager.GetString("kstidImportAnnotations", resourceCulture);
            }
        }
        
        internal static string kstidImportDefaultError {
            get {
                return ResourceManager.GetString("kstidImportDefaultError", resourceCulture);
            }
        }
        
        internal static string kstidImported {
            get {
                return ResourceManager.GetString("kstidImported", resourceCulture);
            }
        }
        
        internal static string kstidImportFileNoBooks {
            get {
                return ResourceManager.GetString("kstidImportFileNoBooks", resourceCulture);
            }
        }
        
        internal static string kstidImportFilesAreUnavailable {
            get {
                return ResourceManager.GetString("kstidImportFilesAreUnavailable", resourceCulture);
            }
        }
        
        internal static string kstidImportFinalizing {
            get {
                return ResourceManager.GetString("kstidImportFinalizing", resourceCulture);
            }
        }
        
        internal static string kstidImportingAnnotations {
            get {
                return ResourceManager.GetString("kstidImportingAnnotations", resourceCulture);
            }
        }
        
        internal static string kstidImportingBackTranslation {
            get {
                return ResourceManager.GetString("kstidImportingBackTranslation", resourceCulture);
            }
        }
        
        internal static string kstidImportingBook {
            get {
                return ResourceManager.GetString("kstidImportingBook", resourceCulture);
            }
        }
        
        internal static string kstidImportInitializing {
            get {
                return ResourceManager.GetString("kstidImportInitializing", resourceCulture);
            }
        }
        
        internal static string kstidImportKeyTerms {
            get {
                return ResourceManager.GetString("kstidImportKeyTerms", resourceCulture);
            }
        }
        
        internal static string kstidImportNoBookError {
            get {
                return ResourceManager.GetString("kstidImportNoBookError", resourceCulture);
            }
        }
        
        internal static string kstidImportNoOxesBookError {
            get {
                return ResourceManager.GetString("kstidImportNoOxesBookError", resourceCulture);
            }
        }
        
        internal static string kstidImportProgressCaption {
            get {
                return ResourceManager.GetString("kstidImportProgressCaption", resourceCulture);
            }
        }
        
        internal static string kstidImportXmlBadFile {
            get {
                return ResourceManager.GetString("kstidImportXmlBadFile", resourceCulture);
            }
        }
        
        internal static string kstidImportXmlLangMismatch {
            get {
                return ResourceManager.GetString("kstidImportXmlLangMismatch", resourceCulture);
            }
        }
        
        internal static string kstidImportXmlLangMismatchCaption {
            get {
                return ResourceManager.GetString("kstidImportXmlLangMismatchCaption", resourceCulture);
            }
        }
        
        internal static string kstidImportXmlNotAFile {
            get {
                return ResourceManager.GetString("kstidImportXmlNotAFile", resourceCulture);
            }
        }
        
        internal static string kstidImportXmlWarning {
            get {
                return ResourceManager.GetString("kstidImportXmlWarning", resourceCulture);
            }
        }
        
        internal static string kstidIncompleteValidCharsForCharCheckMsg {
            get {
                return ResourceManager.GetString("kstidIncompleteValidCharsForCharCheckMsg", resourceCulture);
            }
        }
        
        internal static string kstidInfoBarButtonTooltipFormat {
            get {
                return ResourceManager.GetString("kstidInfoBarButtonTooltipFormat", resourceCulture);
            }
        }
        
        internal static string kstidInitialDifferences {
            get {
                return ResourceManager.GetString("kstidInitialDifferences", resourceCulture);
            }
        }
        
        internal static string kstidInsertAnnotation {
            get {
                return ResourceManager.GetString("kstidInsertAnnotation", resourceCulture);
            }
        }
        
        internal static string kstidInsertBook {
            get {
                return ResourceManager.GetString("kstidInsertBook", resourceCulture);
            }
        }
        
        internal static string kstidInsertCategory {
            get {
                return ResourceManager.GetString("kstidInsertCategory", resourceCulture);
            }
        }
        
        internal static string kstidInsertChapterNumber {
            get {
                return ResourceManager.GetString("kstidInsertChapterNumber", resourceCulture);
            }
        }
        
        internal static string kstidInsertChapterNumberToolTip {
            get {
                return ResourceManager.GetString("kstidInsertChapterNumberToolTip", resourceCulture);
            }
        }
        
        internal static string kstidInsertCrossReference {
            get {
                return ResourceManager.GetString("kstidInsertCrossReference", resourceCulture);
            }
        }
        
        internal static string kstidInsertFootnote {
            get {
                return ResourceManager.GetString("kstidInsertFootnote", resourceCulture);
            }
        }
        
        internal static string kstidInsertFootnoteToolTip {
            get {
                return ResourceManager.GetString("kstidInsertFootnoteToolTip", resourceCulture);
            }
        }
        
        internal static string kstidInsertPicture {
            get {
                return ResourceManager.GetString("kstidInsertPicture", resourceCulture);
            }
        }
        
        internal static string kstidInsertSection {
            get {
                return ResourceManager.GetString("kstidInsertSection", resourceCulture);
            }
        }
        
        internal static string kstidInsertSectionToolTip {
            get {
                return ResourceManager.GetString("kstidInsertSectionToolTip", resourceCulture);
            }
        }
        
        internal static string kstidInsertToolBarText {
            get {
                return ResourceManager.GetString("kstidInsertToolBarText", resourceCulture);
            }
        }
        
        internal static string kstidInsertVerseNumber {
            get {
                return ResourceManager.GetString("kstidInsertVerseNumber", resourceCulture);
            }
        }
        
        internal static string kstidInsertVerseNumbersToolTip {
            get {
                return ResourceManager.GetString("kstidInsertVerseNumbersToolTip", resourceCulture);
            }
        }
        
        internal static string kstidInsertVerseNumberToolTip {
            get {
                return ResourceManager.GetString("kstidInsertVerseNumberToolTip", resourceCulture);
            }
        }
        
        internal static string kstidIntro {
            get {
                return ResourceManager.GetString("kstidIntro", resourceCulture);
            }
        }
        
        internal static string kstidIntroOnly {
            get {
                return ResourceManager.GetString("kstidIntroOnly", resourceCulture);
            }
        }
        
        internal static string kstidInvalidPathCharToolTip {
            get {
                return ResourceManager.GetString("kstidInvalidPathCharToolTip", resourceCulture);
            }
        }
        
        internal static string kstidKeyTermsView {
            get {
                return ResourceManager.GetString("kstidKeyTermsView", resourceCulture);
            }
        }
        
        internal static string kstidKeyTermsVwStatusTextFmt {
            get {
                return ResourceManager.GetString("kstidKeyTermsVwStatusTextFmt", resourceCulture);
            }
        }
        
        internal static string kstidLabelBookId {
            get {
                return ResourceManager.GetString("kstidLabelBookId", resourceCulture);
            }
        }
        
        internal static string kstidLabelBookTitle {
            get {
                return ResourceManager.GetString("kstidLabelBookTitle", resourceCulture);
            }
        }
        
        internal static string kstidLabelChapterVerseSepr {
            get {
                return ResourceManager.GetString("kstidLabelChapterVerseSepr", resourceCulture);
            }
        }
        
        internal static string kstidLabelFootnoteGUID {
            get {
                return ResourceManager.GetString("kstidLabelFootnoteGUID", resourceCulture);
            }
        }
        
        internal static string kstidLabelFootnoteMarker {
            get {
                return ResourceManager.GetString("kstidLabelFootnoteMarker", resourceCulture);
            }
        }
        
        internal static string kstidLabelFootnoteParagraphs {
            get {
                return ResourceManager.GetString("kstidLabelFootnoteParagraphs", resourceCulture);
            }
        }
        
        internal static string kstidLabelIdLine {
            get {
                return ResourceManager.GetString("kstidLabelIdLine", resourceCulture);
            }
        }
        
        internal static string kstidLabelRunningHeader {
            get {
                return ResourceManager.GetString("kstidLabelRunningHeader", resourceCulture);
            }
        }
        
        internal static string kstidLabelScrBook {
            get {
                return ResourceManager.GetString("kstidLabelScrBook", resourceCulture);
            }
        }
        
        internal static string kstidLabelScrBookAbbrev {
            get {
                return ResourceManager.GetString("kstidLabelScrBookAbbrev", resourceCulture);
            }
        }
        
        internal static string kstidLabelScrBookFootnotes {
            get {
                return ResourceManager.GetString("kstidLabelScrBookFootnotes", resourceCulture);
            }
        }
        
        internal static string kstidLabelScrBookName {
            get {
                return ResourceManager.GetString("kstidLabelScrBookName", resourceCulture);
            }
        }
        
        internal static string kstidLabelScrBookSections {
            get {
                return ResourceManager.GetString("kstidLabelScrBookSections", resourceCulture);
            }
        }
        
        internal static string kstidLabelScrBridge {
            get {
                return ResourceManager.GetString("kstidLabelScrBridge", resourceCulture);
            }
        }
        
        internal static string kstidLabelScrRefSepr {
            get {
                return ResourceManager.GetString("kstidLabelScrRefSepr", resourceCulture);
            }
        }
        
        internal static string kstidLabelScrSectionContent {
            get {
                return ResourceManager.GetString("kstidLabelScrSectionContent", resourceCulture);
            }
        }
        
        internal static string kstidLabelScrSectionHeading {
            get {
                return ResourceManager.GetString("kstidLabelScrSectionHeading", resourceCulture);
            }
        }
        
        internal static string kstidLabelVerseRefEnd {
            get {
                return ResourceManager.GetString("kstidLabelVerseRefEnd", resourceCulture);
            }
        }
        
        internal static string kstidLabelVerseRefStart {
            get {
                return ResourceManager.GetString("kstidLabelVerseRefStart", resourceCulture);
            }
        }
        
        internal static string kstidLabelVerseSepr {
            get {
                return ResourceManager.GetString("kstidLabelVerseSepr", resourceCulture);
            }
        }
        
        internal static string kstidLoadingNoteCategoriesCaption {
            get {
                return ResourceManager.GetString("kstidLoadingNoteCategoriesCaption", resourceCulture);
            }
        }
        
        internal static string kstidLoadKeyTermsInDBCaption {
            get {
                return ResourceManager.GetString("kstidLoadKeyTermsInDBCaption", resourceCulture);
            }
        }
        
        internal static string kstidLoadKeyTermsInDBStatus {
            get {
                return ResourceManager.GetString("kstidLoadKeyTermsInDBStatus", resourceCulture);
            }
        }
        
        internal static string kstidLoadKeyTermsLocalizations {
            get {
                return ResourceManager.GetString("kstidLoadKeyTermsLocalizations", resourceCulture);
            }
        }
        
        internal static string kstidLoadNoteCategoryInDBStatus {
            get {
                return ResourceManager.GetString("kstidLoadNoteCategoryInDBStatus", resourceCulture);
            }
        }
        
        internal static string kstidMergeDifferences {
            get {
                return ResourceManager.GetString("kstidMergeDifferences", resourceCulture);
            }
        }
        
        internal static string kstidMessageLabel {
            get {
                return ResourceManager.GetString("kstidMessageLabel", resourceCulture);
            }
        }
        
        internal static string kstidMigratingKeyTermReferences {
            get {
                return ResourceManager.GetString("kstidMigratingKeyTermReferences", resourceCulture);
            }
        }
        
        internal static string kstidMissingBackTranslationText {
            get {
                return ResourceManager.GetString("kstidMissingBackTranslationText", resourceCulture);
            }
        }
        
        internal static string kstidModifiedLabel {
            get {
                return ResourceManager.GetString("kstidModifiedLabel", resourceCulture);
            }
        }
        
        internal static string kstidMultipleStyleExportCodes {
            get {
                return ResourceManager.GetString("kstidMultipleStyleExportCodes", resourceCulture);
            }
        }
        
        internal static string kstidNewBook {
            get {
                return ResourceManager.GetString("kstidNewBook", resourceCulture);
            }
        }
        
        internal static string kstidNoBooks {
            get {
                return ResourceManager.GetString("kstidNoBooks", resourceCulture);
            }
        }
        
        internal static string kstidNoDeuteroCanonical {
            get {
                return ResourceManager.GetString("kstidNoDeuteroCanonical", resourceCulture);
            }
        }
        
        internal static string kstidNoDifferencesCaption {
            get {
                return ResourceManager.GetString("kstidNoDifferencesCaption", resourceCulture);
            }
        }
        
        internal static string kstidNoDifferencesLeft {
            get {
                return ResourceManager.GetString("kstidNoDifferencesLeft", resourceCulture);
            }
        }
        
        internal static string kstidNoExportStartupMsg {
            get {
                return ResourceManager.GetString("kstidNoExportStartupMsg", resourceCulture);
            }
        }
        
        internal static string kstidNoFilter {
            get {
                return ResourceManager.GetString("kstidNoFilter", resourceCulture);
            }
        }
        
        internal static string kstidNoMatchedPairsForCheckMsg {
            get {
                return ResourceManager.GetString("kstidNoMatchedPairsForCheckMsg", resourceCulture);
            }
        }
        
        internal static string kstidNoPuncPatternsForCheckMsg {
            get {
                return ResourceManager.GetString("kstidNoPuncPatternsForCheckMsg", resourceCulture);
            }
        }
        
        internal static string kstidNoQuotationMarksForCheckMsg {
            get {
                return ResourceManager.GetString("kstidNoQuotationMarksForCheckMsg", resourceCulture);
            }
        }
        
        internal static string kstidNotes {
            get {
                return ResourceManager.GetString("kstidNotes", resourceCulture);
            }
        }
        
        internal static string kstidNtNode {
            get {
                return ResourceManager.GetString("kstidNtNode", resourceCulture);
            }
        }
        
        internal static string kstidOFDTitle {
            get {
                return ResourceManager.GetString("kstidOFDTitle", resourceCulture);
            }
        }

        internal static string kstidOneInitialDifference
        {
            get
            {
                return ResourceManager.GetString("kstidOneInitialDifference", resourceCulture);
            }
        }

        internal static string kstidOneRemainingDifference
        {
            get
            {
                return ResourceManager.GetString("kstidOneRemainingDifference", resourceCulture);
            }
        }
        
        internal static string kstidOpenSampleDbMsg {
            get {
                return ResourceManager.GetString("kstidOpenSampleDbMsg", resourceCulture);
            }
        }
        
        internal static string kstidOriginalVersification {
            get {
                return ResourceManager.GetString("kstidOriginalVersification", resourceCulture);
            }
        }
        
        internal static string kstidOtNode {
            get {
                return ResourceManager.GetString("kstidOtNode", resourceCulture);
            }
        }
        
        internal static string kstidOverwriting {
            get {
                return ResourceManager.GetString("kstidOverwriting", resourceCulture);
            }
        }
        
        internal static string kstidOverwrittenFull {
            get {
                return ResourceManager.GetString("kstidOverwrittenFull", resourceCulture);
            }
        }
        
        internal static string kstidOverwrittenPartial {
            get {
                return ResourceManager.GetString("kstidOverwrittenPartial", resourceCulture);
            }
        }
        
        internal static string kstidOxesImportOf {
            get {
                return ResourceManager.GetString("kstidOxesImportOf", resourceCulture);
            }
        }
        
        internal static string kstidOxesInvalidParaInsidePara {
            get {
                return ResourceManager.GetString("kstidOxesInvalidParaInsidePara", resourceCulture);
            }
        }
        
        internal static string kstidOxesUnexpectedInsideBook {
            get {
                return ResourceManager.GetString("kstidOxesUnexpectedInsideBook", resourceCulture);
            }
        }
        
        internal static string kstidOxesUnexpectedInsideParaData {
            get {
                return ResourceManager.GetString("kstidOxesUnexpectedInsideParaData", resourceCulture);
            }
        }
        
        internal static string kstidOxesUnexpectedInsideTrGroup {
            get {
                return ResourceManager.GetString("kstidOxesUnexpectedInsideTrGroup", resourceCulture);
            }
        }
        
        internal static string kstidParaHasNumbers {
            get {
                return ResourceManager.GetString("kstidParaHasNumbers", resourceCulture);
            }
        }
        
        internal static string kstidParatextExportNotAvailable {
            get {
                return ResourceManager.GetString("kstidParatextExportNotAvailable", resourceCulture);
            }
        }
        
        internal static string kstidParatextProjectLoadFailure {
            get {
                return ResourceManager.GetString("kstidParatextProjectLoadFailure", resourceCulture);
            }
        }
        
        internal static string kstidPrintLayoutView {
            get {
                return ResourceManager.GetString("kstidPrintLayoutView", resourceCulture);
            }
        }
        
        internal static string kstidProjectInaccessible {
            get {
                return ResourceManager.GetString("kstidProjectInaccessible", resourceCulture);
            }
        }
        
        internal static string kstidPublicationsTask {
            get {
                return ResourceManager.GetString("kstidPublicationsTask", resourceCulture);
            }
        }
        
        internal static string kstidQuoteLabel {
            get {
                return ResourceManager.GetString("kstidQuoteLabel", resourceCulture);
            }
        }
        
        internal static string kstidReferenceSort {
            get {
                return ResourceManager.GetString("kstidReferenceSort", resourceCulture);
            }
        }
        
        internal static string kstidRemainingDifferences {
            get {
                return ResourceManager.GetString("kstidRemainingDifferences", resourceCulture);
            }
        }
        
        internal static string kstidResolutionLabel {
            get {
                return ResourceManager.GetString("kstidResolutionLabel", resourceCulture);
            }
        }
        
        internal static string kstidResolvedLabel {
            get {
                return ResourceManager.GetString("kstidResolvedLabel", resourceCulture);
            }
        }
        
        internal static string kstidResponseLabel {
            get {
                return ResourceManager.GetString("kstidResponseLabel", resourceCulture);
            }
        }
        
        internal static string kstidReviewLayoutView {
            get {
                return ResourceManager.GetString("kstidReviewLayoutView", resourceCulture);
            }
        }
        
        internal static string kstidRussianOrthodoxVersification {
            get {
                return ResourceManager.GetString("kstidRussianOrthodoxVersification", resourceCulture);
            }
        }
        
        internal static string kstidRussianProtestantVersification {
            get {
                return ResourceManager.GetString("kstidRussianProtestantVersification", resourceCulture);
            }
        }
        
        internal static string kstidSaved {
            get {
                return ResourceManager.GetString("kstidSaved", resourceCulture);
            }
        }
        
        internal static string kstidSavedVersionDescriptionImport {
            get {
                return ResourceManager.GetString("kstidSavedVersionDescriptionImport", resourceCulture);
            }
        }
        
        internal static string kstidSavedVersionDescriptionOriginal {
            get {
                return ResourceManager.GetString("kstidSavedVersionDescriptionOriginal", resourceCulture);
            }
        }
        
        internal static string kstidScrCheckNameFormat {
            get {
                return ResourceManager.GetString("kstidScrCheckNameFormat", resourceCulture);
            }
        }
        
        internal static string kstidScrCheckNeverRunMsg {
            get {
                return ResourceManager.GetString("kstidScrCheckNeverRunMsg", resourceCulture);
            }
        }
        
        internal static string kstidScrCheckRunDateTimeFormat {
            get {
                return ResourceManager.GetString("kstidScrCheckRunDateTimeFormat", resourceCulture);
            }
        }
        
        internal static string kstidScrChecksTreeNodeTipFormat {
            get {
                return ResourceManager.GetString("kstidScrChecksTreeNodeTipFormat", resourceCulture);
            }
        }
        
        internal static string kstidScrChkNameSeparator {
            get {
                return ResourceManager.GetString("kstidScrChkNameSeparator", resourceCulture);
            }
        }
        
        internal static string kstidScriptureTask {
            get {
                return ResourceManager.GetString("kstidScriptureTask", resourceCulture);
            }
        }
        
        internal static string kstidScrNoteCategoriesListName {
            get {
                return ResourceManager.GetString("kstidScrNoteCategoriesListName", resourceCulture);
            }
        }
        
        internal static string kstidSectionHeadUserPrompt {
            get {
                return ResourceManager.GetString("kstidSectionHeadUserPrompt", resourceCulture);
            }
        }
        
        internal static string kstidSelectingMessage {
            get {
                return ResourceManager.GetString("kstidSelectingMessage", resourceCulture);
            }
        }
        
        internal static string kstidSeparateCrossRef {
            get {
                return ResourceManager.GetString("kstidSeparateCrossRef", resourceCulture);
            }
        }
        
        internal static string kstidSeptuagintVersification {
            get {
                return ResourceManager.GetString("kstidSeptuagintVersification", resourceCulture);
            }
        }
        
        internal static string kstidSetAnnotationCategory {
            get {
                return ResourceManager.GetString("kstidSetAnnotationCategory", resourceCulture);
            }
        }
        
        internal static string kstidSideBarConfigureItem {
            get {
                return ResourceManager.GetString("kstidSideBarConfigureItem", resourceCulture);
            }
        }
        
        internal static string kstidSort {
            get {
                return ResourceManager.GetString("kstidSort", resourceCulture);
            }
        }
        
        internal static string kstidStandardFormatImportSvDesc {
            get {
                return ResourceManager.GetString("kstidStandardFormatImportSvDesc", resourceCulture);
            }
        }
        
        internal static string kstidStopImporting {
            get {
                return ResourceManager.GetString("kstidStopImporting", resourceCulture);
            }
        }
        
        internal static string kstidStoppingImport {
            get {
                return ResourceManager.GetString("kstidStoppingImport", resourceCulture);
            }
        }
        
        internal static string kstidStyleFilterAllStyles {
            get {
                return ResourceManager.GetString("kstidStyleFilterAllStyles", resourceCulture);
            }
        }
        
        internal static string kstidStyleFilterBasic {
            get {
                return ResourceManager.GetString("kstidStyleFilterBasic", resourceCulture);
            }
        }
        
        internal static string kstidStyleFilterCustomList {
            get {
                return ResourceManager.GetString("kstidStyleFilterCustomList", resourceCulture);
            }
        }
        
        internal static string kstidStyleFromImport {
            get {
                return ResourceManager.GetString("kstidStyleFromImport", resourceCulture);
            }
        }
        
        internal static string kstidSuggestionLabel {
            get {
                return ResourceManager.GetString("kstidSuggestionLabel", resourceCulture);
            }
        }
        
        internal static string kstidSupportEmail {
            get {
                return ResourceManager.GetString("kstidSupportEmail", resourceCulture);
            }
        }
        
        internal static string kstidToolsToolBarText {
            get {
                return ResourceManager.GetString("kstidToolsToolBarText", resourceCulture);
            }
        }
        
        internal static string kstidTrialPublicationView {
            get {
                return ResourceManager.GetString("kstidTrialPublicationView", resourceCulture);
            }
        }
        
        internal static string kstidUndefinedWritingSystemDetails {
            get {
                return ResourceManager.GetString("kstidUndefinedWritingSystemDetails", resourceCulture);
            }
        }
        
        internal static string kstidUndoChangeVerseNumber {
            get {
                return ResourceManager.GetString("kstidUndoChangeVerseNumber", resourceCulture);
            }
        }
        
        internal static string kstidUndoDelFootnote {
            get {
                return ResourceManager.GetString("kstidUndoDelFootnote", resourceCulture);
            }
        }
        
        internal static string kstidUndoEditScrChkErrAnnotation {
            get {
                return ResourceManager.GetString("kstidUndoEditScrChkErrAnnotation", resourceCulture);
            }
        }
        
        internal static string kstidUndoFootnoteProperties {
            get {
                return ResourceManager.GetString("kstidUndoFootnoteProperties", resourceCulture);
            }
        }
        
        internal static string kstidUndoRedoAssignVern {
            get {
                return ResourceManager.GetString("kstidUndoRedoAssignVern", resourceCulture);
            }
        }
        
        internal static string kstidUndoRedoChangeBackTransStatus {
            get {
                return ResourceManager.GetString("kstidUndoRedoChangeBackTransStatus", resourceCulture);
            }
        }
        
        internal static string kstidUndoRedoHeaderFooterSetup {
            get {
                return ResourceManager.GetString("kstidUndoRedoHeaderFooterSetup", resourceCulture);
            }
        }
        
        internal static string kstidUndoRedoIgnoreVern {
            get {
                return ResourceManager.GetString("kstidUndoRedoIgnoreVern", resourceCulture);
            }
        }
        
        internal static string kstidUndoRedoResolutionStatusChange {
            get {
                return ResourceManager.GetString("kstidUndoRedoResolutionStatusChange", resourceCulture);
            }
        }
        
        internal static string kstidUndoRedoScriptureProperties {
            get {
                return ResourceManager.GetString("kstidUndoRedoScriptureProperties", resourceCulture);
            }
        }
        
        internal static string kstidUndoRedoVernNotAssigned {
            get {
                return ResourceManager.GetString("kstidUndoRedoVernNotAssigned", resourceCulture);
            }
        }
        
        internal static string kstidUndoRemoveBook {
            get {
                return ResourceManager.GetString("kstidUndoRemoveBook", resourceCulture);
            }
        }
        
        internal static string kstidUnsupportedEncoding {
            get {
                return ResourceManager.GetString("kstidUnsupportedEncoding", resourceCulture);
            }
        }
        
        internal static string kstidUnTransToolTip {
            get {
                return ResourceManager.GetString("kstidUnTransToolTip", resourceCulture);
            }
        }
        
        internal static string kstidUpdateKeyTermEquivalentsProgressCaption {
            get {
                return ResourceManager.GetString("kstidUpdateKeyTermEquivalentsProgressCaption", resourceCulture);
            }
        }
        
        internal static string kstidUpdateKeyTermEquivalentsProgressLoading {
            get {
                return ResourceManager.GetString("kstidUpdateKeyTermEquivalentsProgressLoading", resourceCulture);
            }
        }
        
        internal static string kstidUpdateKeyTermEquivalentsProgressMessage {
            get {
                return ResourceManager.GetString("kstidUpdateKeyTermEquivalentsProgressMessage", resourceCulture);
            }
        }
        
        internal static string kstidUpdatePicture {
            get {
                return ResourceManager.GetString("kstidUpdatePicture", resourceCulture);
            }
        }
        
        internal static string kstidUseAsRenderingToolTip {
            get {
                return ResourceManager.GetString("kstidUseAsRenderingToolTip", resourceCulture);
            }
        }
        
        internal static string kstidViewBookFilterToolTip {
            get {
                return ResourceManager.GetString("kstidViewBookFilterToolTip", resourceCulture);
            }
        }
        
        internal static string kstidViews {
            get {
                return ResourceManager.GetString("kstidViews", resourceCulture);
            }
        }
        
        internal static string kstidVulgateVersification {
            get {
                return ResourceManager.GetString("kstidVulgateVersification", resourceCulture);
            }
        }
    }
}
