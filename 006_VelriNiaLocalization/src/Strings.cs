/*
 * Turns interface text into static string properties that all read from one ResourceManager over
 * the resource set "VelriNia.Localization.Strings" in this assembly. Each text property takes the
 * same path. Its getter calls the ResourceManager property, which builds the manager on first use.
 * It then asks that manager for the entry whose key is the property's own name, passing the shared
 * culture override. Only two pieces of state are shared, the cached manager and the override
 * culture, and no call order is required. The first property read creates the manager, and Culture
 * may be set or cleared at any time, taking effect on the next read.
 */
namespace VelriNia.Localization
{
	/// <summary>
	/// Exposes each interface text of the resource set "VelriNia.Localization.Strings" as a static
	/// string property. Every property reads its entry by name when it is called, so this class
	/// holds no text itself. The properties are listed alphabetically, ignoring case. That order
	/// has no effect at run time, and a new entry works wherever it is placed. DebuggerNonUserCode
	/// makes the debugger step over these members when Just My Code is on.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Strings
	{
		/// <summary>
		/// Holds the single manager used by every text property. It stays null until the first read
		/// of any text, so loading the class does no resource work. Only the ResourceManager getter
		/// assigns it and nothing clears it, so the base name and assembly chosen at creation stay
		/// in use for the life of the process.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;
		/// <summary>
		/// Override culture passed to every GetString call in the class. While it is null, the
		/// manager uses the calling thread's CurrentUICulture, so two threads with different UI
		/// cultures can get different translations from the same property. Once it is set, this one
		/// static value applies to all threads for every lookup.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		/// <summary>
		/// Internal, so code outside this assembly cannot create instances. Every member is static,
		/// so an instance would carry no data and is never needed to read a text.
		/// </summary>
		internal Strings()
		{
		}
		
		/// <summary>
		/// Advanced browsable state lets editors that honor it hide this member from their default
		/// completion lists; it stays public and callable. Callers can use it for a key known only
		/// at run time, as in ResourceManager.GetString(name, Strings.Culture), which follows the
		/// same culture and fallback rules as the properties below. Setting IgnoreCase on the
		/// returned manager changes key matching for every property at once, because they all share
		/// this instance.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The null check makes creation lazy: the first text read in the process builds
				// the manager, and every later read reuses the stored one.
				if ((resourceMan == null))
				{
					// The base name must equal the name under which the neutral resources are
					// embedded in this assembly, and culture-specific resources are searched under
					// the same base name. If nothing matches, this constructor still succeeds. The
					// failure shows up later as a MissingManifestResourceException from the first
					// GetString call.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VelriNia.Localization.Strings", typeof(Strings).Assembly);
					// The manager is built in a local first and then stored, so the field is only
					// assigned once construction has returned.
					resourceMan = temp;
				}
				// Every text property goes through this getter, so each read pays one null check
				// before the dictionary lookup inside the manager.
				return resourceMan;
			}
		}
		
		/// <summary>
		/// Static, so a value set here changes the language of every property for every thread,
		/// unlike CurrentUICulture, which is per thread. Setting it back to null returns to
		/// per-thread selection.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				// No check is made on the value: any CultureInfo is accepted, including one with
				// no translated entries. Lookups for such a culture fall back step by step. For
				// example, de-AT tries de-AT, then de, then the neutral resources embedded in this
				// assembly.
				resourceCulture = value;
			}
		}
		
		public static string Abort
		{
			get
			{
				// Each getter passes its own property name as the key. Suppose Culture is null and
				// the thread UI culture is fr-CA. The manager tries fr-CA, then fr, then the
				// neutral set, and returns the first entry named Abort that it finds. If no set
				// has that key, GetString returns null rather than throwing, so a missing entry
				// reaches the caller as a null string. If the entry exists but holds a value that
				// is not a string, GetString throws InvalidOperationException.
				return ResourceManager.GetString("Abort", resourceCulture);
			}
		}
		
		/// <summary>
		/// About and AboutVelriNia are separate entries. A translation or edit of one never reaches
		/// the other.
		/// </summary>
		public static string About
		{
			get
			{
				return ResourceManager.GetString("About", resourceCulture);
			}
		}
		
		public static string AboutVelriNia
		{
			get
			{
				return ResourceManager.GetString("AboutVelriNia", resourceCulture);
			}
		}
		
		public static string Accessed
		{
			get
			{
				return ResourceManager.GetString("Accessed", resourceCulture);
			}
		}
		
		public static string ActionHasBeenPerformed
		{
			get
			{
				return ResourceManager.GetString("ActionHasBeenPerformed", resourceCulture);
			}
		}
		
		public static string Actions
		{
			get
			{
				return ResourceManager.GetString("Actions", resourceCulture);
			}
		}
		
		public static string ActionsInitializationMessage
		{
			get
			{
				return ResourceManager.GetString("ActionsInitializationMessage", resourceCulture);
			}
		}
		
		public static string ActionWhenDoubleClickingClip
		{
			get
			{
				return ResourceManager.GetString("ActionWhenDoubleClickingClip", resourceCulture);
			}
		}
		
		public static string ActivateSearchBarInPasteMenu
		{
			get
			{
				return ResourceManager.GetString("ActivateSearchBarInPasteMenu", resourceCulture);
			}
		}
		
		public static string Activation
		{
			get
			{
				return ResourceManager.GetString("Activation", resourceCulture);
			}
		}
		
		public static string AddApplication
		{
			get
			{
				return ResourceManager.GetString("AddApplication", resourceCulture);
			}
		}
		
		public static string Additional
		{
			get
			{
				return ResourceManager.GetString("Additional", resourceCulture);
			}
		}
		
		public static string AdditionalInformation
		{
			get
			{
				return ResourceManager.GetString("AdditionalInformation", resourceCulture);
			}
		}
		
		public static string AddMarginsGroup
		{
			get
			{
				return ResourceManager.GetString("AddMarginsGroup", resourceCulture);
			}
		}
		
		public static string AddNewFolder
		{
			get
			{
				return ResourceManager.GetString("AddNewFolder", resourceCulture);
			}
		}
		
		public static string AddRootFolder
		{
			get
			{
				return ResourceManager.GetString("AddRootFolder", resourceCulture);
			}
		}
		
		/// <summary>
		/// The stored text comes back unchanged, and this class fills nothing in. If a caller
		/// passes it to string.Format, a translation whose brace markers do not match the caller's
		/// arguments throws FormatException at that call, not here.
		/// </summary>
		public static string AddToIgnoreListConfirmationTemplate
		{
			get
			{
				return ResourceManager.GetString("AddToIgnoreListConfirmationTemplate", resourceCulture);
			}
		}
		
		/// <summary>
		/// A separate key from the confirmation entry just above. The two getters differ only in
		/// the key string they pass, so editing or translating one leaves the other as it was.
		/// </summary>
		public static string AddToIgnoreListTemplate
		{
			get
			{
				return ResourceManager.GetString("AddToIgnoreListTemplate", resourceCulture);
			}
		}
		
		public static string AddWatermark
		{
			get
			{
				return ResourceManager.GetString("AddWatermark", resourceCulture);
			}
		}
		
		public static string AddWatermarkDescription
		{
			get
			{
				return ResourceManager.GetString("AddWatermarkDescription", resourceCulture);
			}
		}
		
		public static string Administrator
		{
			get
			{
				return ResourceManager.GetString("Administrator", resourceCulture);
			}
		}
		
		public static string AdvancedFunctions
		{
			get
			{
				return ResourceManager.GetString("AdvancedFunctions", resourceCulture);
			}
		}
		
		public static string AdvancedSelection
		{
			get
			{
				return ResourceManager.GetString("AdvancedSelection", resourceCulture);
			}
		}
		
		public static string AllFeatures
		{
			get
			{
				return ResourceManager.GetString("AllFeatures", resourceCulture);
			}
		}
		
		public static string AllFieldsMarkedWithAsteriskAreRequired
		{
			get
			{
				return ResourceManager.GetString("AllFieldsMarkedWithAsteriskAreRequired", resourceCulture);
			}
		}
		
		public static string AllLatestClipsArePinnedMessage
		{
			get
			{
				return ResourceManager.GetString("AllLatestClipsArePinnedMessage", resourceCulture);
			}
		}
		
		public static string AllRightsReserved
		{
			get
			{
				return ResourceManager.GetString("AllRightsReserved", resourceCulture);
			}
		}
		
		public static string AlwaysOnTop
		{
			get
			{
				return ResourceManager.GetString("AlwaysOnTop", resourceCulture);
			}
		}
		
		public static string Amount
		{
			get
			{
				return ResourceManager.GetString("Amount", resourceCulture);
			}
		}
		
		public static string AnalyzeSelectionGroup
		{
			get
			{
				return ResourceManager.GetString("AnalyzeSelectionGroup", resourceCulture);
			}
		}
		
		public static string AnnotateOrEditScreenshotMessage
		{
			get
			{
				return ResourceManager.GetString("AnnotateOrEditScreenshotMessage", resourceCulture);
			}
		}
		
		/// <summary>
		/// Application, ApplicationName and AppName are three independent keys. Each must exist in
		/// the resources under its own name, or its getter returns null even when the others are
		/// present.
		/// </summary>
		public static string Application
		{
			get
			{
				return ResourceManager.GetString("Application", resourceCulture);
			}
		}
		
		public static string ApplicationFontSizeChangedMessage
		{
			get
			{
				return ResourceManager.GetString("ApplicationFontSizeChangedMessage", resourceCulture);
			}
		}
		
		public static string ApplicationName
		{
			get
			{
				return ResourceManager.GetString("ApplicationName", resourceCulture);
			}
		}
		
		public static string ApplicationNameIsNotSpecified
		{
			get
			{
				return ResourceManager.GetString("ApplicationNameIsNotSpecified", resourceCulture);
			}
		}
		
		public static string ApplicationPathIsNotSpecified
		{
			get
			{
				return ResourceManager.GetString("ApplicationPathIsNotSpecified", resourceCulture);
			}
		}
		
		/// <summary>
		/// The lookup matches the whole key. An entry named with a shorter or differently worded
		/// key does not satisfy this getter, even if its text would read the same.
		/// </summary>
		public static string ApplicationWithTheSameFilePathAlreadyExists
		{
			get
			{
				return ResourceManager.GetString("ApplicationWithTheSameFilePathAlreadyExists", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key is matched case-sensitively, because IgnoreCase is never set in this class. An
		/// entry stored as Applist or APPLIST would not be found for this property.
		/// </summary>
		public static string AppList
		{
			get
			{
				return ResourceManager.GetString("AppList", resourceCulture);
			}
		}
		
		public static string Apply
		{
			get
			{
				return ResourceManager.GetString("Apply", resourceCulture);
			}
		}
		
		public static string ApplyAction
		{
			get
			{
				return ResourceManager.GetString("ApplyAction", resourceCulture);
			}
		}
		
		/// <summary>
		/// The ApplyActionTo entries come in singular and plural pairs, such as Image and Images,
		/// Text and Texts. Each form is its own key, and no getter takes a count, so picking the
		/// right form for a number is left to the caller.
		/// </summary>
		public static string ApplyActionToEmail
		{
			get
			{
				return ResourceManager.GetString("ApplyActionToEmail", resourceCulture);
			}
		}
		
		public static string ApplyActionToImage
		{
			get
			{
				return ResourceManager.GetString("ApplyActionToImage", resourceCulture);
			}
		}
		
		public static string ApplyActionToImages
		{
			get
			{
				return ResourceManager.GetString("ApplyActionToImages", resourceCulture);
			}
		}
		
		public static string ApplyActionToText
		{
			get
			{
				return ResourceManager.GetString("ApplyActionToText", resourceCulture);
			}
		}
		
		public static string ApplyActionToTexts
		{
			get
			{
				return ResourceManager.GetString("ApplyActionToTexts", resourceCulture);
			}
		}
		
		public static string ApplyActionToURL
		{
			get
			{
				return ResourceManager.GetString("ApplyActionToURL", resourceCulture);
			}
		}
		
		/// <summary>
		/// Apply and ApplyChanges are unrelated lookups. A translator can give them the same text
		/// or different texts without affecting either getter.
		/// </summary>
		public static string ApplyChanges
		{
			get
			{
				return ResourceManager.GetString("ApplyChanges", resourceCulture);
			}
		}
		
		public static string ApplyCompressionToReduceFileSize
		{
			get
			{
				return ResourceManager.GetString("ApplyCompressionToReduceFileSize", resourceCulture);
			}
		}
		
		public static string ApplyNumbers
		{
			get
			{
				return ResourceManager.GetString("ApplyNumbers", resourceCulture);
			}
		}
		
		public static string ApplyScalingToChangeVideoResolution
		{
			get
			{
				return ResourceManager.GetString("ApplyScalingToChangeVideoResolution", resourceCulture);
			}
		}
		
		public static string ApplyScalingToResizeOutputImage
		{
			get
			{
				return ResourceManager.GetString("ApplyScalingToResizeOutputImage", resourceCulture);
			}
		}
		
		public static string AppName
		{
			get
			{
				return ResourceManager.GetString("AppName", resourceCulture);
			}
		}
		
		public static string AskQuestion
		{
			get
			{
				return ResourceManager.GetString("AskQuestion", resourceCulture);
			}
		}
		
		/// <summary>
		/// File-type labels such as AspFile, AspxFile, CFile and CppFile are each a plain key
		/// lookup. This class maps no file extension to a label, and adding a new type means adding
		/// both a resource entry and a matching getter.
		/// </summary>
		public static string AspFile
		{
			get
			{
				return ResourceManager.GetString("AspFile", resourceCulture);
			}
		}
		
		public static string AspxFile
		{
			get
			{
				return ResourceManager.GetString("AspxFile", resourceCulture);
			}
		}
		
		public static string AttachFileMessage
		{
			get
			{
				return ResourceManager.GetString("AttachFileMessage", resourceCulture);
			}
		}
		
		public static string AttachLogFile
		{
			get
			{
				return ResourceManager.GetString("AttachLogFile", resourceCulture);
			}
		}
		
		public static string AudioMessage
		{
			get
			{
				return ResourceManager.GetString("AudioMessage", resourceCulture);
			}
		}
		
		public static string AuthorizationFailed
		{
			get
			{
				return ResourceManager.GetString("AuthorizationFailed", resourceCulture);
			}
		}
		
		public static string Authorized
		{
			get
			{
				return ResourceManager.GetString("Authorized", resourceCulture);
			}
		}
		
		public static string AutomaticallyPasteSelectedClipFromPasteMenu
		{
			get
			{
				return ResourceManager.GetString("AutomaticallyPasteSelectedClipFromPasteMenu", resourceCulture);
			}
		}
		
		public static string AutoSelectingScreenshot
		{
			get
			{
				return ResourceManager.GetString("AutoSelectingScreenshot", resourceCulture);
			}
		}
		
		public static string Availability
		{
			get
			{
				return ResourceManager.GetString("Availability", resourceCulture);
			}
		}
		
		public static string AvailableOffline
		{
			get
			{
				return ResourceManager.GetString("AvailableOffline", resourceCulture);
			}
		}
		
		public static string BackgroundActionAsRunning
		{
			get
			{
				return ResourceManager.GetString("BackgroundActionAsRunning", resourceCulture);
			}
		}
		
		public static string BasicActionsHasBeenUpdated
		{
			get
			{
				return ResourceManager.GetString("BasicActionsHasBeenUpdated", resourceCulture);
			}
		}
		
		public static string BasicExtensionMessage
		{
			get
			{
				return ResourceManager.GetString("BasicExtensionMessage", resourceCulture);
			}
		}
		
		public static string Behaviour
		{
			get
			{
				return ResourceManager.GetString("Behaviour", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returns label text only. No bit depth value is read or computed here.
		/// </summary>
		public static string BitDepth
		{
			get
			{
				return ResourceManager.GetString("BitDepth", resourceCulture);
			}
		}
		
		public static string BitlyParameters
		{
			get
			{
				return ResourceManager.GetString("BitlyParameters", resourceCulture);
			}
		}
		
		public static string BitlyShortenError
		{
			get
			{
				return ResourceManager.GetString("BitlyShortenError", resourceCulture);
			}
		}
		
		public static string BlueSwanIntegrationNotice
		{
			get
			{
				return ResourceManager.GetString("BlueSwanIntegrationNotice", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Button entries form a group of editor-command labels. Each getter is independent, so
		/// leaving one out of a translation makes that culture fall back to the neutral text for
		/// that button alone while the rest stay translated.
		/// </summary>
		public static string ButtonBackgroundColor
		{
			get
			{
				return ResourceManager.GetString("ButtonBackgroundColor", resourceCulture);
			}
		}
		
		public static string ButtonBold
		{
			get
			{
				return ResourceManager.GetString("ButtonBold", resourceCulture);
			}
		}
		
		public static string ButtonColor
		{
			get
			{
				return ResourceManager.GetString("ButtonColor", resourceCulture);
			}
		}
		
		public static string ButtonImage
		{
			get
			{
				return ResourceManager.GetString("ButtonImage", resourceCulture);
			}
		}
		
		public static string ButtonIndent
		{
			get
			{
				return ResourceManager.GetString("ButtonIndent", resourceCulture);
			}
		}
		
		public static string ButtonItalic
		{
			get
			{
				return ResourceManager.GetString("ButtonItalic", resourceCulture);
			}
		}
		
		public static string ButtonLink
		{
			get
			{
				return ResourceManager.GetString("ButtonLink", resourceCulture);
			}
		}
		
		public static string ButtonOrderedList
		{
			get
			{
				return ResourceManager.GetString("ButtonOrderedList", resourceCulture);
			}
		}
		
		public static string ButtonOutdent
		{
			get
			{
				return ResourceManager.GetString("ButtonOutdent", resourceCulture);
			}
		}
		
		public static string ButtonRedo
		{
			get
			{
				return ResourceManager.GetString("ButtonRedo", resourceCulture);
			}
		}
		
		public static string ButtonSelectAll
		{
			get
			{
				return ResourceManager.GetString("ButtonSelectAll", resourceCulture);
			}
		}
		
		public static string ButtonStrikeout
		{
			get
			{
				return ResourceManager.GetString("ButtonStrikeout", resourceCulture);
			}
		}
		
		public static string ButtonTextAlignCenter
		{
			get
			{
				return ResourceManager.GetString("ButtonTextAlignCenter", resourceCulture);
			}
		}
		
		public static string ButtonTextAlignJustify
		{
			get
			{
				return ResourceManager.GetString("ButtonTextAlignJustify", resourceCulture);
			}
		}
		
		public static string ButtonTextAlignLeft
		{
			get
			{
				return ResourceManager.GetString("ButtonTextAlignLeft", resourceCulture);
			}
		}
		
		public static string ButtonTextAlignRight
		{
			get
			{
				return ResourceManager.GetString("ButtonTextAlignRight", resourceCulture);
			}
		}
		
		public static string ButtonUnderline
		{
			get
			{
				return ResourceManager.GetString("ButtonUnderline", resourceCulture);
			}
		}
		
		public static string ButtonUndo
		{
			get
			{
				return ResourceManager.GetString("ButtonUndo", resourceCulture);
			}
		}
		
		public static string ButtonUnorderedList
		{
			get
			{
				return ResourceManager.GetString("ButtonUnorderedList", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returns a unit label only. This class does no size formatting, so any number placed next
		/// to this text is put together by the caller.
		/// </summary>
		public static string Bytes
		{
			get
			{
				return ResourceManager.GetString("Bytes", resourceCulture);
			}
		}
		
		public static string Cancel
		{
			get
			{
				return ResourceManager.GetString("Cancel", resourceCulture);
			}
		}
		
		/// <summary>
		/// Cancel and CancelLastAction are distinct keys. The suffix is simply part of the second
		/// key's name, not a variant that the manager derives from the first.
		/// </summary>
		public static string CancelLastAction
		{
			get
			{
				return ResourceManager.GetString("CancelLastAction", resourceCulture);
			}
		}
		
		public static string CancelPrimaryFolder
		{
			get
			{
				return ResourceManager.GetString("CancelPrimaryFolder", resourceCulture);
			}
		}
		
		/// <summary>
		/// CCodeFile and CFile are two separate keys even though both begin with C. A lookup for
		/// one never returns the other's entry.
		/// </summary>
		public static string CCodeFile
		{
			get
			{
				return ResourceManager.GetString("CCodeFile", resourceCulture);
			}
		}
		
		public static string CfgFile
		{
			get
			{
				return ResourceManager.GetString("CfgFile", resourceCulture);
			}
		}
		
		public static string CFile
		{
			get
			{
				return ResourceManager.GetString("CFile", resourceCulture);
			}
		}
		
		public static string ChangeBackgroundColorOfPrimaryFolder
		{
			get
			{
				return ResourceManager.GetString("ChangeBackgroundColorOfPrimaryFolder", resourceCulture);
			}
		}
		
		public static string ChangeClipType
		{
			get
			{
				return ResourceManager.GetString("ChangeClipType", resourceCulture);
			}
		}
		
		public static string ChangeClipTypeConfirmation
		{
			get
			{
				return ResourceManager.GetString("ChangeClipTypeConfirmation", resourceCulture);
			}
		}
		
		/// <summary>
		/// Separate from ChangeClipTypeConfirmation. The longer key is its own entry, so the two
		/// confirmations can be worded and translated independently.
		/// </summary>
		public static string ChangeClipTypeWithoutFormattingConfirmation
		{
			get
			{
				return ResourceManager.GetString("ChangeClipTypeWithoutFormattingConfirmation", resourceCulture);
			}
		}
		
		public static string ChangeClipViewerBackground
		{
			get
			{
				return ResourceManager.GetString("ChangeClipViewerBackground", resourceCulture);
			}
		}
		
		public static string ChangeColorOfDifferences
		{
			get
			{
				return ResourceManager.GetString("ChangeColorOfDifferences", resourceCulture);
			}
		}
		
		public static string ChangeDefaultFolder
		{
			get
			{
				return ResourceManager.GetString("ChangeDefaultFolder", resourceCulture);
			}
		}
		
		public static string ChangePosition
		{
			get
			{
				return ResourceManager.GetString("ChangePosition", resourceCulture);
			}
		}
		
		public static string ChangeRootFolderMessage
		{
			get
			{
				return ResourceManager.GetString("ChangeRootFolderMessage", resourceCulture);
			}
		}
		
		public static string ChangeTestImage
		{
			get
			{
				return ResourceManager.GetString("ChangeTestImage", resourceCulture);
			}
		}
		
		public static string Characters
		{
			get
			{
				return ResourceManager.GetString("Characters", resourceCulture);
			}
		}
		
		public static string CheckForUpdates
		{
			get
			{
				return ResourceManager.GetString("CheckForUpdates", resourceCulture);
			}
		}
		
		public static string CheckUpdatesStartup
		{
			get
			{
				return ResourceManager.GetString("CheckUpdatesStartup", resourceCulture);
			}
		}
		
		public static string ChooseActionLogo
		{
			get
			{
				return ResourceManager.GetString("ChooseActionLogo", resourceCulture);
			}
		}
		
		public static string ChooseLogo
		{
			get
			{
				return ResourceManager.GetString("ChooseLogo", resourceCulture);
			}
		}
		
		public static string CKEditorSaveInfoText
		{
			get
			{
				return ResourceManager.GetString("CKEditorSaveInfoText", resourceCulture);
			}
		}
		
		public static string ClassFile
		{
			get
			{
				return ResourceManager.GetString("ClassFile", resourceCulture);
			}
		}
		
		public static string ClearLatestClips
		{
			get
			{
				return ResourceManager.GetString("ClearLatestClips", resourceCulture);
			}
		}
		
		public static string ClickToChangeTheRootFolder
		{
			get
			{
				return ResourceManager.GetString("ClickToChangeTheRootFolder", resourceCulture);
			}
		}
		
		public static string ClipboardMonitoringIsDisabled
		{
			get
			{
				return ResourceManager.GetString("ClipboardMonitoringIsDisabled", resourceCulture);
			}
		}
		
		/// <summary>
		/// This entry and the two that follow it sit among the Clip entries, outside the
		/// alphabetical sequence described on the class. Placement has no effect on lookup, because
		/// each getter uses its own key string.
		/// </summary>
		public static string VelriNiaFolders
		{
			get
			{
				return ResourceManager.GetString("VelriNiaFolders", resourceCulture);
			}
		}
		
		public static string VelriNiaReceivedInvalidDataAboutActions
		{
			get
			{
				return ResourceManager.GetString("VelriNiaReceivedInvalidDataAboutActions", resourceCulture);
			}
		}
		
		public static string VelriNiaReceivedInvalidDataAboutLastVersion
		{
			get
			{
				return ResourceManager.GetString("VelriNiaReceivedInvalidDataAboutLastVersion", resourceCulture);
			}
		}
		
		public static string ClipDoesNotPlaceholders
		{
			get
			{
				return ResourceManager.GetString("ClipDoesNotPlaceholders", resourceCulture);
			}
		}
		
		public static string ClipEditor
		{
			get
			{
				return ResourceManager.GetString("ClipEditor", resourceCulture);
			}
		}
		
		public static string ClipEditorClipHasBeenDeletedMessage
		{
			get
			{
				return ResourceManager.GetString("ClipEditorClipHasBeenDeletedMessage", resourceCulture);
			}
		}
		
		public static string ClipEditorTitleMessage
		{
			get
			{
				return ResourceManager.GetString("ClipEditorTitleMessage", resourceCulture);
			}
		}
		
		public static string ClipFilterMessage
		{
			get
			{
				return ResourceManager.GetString("ClipFilterMessage", resourceCulture);
			}
		}
		
		public static string ClipHasFailedToUpdateBecauseFileIsInUse
		{
			get
			{
				return ResourceManager.GetString("ClipHasFailedToUpdateBecauseFileIsInUse", resourceCulture);
			}
		}
		
		public static string Clips
		{
			get
			{
				return ResourceManager.GetString("Clips", resourceCulture);
			}
		}
		
		public static string ClipsFolder
		{
			get
			{
				return ResourceManager.GetString("ClipsFolder", resourceCulture);
			}
		}
		
		public static string ClipSizeLimitMessage
		{
			get
			{
				return ResourceManager.GetString("ClipSizeLimitMessage", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key string is matched character for character, so the resource entry must be named
		/// exactly ClipsThatWillBeBisplayedInPreview. Renaming only the property keeps the lookup
		/// working. Renaming only the key string makes this getter return null until the entry is
		/// renamed to match.
		/// </summary>
		public static string ClipsThatWillBeBisplayedInPreview
		{
			get
			{
				return ResourceManager.GetString("ClipsThatWillBeBisplayedInPreview", resourceCulture);
			}
		}
		
		public static string ClipTitleEmptyOrTooLongMessage
		{
			get
			{
				return ResourceManager.GetString("ClipTitleEmptyOrTooLongMessage", resourceCulture);
			}
		}
		
		public static string ClipTitleHasIllegalCharacters
		{
			get
			{
				return ResourceManager.GetString("ClipTitleHasIllegalCharacters", resourceCulture);
			}
		}
		
		public static string ClipViewer
		{
			get
			{
				return ResourceManager.GetString("ClipViewer", resourceCulture);
			}
		}
		
		public static string CloneNewClipAtTopOfList
		{
			get
			{
				return ResourceManager.GetString("CloneNewClipAtTopOfList", resourceCulture);
			}
		}
		
		public static string Close
		{
			get
			{
				return ResourceManager.GetString("Close", resourceCulture);
			}
		}
		
		/// <summary>
		/// The CloseAll entries are four independent keys. This class holds no tab logic; it only
		/// supplies the labels, so a caller can show any subset of them.
		/// </summary>
		public static string CloseAllButThis
		{
			get
			{
				return ResourceManager.GetString("CloseAllButThis", resourceCulture);
			}
		}
		
		public static string CloseAllOtherTabs
		{
			get
			{
				return ResourceManager.GetString("CloseAllOtherTabs", resourceCulture);
			}
		}
		
		public static string CloseAllToTheLeft
		{
			get
			{
				return ResourceManager.GetString("CloseAllToTheLeft", resourceCulture);
			}
		}
		
		public static string CloseAllToTheRight
		{
			get
			{
				return ResourceManager.GetString("CloseAllToTheRight", resourceCulture);
			}
		}
		
		public static string CloseAppActionExitApplication
		{
			get
			{
				return ResourceManager.GetString("CloseAppActionExitApplication", resourceCulture);
			}
		}
		
		public static string CloseAppActionMinimizeToTray
		{
			get
			{
				return ResourceManager.GetString("CloseAppActionMinimizeToTray", resourceCulture);
			}
		}
		
		/// <summary>
		/// Exit, minimize and prompt texts for closing are three separate keys. Nothing here
		/// records which one the user picked.
		/// </summary>
		public static string CloseAppActionPrompt
		{
			get
			{
				return ResourceManager.GetString("CloseAppActionPrompt", resourceCulture);
			}
		}
		
		public static string CloseTab
		{
			get
			{
				return ResourceManager.GetString("CloseTab", resourceCulture);
			}
		}
		
		public static string ClosingManyTabsMessage
		{
			get
			{
				return ResourceManager.GetString("ClosingManyTabsMessage", resourceCulture);
			}
		}
		
		public static string CodeExecution
		{
			get
			{
				return ResourceManager.GetString("CodeExecution", resourceCulture);
			}
		}
		
		public static string CollapseAllNodes
		{
			get
			{
				return ResourceManager.GetString("CollapseAllNodes", resourceCulture);
			}
		}
		
		public static string CollapseChildNodes
		{
			get
			{
				return ResourceManager.GetString("CollapseChildNodes", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside Strings, the simple name Color resolves to this string property. Even if a using
		/// directive for System.Drawing is added, code inside the class must write that type fully
		/// qualified.
		/// </summary>
		public static string Color
		{
			get
			{
				return ResourceManager.GetString("Color", resourceCulture);
			}
		}
		
		public static string ColorAdjustGroup
		{
			get
			{
				return ResourceManager.GetString("ColorAdjustGroup", resourceCulture);
			}
		}
		
		/// <summary>
		/// The ColumnName entries supply header texts only. Their order here does not decide column
		/// order anywhere, and each header falls back to the neutral text on its own if a culture
		/// lacks it.
		/// </summary>
		public static string ColumnNameCharacters
		{
			get
			{
				return ResourceManager.GetString("ColumnNameCharacters", resourceCulture);
			}
		}
		
		public static string ColumnNameDateTime
		{
			get
			{
				return ResourceManager.GetString("ColumnNameDateTime", resourceCulture);
			}
		}
		
		public static string ColumnNameEndings
		{
			get
			{
				return ResourceManager.GetString("ColumnNameEndings", resourceCulture);
			}
		}
		
		public static string ColumnNameFileSize
		{
			get
			{
				return ResourceManager.GetString("ColumnNameFileSize", resourceCulture);
			}
		}
		
		public static string ColumnNameFirstText
		{
			get
			{
				return ResourceManager.GetString("ColumnNameFirstText", resourceCulture);
			}
		}
		
		public static string ColumnNameLength
		{
			get
			{
				return ResourceManager.GetString("ColumnNameLength", resourceCulture);
			}
		}
		
		public static string ColumnNameLines
		{
			get
			{
				return ResourceManager.GetString("ColumnNameLines", resourceCulture);
			}
		}
		
		public static string ColumnNameProperties
		{
			get
			{
				return ResourceManager.GetString("ColumnNameProperties", resourceCulture);
			}
		}
		
		public static string ColumnNameSecondText
		{
			get
			{
				return ResourceManager.GetString("ColumnNameSecondText", resourceCulture);
			}
		}
		
		public static string ColumnNameSize
		{
			get
			{
				return ResourceManager.GetString("ColumnNameSize", resourceCulture);
			}
		}
		
		public static string ColumnNameTitle
		{
			get
			{
				return ResourceManager.GetString("ColumnNameTitle", resourceCulture);
			}
		}
		
		public static string ColumnNameType
		{
			get
			{
				return ResourceManager.GetString("ColumnNameType", resourceCulture);
			}
		}
		
		public static string ColumnNameWhitespaces
		{
			get
			{
				return ResourceManager.GetString("ColumnNameWhitespaces", resourceCulture);
			}
		}
		
		public static string CommandIsAvailableInMainMenu
		{
			get
			{
				return ResourceManager.GetString("CommandIsAvailableInMainMenu", resourceCulture);
			}
		}
		
		public static string CompareClips
		{
			get
			{
				return ResourceManager.GetString("CompareClips", resourceCulture);
			}
		}
		
		public static string CompareClipsMessage
		{
			get
			{
				return ResourceManager.GetString("CompareClipsMessage", resourceCulture);
			}
		}
		
		public static string CompareTwoImages
		{
			get
			{
				return ResourceManager.GetString("CompareTwoImages", resourceCulture);
			}
		}
		
		public static string CompareTwoTexts
		{
			get
			{
				return ResourceManager.GetString("CompareTwoTexts", resourceCulture);
			}
		}
		
		public static string CompressingGifImage
		{
			get
			{
				return ResourceManager.GetString("CompressingGifImage", resourceCulture);
			}
		}
		
		public static string CompressingMp4video
		{
			get
			{
				return ResourceManager.GetString("CompressingMp4video", resourceCulture);
			}
		}
		
		/// <summary>
		/// CompressionHeavy, CompressionLight, CompressionNone, CompressionNormal and
		/// CompressionStrong are a separate set of keys from HeavyCompression, LightCompression,
		/// NoCompression, Normalcompression and StrongCompression further down. A change to one set
		/// never reaches the other.
		/// </summary>
		public static string CompressionHeavy
		{
			get
			{
				return ResourceManager.GetString("CompressionHeavy", resourceCulture);
			}
		}
		
		public static string CompressionLight
		{
			get
			{
				return ResourceManager.GetString("CompressionLight", resourceCulture);
			}
		}
		
		public static string CompressionNone
		{
			get
			{
				return ResourceManager.GetString("CompressionNone", resourceCulture);
			}
		}
		
		public static string CompressionNormal
		{
			get
			{
				return ResourceManager.GetString("CompressionNormal", resourceCulture);
			}
		}
		
		public static string CompressionStrong
		{
			get
			{
				return ResourceManager.GetString("CompressionStrong", resourceCulture);
			}
		}
		
		public static string ConfigFile
		{
			get
			{
				return ResourceManager.GetString("ConfigFile", resourceCulture);
			}
		}
		
		public static string Configuration
		{
			get
			{
				return ResourceManager.GetString("Configuration", resourceCulture);
			}
		}
		
		public static string ConfigurationTitle
		{
			get
			{
				return ResourceManager.GetString("ConfigurationTitle", resourceCulture);
			}
		}
		
		public static string Confirmation
		{
			get
			{
				return ResourceManager.GetString("Confirmation", resourceCulture);
			}
		}
		
		public static string ConfirmationCounter
		{
			get
			{
				return ResourceManager.GetString("ConfirmationCounter", resourceCulture);
			}
		}
		
		public static string ConnectedFolders
		{
			get
			{
				return ResourceManager.GetString("ConnectedFolders", resourceCulture);
			}
		}
		
		public static string ConnectingTo
		{
			get
			{
				return ResourceManager.GetString("ConnectingTo", resourceCulture);
			}
		}
		
		public static string Content
		{
			get
			{
				return ResourceManager.GetString("Content", resourceCulture);
			}
		}
		
		public static string ContextMenu
		{
			get
			{
				return ResourceManager.GetString("ContextMenu", resourceCulture);
			}
		}
		
		public static string ContextSensitiveClips
		{
			get
			{
				return ResourceManager.GetString("ContextSensitiveClips", resourceCulture);
			}
		}
		
		public static string ContourDetection
		{
			get
			{
				return ResourceManager.GetString("ContourDetection", resourceCulture);
			}
		}
		
		public static string ContourDetectionVersion
		{
			get
			{
				return ResourceManager.GetString("ContourDetectionVersion", resourceCulture);
			}
		}
		
		public static string Contribute
		{
			get
			{
				return ResourceManager.GetString("Contribute", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside this class, the simple name Convert resolves to this string property even if
		/// using System is added, because members are found before imported types. Conversion
		/// helpers needed here must be written as global::System.Convert.
		/// </summary>
		public static string Convert
		{
			get
			{
				return ResourceManager.GetString("Convert", resourceCulture);
			}
		}
		
		public static string Convert2PlainText
		{
			get
			{
				return ResourceManager.GetString("Convert2PlainText", resourceCulture);
			}
		}
		
		/// <summary>
		/// Name and description entries such as Convert2PlainText and Convert2PlainTextDescription
		/// are paired only by their names. The class does not link them, so one can exist in a
		/// culture without the other.
		/// </summary>
		public static string Convert2PlainTextDescription
		{
			get
			{
				return ResourceManager.GetString("Convert2PlainTextDescription", resourceCulture);
			}
		}
		
		public static string ConvertNumberToText
		{
			get
			{
				return ResourceManager.GetString("ConvertNumberToText", resourceCulture);
			}
		}
		
		public static string Coordinates
		{
			get
			{
				return ResourceManager.GetString("Coordinates", resourceCulture);
			}
		}
		
		public static string Copy
		{
			get
			{
				return ResourceManager.GetString("Copy", resourceCulture);
			}
		}
		
		public static string CopyAllClips
		{
			get
			{
				return ResourceManager.GetString("CopyAllClips", resourceCulture);
			}
		}
		
		public static string CopyAsFile
		{
			get
			{
				return ResourceManager.GetString("CopyAsFile", resourceCulture);
			}
		}
		
		/// <summary>
		/// The CopyClip entries differ only in suffix, and each suffix is part of a full key.
		/// Nothing composes a key from a base plus a suffix, so the resource name must match the
		/// getter's string exactly.
		/// </summary>
		public static string CopyClip
		{
			get
			{
				return ResourceManager.GetString("CopyClip", resourceCulture);
			}
		}
		
		public static string CopyClipData
		{
			get
			{
				return ResourceManager.GetString("CopyClipData", resourceCulture);
			}
		}
		
		public static string CopyClipIncludingFormatting
		{
			get
			{
				return ResourceManager.GetString("CopyClipIncludingFormatting", resourceCulture);
			}
		}
		
		public static string CopyClipSource
		{
			get
			{
				return ResourceManager.GetString("CopyClipSource", resourceCulture);
			}
		}
		
		public static string CopyClipTitle
		{
			get
			{
				return ResourceManager.GetString("CopyClipTitle", resourceCulture);
			}
		}
		
		public static string CopyClipUrl
		{
			get
			{
				return ResourceManager.GetString("CopyClipUrl", resourceCulture);
			}
		}
		
		public static string CopyClipWithoutFormatting
		{
			get
			{
				return ResourceManager.GetString("CopyClipWithoutFormatting", resourceCulture);
			}
		}
		
		public static string CopyData
		{
			get
			{
				return ResourceManager.GetString("CopyData", resourceCulture);
			}
		}
		
		public static string CopyEmojiMessage
		{
			get
			{
				return ResourceManager.GetString("CopyEmojiMessage", resourceCulture);
			}
		}
		
		public static string CopyExistingClipsQuestion
		{
			get
			{
				return ResourceManager.GetString("CopyExistingClipsQuestion", resourceCulture);
			}
		}
		
		public static string CopyFileLocation
		{
			get
			{
				return ResourceManager.GetString("CopyFileLocation", resourceCulture);
			}
		}
		
		/// <summary>
		/// The CopyMenuActions entries are all plain lookups. The getters hold no settings; any
		/// switch these labels describe is stored outside this class.
		/// </summary>
		public static string CopyMenuActionsEnable
		{
			get
			{
				return ResourceManager.GetString("CopyMenuActionsEnable", resourceCulture);
			}
		}
		
		public static string CopyMenuActionsExtensions
		{
			get
			{
				return ResourceManager.GetString("CopyMenuActionsExtensions", resourceCulture);
			}
		}
		
		public static string CopyMenuActionsInformationForImageType
		{
			get
			{
				return ResourceManager.GetString("CopyMenuActionsInformationForImageType", resourceCulture);
			}
		}
		
		public static string CopyMenuActionsInformationForTextType
		{
			get
			{
				return ResourceManager.GetString("CopyMenuActionsInformationForTextType", resourceCulture);
			}
		}
		
		public static string CopyMenuActionsInformationInitialization
		{
			get
			{
				return ResourceManager.GetString("CopyMenuActionsInformationInitialization", resourceCulture);
			}
		}
		
		public static string CopyMenuActionsShowDescriptions
		{
			get
			{
				return ResourceManager.GetString("CopyMenuActionsShowDescriptions", resourceCulture);
			}
		}
		
		public static string CopyMenuActionsShowTooltips
		{
			get
			{
				return ResourceManager.GetString("CopyMenuActionsShowTooltips", resourceCulture);
			}
		}
		
		public static string CopyMessagesIntoClipboard
		{
			get
			{
				return ResourceManager.GetString("CopyMessagesIntoClipboard", resourceCulture);
			}
		}
		
		public static string CopySelectedClips
		{
			get
			{
				return ResourceManager.GetString("CopySelectedClips", resourceCulture);
			}
		}
		
		/// <summary>
		/// CopyUsedSavedClip2Latest and CopyUsedSavedClipToLatestClips are two independent keys.
		/// The digit 2 here is a literal character of the key, not a spelling of "to" that the
		/// manager translates.
		/// </summary>
		public static string CopyUsedSavedClip2Latest
		{
			get
			{
				return ResourceManager.GetString("CopyUsedSavedClip2Latest", resourceCulture);
			}
		}
		
		public static string CopyUsedSavedClipToLatestClips
		{
			get
			{
				return ResourceManager.GetString("CopyUsedSavedClipToLatestClips", resourceCulture);
			}
		}
		
		public static string CouldNotAuthorizeRequest
		{
			get
			{
				return ResourceManager.GetString("CouldNotAuthorizeRequest", resourceCulture);
			}
		}
		
		public static string CouldNotCheckForUpdates
		{
			get
			{
				return ResourceManager.GetString("CouldNotCheckForUpdates", resourceCulture);
			}
		}
		
		public static string CouldNotDownloadFile
		{
			get
			{
				return ResourceManager.GetString("CouldNotDownloadFile", resourceCulture);
			}
		}
		
		public static string CouldNotLoadFile
		{
			get
			{
				return ResourceManager.GetString("CouldNotLoadFile", resourceCulture);
			}
		}
		
		public static string CppFile
		{
			get
			{
				return ResourceManager.GetString("CppFile", resourceCulture);
			}
		}
		
		public static string Create
		{
			get
			{
				return ResourceManager.GetString("Create", resourceCulture);
			}
		}
		
		public static string CreateClip
		{
			get
			{
				return ResourceManager.GetString("CreateClip", resourceCulture);
			}
		}
		
		public static string CreateClipFromClipboard
		{
			get
			{
				return ResourceManager.GetString("CreateClipFromClipboard", resourceCulture);
			}
		}
		
		public static string Created
		{
			get
			{
				return ResourceManager.GetString("Created", resourceCulture);
			}
		}
		
		public static string CreateFolder
		{
			get
			{
				return ResourceManager.GetString("CreateFolder", resourceCulture);
			}
		}
		
		public static string CreateLink
		{
			get
			{
				return ResourceManager.GetString("CreateLink", resourceCulture);
			}
		}
		
		public static string CreateNewAction
		{
			get
			{
				return ResourceManager.GetString("CreateNewAction", resourceCulture);
			}
		}
		
		public static string CreateNewBlankClip
		{
			get
			{
				return ResourceManager.GetString("CreateNewBlankClip", resourceCulture);
			}
		}
		
		public static string CreateNewClip
		{
			get
			{
				return ResourceManager.GetString("CreateNewClip", resourceCulture);
			}
		}
		
		public static string CreateNewClipWithoutWatermark
		{
			get
			{
				return ResourceManager.GetString("CreateNewClipWithoutWatermark", resourceCulture);
			}
		}
		
		public static string CreateNewPaste
		{
			get
			{
				return ResourceManager.GetString("CreateNewPaste", resourceCulture);
			}
		}
		
		/// <summary>
		/// The lookup uses the key exactly as written, CreateNewPasteAdditionalInfomation. A
		/// resource entry spelled any other way is not found, and the getter returns null.
		/// </summary>
		public static string CreateNewPasteAdditionalInfomation
		{
			get
			{
				return ResourceManager.GetString("CreateNewPasteAdditionalInfomation", resourceCulture);
			}
		}
		
		public static string CreateNewRule
		{
			get
			{
				return ResourceManager.GetString("CreateNewRule", resourceCulture);
			}
		}
		
		public static string CreateShortUrl
		{
			get
			{
				return ResourceManager.GetString("CreateShortUrl", resourceCulture);
			}
		}
		
		public static string CreatingGifFrames
		{
			get
			{
				return ResourceManager.GetString("CreatingGifFrames", resourceCulture);
			}
		}
		
		public static string CreatingGifImageFailed
		{
			get
			{
				return ResourceManager.GetString("CreatingGifImageFailed", resourceCulture);
			}
		}
		
		public static string CreatingShortUrl
		{
			get
			{
				return ResourceManager.GetString("CreatingShortUrl", resourceCulture);
			}
		}
		
		public static string CriticalError
		{
			get
			{
				return ResourceManager.GetString("CriticalError", resourceCulture);
			}
		}
		
		public static string CssFile
		{
			get
			{
				return ResourceManager.GetString("CssFile", resourceCulture);
			}
		}
		
		public static string CurrencyConverter
		{
			get
			{
				return ResourceManager.GetString("CurrencyConverter", resourceCulture);
			}
		}
		
		public static string CurrentCurrency
		{
			get
			{
				return ResourceManager.GetString("CurrentCurrency", resourceCulture);
			}
		}
		
		public static string CustomFolderNameEmptyOrTooLongMessage
		{
			get
			{
				return ResourceManager.GetString("CustomFolderNameEmptyOrTooLongMessage", resourceCulture);
			}
		}
		
		public static string Cut
		{
			get
			{
				return ResourceManager.GetString("Cut", resourceCulture);
			}
		}
		
		public static string Data
		{
			get
			{
				return ResourceManager.GetString("Data", resourceCulture);
			}
		}
		
		public static string Date
		{
			get
			{
				return ResourceManager.GetString("Date", resourceCulture);
			}
		}
		
		public static string DateModified
		{
			get
			{
				return ResourceManager.GetString("DateModified", resourceCulture);
			}
		}
		
		public static string DateNow
		{
			get
			{
				return ResourceManager.GetString("DateNow", resourceCulture);
			}
		}
		
		public static string DateTaken
		{
			get
			{
				return ResourceManager.GetString("DateTaken", resourceCulture);
			}
		}
		
		/// <summary>
		/// One key serves any number of days. The getter takes no count, so it returns the same
		/// text whether the caller means one day or many.
		/// </summary>
		public static string DayOrDays
		{
			get
			{
				return ResourceManager.GetString("DayOrDays", resourceCulture);
			}
		}
		
		public static string DefaultImage
		{
			get
			{
				return ResourceManager.GetString("DefaultImage", resourceCulture);
			}
		}
		
		public static string Delay
		{
			get
			{
				return ResourceManager.GetString("Delay", resourceCulture);
			}
		}
		
		public static string Delete
		{
			get
			{
				return ResourceManager.GetString("Delete", resourceCulture);
			}
		}
		
		public static string DeleteAction
		{
			get
			{
				return ResourceManager.GetString("DeleteAction", resourceCulture);
			}
		}
		
		/// <summary>
		/// DeleteClip and DeleteClips are separate keys. Nothing chooses between them by count, so
		/// that choice falls to the caller.
		/// </summary>
		public static string DeleteClip
		{
			get
			{
				return ResourceManager.GetString("DeleteClip", resourceCulture);
			}
		}
		
		public static string DeleteClips
		{
			get
			{
				return ResourceManager.GetString("DeleteClips", resourceCulture);
			}
		}
		
		public static string DeleteClipsConfirmation
		{
			get
			{
				return ResourceManager.GetString("DeleteClipsConfirmation", resourceCulture);
			}
		}
		
		public static string DeleteCopyMenuExtensionConfirmation
		{
			get
			{
				return ResourceManager.GetString("DeleteCopyMenuExtensionConfirmation", resourceCulture);
			}
		}
		
		public static string DeleteEntry
		{
			get
			{
				return ResourceManager.GetString("DeleteEntry", resourceCulture);
			}
		}
		
		public static string DeleteFile
		{
			get
			{
				return ResourceManager.GetString("DeleteFile", resourceCulture);
			}
		}
		
		public static string DeleteFileConfirmation
		{
			get
			{
				return ResourceManager.GetString("DeleteFileConfirmation", resourceCulture);
			}
		}
		
		public static string DeleteFilesConfirmation
		{
			get
			{
				return ResourceManager.GetString("DeleteFilesConfirmation", resourceCulture);
			}
		}
		
		public static string DeleteFolder
		{
			get
			{
				return ResourceManager.GetString("DeleteFolder", resourceCulture);
			}
		}
		
		public static string DeleteFolderConfirmation
		{
			get
			{
				return ResourceManager.GetString("DeleteFolderConfirmation", resourceCulture);
			}
		}
		
		public static string DeleteFolderQuestion
		{
			get
			{
				return ResourceManager.GetString("DeleteFolderQuestion", resourceCulture);
			}
		}
		
		/// <summary>
		/// DeleteFolderQuestion, DeleteFolderQuestion2, DeleteFolderQuestion3 and
		/// DeleteFolderQuestion4 are four fixed keys. The digit is part of the name, not an index,
		/// and no getter builds a key from a number, so a fifth question needs its own entry and
		/// property.
		/// </summary>
		public static string DeleteFolderQuestion2
		{
			get
			{
				return ResourceManager.GetString("DeleteFolderQuestion2", resourceCulture);
			}
		}
		
		public static string DeleteFolderQuestion3
		{
			get
			{
				return ResourceManager.GetString("DeleteFolderQuestion3", resourceCulture);
			}
		}
		
		public static string DeleteFolderQuestion4
		{
			get
			{
				return ResourceManager.GetString("DeleteFolderQuestion4", resourceCulture);
			}
		}
		
		public static string DeleteFoldersConfirmation
		{
			get
			{
				return ResourceManager.GetString("DeleteFoldersConfirmation", resourceCulture);
			}
		}
		
		public static string DeleteLatestClipsQuestion
		{
			get
			{
				return ResourceManager.GetString("DeleteLatestClipsQuestion", resourceCulture);
			}
		}
		
		public static string DeleteLogo
		{
			get
			{
				return ResourceManager.GetString("DeleteLogo", resourceCulture);
			}
		}
		
		public static string DeleteSharedFolder
		{
			get
			{
				return ResourceManager.GetString("DeleteSharedFolder", resourceCulture);
			}
		}
		
		public static string DeleteShortcut
		{
			get
			{
				return ResourceManager.GetString("DeleteShortcut", resourceCulture);
			}
		}
		
		public static string DeleteShortcuts
		{
			get
			{
				return ResourceManager.GetString("DeleteShortcuts", resourceCulture);
			}
		}

		/// <summary>
		/// A plain label lookup. This class sends nothing and builds no report; it only supplies
		/// the text for the caller to show.
		/// </summary>
		public static string DescribeTheBug
		{
			get
			{
				return ResourceManager.GetString("DescribeTheBug", resourceCulture);
			}
		}
		
		public static string Description
		{
			get
			{
				return ResourceManager.GetString("Description", resourceCulture);
			}
		}
		
		public static string Descriptions
		{
			get
			{
				return ResourceManager.GetString("Descriptions", resourceCulture);
			}
		}
		
		public static string DestinationFolder
		{
			get
			{
				return ResourceManager.GetString("DestinationFolder", resourceCulture);
			}
		}
		
		public static string Details
		{
			get
			{
				return ResourceManager.GetString("Details", resourceCulture);
			}
		}
		
		public static string Differences
		{
			get
			{
				return ResourceManager.GetString("Differences", resourceCulture);
			}
		}
		
		public static string Dimensions
		{
			get
			{
				return ResourceManager.GetString("Dimensions", resourceCulture);
			}
		}
		
		public static string Disable
		{
			get
			{
				return ResourceManager.GetString("Disable", resourceCulture);
			}
		}
		
		public static string DisableAll
		{
			get
			{
				return ResourceManager.GetString("DisableAll", resourceCulture);
			}
		}
		
		public static string DisableFileSystemMonitoringMessage
		{
			get
			{
				return ResourceManager.GetString("DisableFileSystemMonitoringMessage", resourceCulture);
			}
		}
		
		public static string DisableMonitoring
		{
			get
			{
				return ResourceManager.GetString("DisableMonitoring", resourceCulture);
			}
		}
		
		public static string DiscardChanges
		{
			get
			{
				return ResourceManager.GetString("DiscardChanges", resourceCulture);
			}
		}
		
		public static string DisconnectFolder
		{
			get
			{
				return ResourceManager.GetString("DisconnectFolder", resourceCulture);
			}
		}
		
		public static string DisconnectRootFolderMessage
		{
			get
			{
				return ResourceManager.GetString("DisconnectRootFolderMessage", resourceCulture);
			}
		}
		
		public static string DisplayClipFileTypeContextMenu
		{
			get
			{
				return ResourceManager.GetString("DisplayClipFileTypeContextMenu", resourceCulture);
			}
		}
		
		public static string DisplayClipSizeContextMenu
		{
			get
			{
				return ResourceManager.GetString("DisplayClipSizeContextMenu", resourceCulture);
			}
		}
		
		public static string DisplayDeleteConfirmationDialog
		{
			get
			{
				return ResourceManager.GetString("DisplayDeleteConfirmationDialog", resourceCulture);
			}
		}
		
		public static string DisplayFileExtensions
		{
			get
			{
				return ResourceManager.GetString("DisplayFileExtensions", resourceCulture);
			}
		}
		
		public static string DisplayImageThumbnailsInsteadOfIcons
		{
			get
			{
				return ResourceManager.GetString("DisplayImageThumbnailsInsteadOfIcons", resourceCulture);
			}
		}
		
		public static string DisplayImageThumbnailsInsteadOfIconsWarning
		{
			get
			{
				return ResourceManager.GetString("DisplayImageThumbnailsInsteadOfIconsWarning", resourceCulture);
			}
		}
		
		/// <summary>
		/// The four DisplaySettingsChanged entries, Description, Message, Notification and Title,
		/// are looked up one by one. A culture missing any of them falls back for that entry alone.
		/// </summary>
		public static string DisplaySettingsChangedDescription
		{
			get
			{
				return ResourceManager.GetString("DisplaySettingsChangedDescription", resourceCulture);
			}
		}
		
		public static string DisplaySettingsChangedMessage
		{
			get
			{
				return ResourceManager.GetString("DisplaySettingsChangedMessage", resourceCulture);
			}
		}
		
		public static string DisplaySettingsChangedNotification
		{
			get
			{
				return ResourceManager.GetString("DisplaySettingsChangedNotification", resourceCulture);
			}
		}
		
		public static string DisplaySettingsChangedTitle
		{
			get
			{
				return ResourceManager.GetString("DisplaySettingsChangedTitle", resourceCulture);
			}
		}
		
		public static string Documentation
		{
			get
			{
				return ResourceManager.GetString("Documentation", resourceCulture);
			}
		}
		
		public static string DocumentIdCouldNotBeFound
		{
			get
			{
				return ResourceManager.GetString("DocumentIdCouldNotBeFound", resourceCulture);
			}
		}
		
		public static string DocumentIsEmpty
		{
			get
			{
				return ResourceManager.GetString("DocumentIsEmpty", resourceCulture);
			}
		}
		
		public static string DonateToVelriNia
		{
			get
			{
				return ResourceManager.GetString("DonateToVelriNia", resourceCulture);
			}
		}
		
		public static string Done
		{
			get
			{
				return ResourceManager.GetString("Done", resourceCulture);
			}
		}
		
		public static string DoNotShowThisAgain
		{
			get
			{
				return ResourceManager.GetString("DoNotShowThisAgain", resourceCulture);
			}
		}
		
		public static string DoubleClickingEditClip
		{
			get
			{
				return ResourceManager.GetString("DoubleClickingEditClip", resourceCulture);
			}
		}
		
		/// <summary>
		/// DoubleClickingUseClip and DoubleClickingEditClip are separate labels. The class stores
		/// no preference between them.
		/// </summary>
		public static string DoubleClickingUseClip
		{
			get
			{
				return ResourceManager.GetString("DoubleClickingUseClip", resourceCulture);
			}
		}
		
		public static string DownloadAs
		{
			get
			{
				return ResourceManager.GetString("DownloadAs", resourceCulture);
			}
		}
		
		public static string DownloadingFile
		{
			get
			{
				return ResourceManager.GetString("DownloadingFile", resourceCulture);
			}
		}
		
		public static string DownloadingUpdate
		{
			get
			{
				return ResourceManager.GetString("DownloadingUpdate", resourceCulture);
			}
		}
		
		public static string DownloadLatestVersion
		{
			get
			{
				return ResourceManager.GetString("DownloadLatestVersion", resourceCulture);
			}
		}
		
		public static string DragAndDropOperationForClipsInMainWindowMessage
		{
			get
			{
				return ResourceManager.GetString("DragAndDropOperationForClipsInMainWindowMessage", resourceCulture);
			}
		}
		
		public static string DragAndDropOperationForFoldersInMainWindowMessage
		{
			get
			{
				return ResourceManager.GetString("DragAndDropOperationForFoldersInMainWindowMessage", resourceCulture);
			}
		}
		
		public static string Edit
		{
			get
			{
				return ResourceManager.GetString("Edit", resourceCulture);
			}
		}
		
		public static string EditAction
		{
			get
			{
				return ResourceManager.GetString("EditAction", resourceCulture);
			}
		}
		
		public static string EditClip
		{
			get
			{
				return ResourceManager.GetString("EditClip", resourceCulture);
			}
		}
		
		public static string EditClipOnline
		{
			get
			{
				return ResourceManager.GetString("EditClipOnline", resourceCulture);
			}
		}
		
		public static string EditFolder
		{
			get
			{
				return ResourceManager.GetString("EditFolder", resourceCulture);
			}
		}
		
		public static string Editor
		{
			get
			{
				return ResourceManager.GetString("Editor", resourceCulture);
			}
		}
		
		public static string EmailPassword
		{
			get
			{
				return ResourceManager.GetString("EmailPassword", resourceCulture);
			}
		}
		
		public static string Emails
		{
			get
			{
				return ResourceManager.GetString("Emails", resourceCulture);
			}
		}
		
		public static string Emoji
		{
			get
			{
				return ResourceManager.GetString("Emoji", resourceCulture);
			}
		}
		
		public static string EmptyFolder
		{
			get
			{
				return ResourceManager.GetString("EmptyFolder", resourceCulture);
			}
		}
		
		public static string EmptyFolderQuestion
		{
			get
			{
				return ResourceManager.GetString("EmptyFolderQuestion", resourceCulture);
			}
		}
		
		public static string Enable
		{
			get
			{
				return ResourceManager.GetString("Enable", resourceCulture);
			}
		}
		
		/// <summary>
		/// Enable and EnableAll, like Disable and DisableAll above, are distinct keys. The All form
		/// is not derived from the shorter one.
		/// </summary>
		public static string EnableAll
		{
			get
			{
				return ResourceManager.GetString("EnableAll", resourceCulture);
			}
		}
		
		public static string EnableClipboardMonitor
		{
			get
			{
				return ResourceManager.GetString("EnableClipboardMonitor", resourceCulture);
			}
		}
		
		public static string EnableClipboardMonitorTooltip
		{
			get
			{
				return ResourceManager.GetString("EnableClipboardMonitorTooltip", resourceCulture);
			}
		}
		
		public static string Enabled
		{
			get
			{
				return ResourceManager.GetString("Enabled", resourceCulture);
			}
		}
		
		public static string EnabledExtension
		{
			get
			{
				return ResourceManager.GetString("EnabledExtension", resourceCulture);
			}
		}
		
		public static string EnabledScreenshots
		{
			get
			{
				return ResourceManager.GetString("EnabledScreenshots", resourceCulture);
			}
		}
		
		public static string EnableFileSystemMonitoringMessage
		{
			get
			{
				return ResourceManager.GetString("EnableFileSystemMonitoringMessage", resourceCulture);
			}
		}
		
		public static string EnableImageTransparencyOnClipboard
		{
			get
			{
				return ResourceManager.GetString("EnableImageTransparencyOnClipboard", resourceCulture);
			}
		}
		
		public static string EnableInstantPaste
		{
			get
			{
				return ResourceManager.GetString("EnableInstantPaste", resourceCulture);
			}
		}
		
		public static string EnableInstantPasteToolTipText
		{
			get
			{
				return ResourceManager.GetString("EnableInstantPasteToolTipText", resourceCulture);
			}
		}
		
		public static string EnableMargins
		{
			get
			{
				return ResourceManager.GetString("EnableMargins", resourceCulture);
			}
		}
		
		public static string EnableMonitoring
		{
			get
			{
				return ResourceManager.GetString("EnableMonitoring", resourceCulture);
			}
		}
		
		public static string EnablePinnedClipsHotkeys
		{
			get
			{
				return ResourceManager.GetString("EnablePinnedClipsHotkeys", resourceCulture);
			}
		}
		
		/// <summary>
		/// EnablePinnedHotKeys and EnablePinnedClipsHotkeys differ in wording and in letter case.
		/// Both strings are matched exactly, so neither entry stands in for the other.
		/// </summary>
		public static string EnablePinnedHotKeys
		{
			get
			{
				return ResourceManager.GetString("EnablePinnedHotKeys", resourceCulture);
			}
		}
		
		public static string EndUserLicenseAgreement
		{
			get
			{
				return ResourceManager.GetString("EndUserLicenseAgreement", resourceCulture);
			}
		}
		
		public static string EnteredPasswordErrorMessage
		{
			get
			{
				return ResourceManager.GetString("EnteredPasswordErrorMessage", resourceCulture);
			}
		}
		
		public static string EnterNewPassword
		{
			get
			{
				return ResourceManager.GetString("EnterNewPassword", resourceCulture);
			}
		}
		
		public static string EnterPassword
		{
			get
			{
				return ResourceManager.GetString("EnterPassword", resourceCulture);
			}
		}
		
		public static string Error
		{
			get
			{
				return ResourceManager.GetString("Error", resourceCulture);
			}
		}
		
		public static string ErrorMessageWhenPlaceholdersAreNotInitialized
		{
			get
			{
				return ResourceManager.GetString("ErrorMessageWhenPlaceholdersAreNotInitialized", resourceCulture);
			}
		}
		
		/// <summary>
		/// Each ErrorRegister entry names one group of hotkeys as its own key. The getters report
		/// nothing about registration themselves; they only return the stored text.
		/// </summary>
		public static string ErrorRegisterAttachToClipboardHotKeys
		{
			get
			{
				return ResourceManager.GetString("ErrorRegisterAttachToClipboardHotKeys", resourceCulture);
			}
		}
		
		public static string ErrorRegisterCopyMenuHotkeys
		{
			get
			{
				return ResourceManager.GetString("ErrorRegisterCopyMenuHotkeys", resourceCulture);
			}
		}
		
		public static string ErrorRegisterGlobalHotkeys
		{
			get
			{
				return ResourceManager.GetString("ErrorRegisterGlobalHotkeys", resourceCulture);
			}
		}
		
		public static string ErrorRegisterOpenPopupMenuHotkeys
		{
			get
			{
				return ResourceManager.GetString("ErrorRegisterOpenPopupMenuHotkeys", resourceCulture);
			}
		}
		
		public static string ErrorRegisterScreenshotHotKeys
		{
			get
			{
				return ResourceManager.GetString("ErrorRegisterScreenshotHotKeys", resourceCulture);
			}
		}
		
		public static string ExceptionReporterMessage
		{
			get
			{
				return ResourceManager.GetString("ExceptionReporterMessage", resourceCulture);
			}
		}
		
		public static string ExcludeImagesClips
		{
			get
			{
				return ResourceManager.GetString("ExcludeImagesClips", resourceCulture);
			}
		}
		
		public static string ExcludeTextClips
		{
			get
			{
				return ResourceManager.GetString("ExcludeTextClips", resourceCulture);
			}
		}
		
		public static string ExecutableFilePath
		{
			get
			{
				return ResourceManager.GetString("ExecutableFilePath", resourceCulture);
			}
		}
		
		public static string ExecutableFiles
		{
			get
			{
				return ResourceManager.GetString("ExecutableFiles", resourceCulture);
			}
		}
		
		public static string ExistingClipTitle
		{
			get
			{
				return ResourceManager.GetString("ExistingClipTitle", resourceCulture);
			}
		}
		
		public static string Exit
		{
			get
			{
				return ResourceManager.GetString("Exit", resourceCulture);
			}
		}
		
		public static string ExitApplication
		{
			get
			{
				return ResourceManager.GetString("ExitApplication", resourceCulture);
			}
		}
		
		public static string ExitPromptMessage
		{
			get
			{
				return ResourceManager.GetString("ExitPromptMessage", resourceCulture);
			}
		}
		
		public static string ExitPromptSettingsText
		{
			get
			{
				return ResourceManager.GetString("ExitPromptSettingsText", resourceCulture);
			}
		}
		
		public static string ExpandAllNodes
		{
			get
			{
				return ResourceManager.GetString("ExpandAllNodes", resourceCulture);
			}
		}
		
		public static string ExpandChildNodes
		{
			get
			{
				return ResourceManager.GetString("ExpandChildNodes", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Expiration entries are label texts, from ExpirationTenMinutes to ExpirationNever.
		/// They hold no durations, so any mapping from a label to a time span is made outside this
		/// class.
		/// </summary>
		public static string ExpirationNever
		{
			get
			{
				return ResourceManager.GetString("ExpirationNever", resourceCulture);
			}
		}
		
		public static string ExpirationOneDay
		{
			get
			{
				return ResourceManager.GetString("ExpirationOneDay", resourceCulture);
			}
		}
		
		public static string ExpirationOneHour
		{
			get
			{
				return ResourceManager.GetString("ExpirationOneHour", resourceCulture);
			}
		}
		
		public static string ExpirationOneMonth
		{
			get
			{
				return ResourceManager.GetString("ExpirationOneMonth", resourceCulture);
			}
		}
		
		public static string ExpirationOneWeek
		{
			get
			{
				return ResourceManager.GetString("ExpirationOneWeek", resourceCulture);
			}
		}
		
		public static string ExpirationOneYear
		{
			get
			{
				return ResourceManager.GetString("ExpirationOneYear", resourceCulture);
			}
		}
		
		public static string ExpirationSixMonth
		{
			get
			{
				return ResourceManager.GetString("ExpirationSixMonth", resourceCulture);
			}
		}
		
		public static string ExpirationTenMinutes
		{
			get
			{
				return ResourceManager.GetString("ExpirationTenMinutes", resourceCulture);
			}
		}
		
		public static string ExpirationTwoWeeks
		{
			get
			{
				return ResourceManager.GetString("ExpirationTwoWeeks", resourceCulture);
			}
		}
		
		public static string ExportAs
		{
			get
			{
				return ResourceManager.GetString("ExportAs", resourceCulture);
			}
		}
		
		public static string ExportSettings
		{
			get
			{
				return ResourceManager.GetString("ExportSettings", resourceCulture);
			}
		}
		
		public static string Extensions
		{
			get
			{
				return ResourceManager.GetString("Extensions", resourceCulture);
			}
		}
		
		public static string ExtractingTextHasBeenFailed
		{
			get
			{
				return ResourceManager.GetString("ExtractingTextHasBeenFailed", resourceCulture);
			}
		}
		
		public static string ExtractSource
		{
			get
			{
				return ResourceManager.GetString("ExtractSource", resourceCulture);
			}
		}
		
		public static string ExtractSourceDescription
		{
			get
			{
				return ResourceManager.GetString("ExtractSourceDescription", resourceCulture);
			}
		}
		
		public static string FailedToExtractFiles
		{
			get
			{
				return ResourceManager.GetString("FailedToExtractFiles", resourceCulture);
			}
		}
		
		public static string FailedToExtractPlaceholders
		{
			get
			{
				return ResourceManager.GetString("FailedToExtractPlaceholders", resourceCulture);
			}
		}
		
		public static string FailedToReplacePlaceholders
		{
			get
			{
				return ResourceManager.GetString("FailedToReplacePlaceholders", resourceCulture);
			}
		}
		
		public static string FfmpegAdminPrivilegesRequest
		{
			get
			{
				return ResourceManager.GetString("FfmpegAdminPrivilegesRequest", resourceCulture);
			}
		}
		
		public static string FieldIsEmpty
		{
			get
			{
				return ResourceManager.GetString("FieldIsEmpty", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside Strings, the name File resolves to this string property. With a using directive
		/// for System.IO added, file operations in this class must still be written as
		/// global::System.IO.File.
		/// </summary>
		public static string File
		{
			get
			{
				return ResourceManager.GetString("File", resourceCulture);
			}
		}
		
		public static string FileBadOrEmpty
		{
			get
			{
				return ResourceManager.GetString("FileBadOrEmpty", resourceCulture);
			}
		}
		
		public static string FileDoesNotExist
		{
			get
			{
				return ResourceManager.GetString("FileDoesNotExist", resourceCulture);
			}
		}
		
		public static string FileExtension
		{
			get
			{
				return ResourceManager.GetString("FileExtension", resourceCulture);
			}
		}
		
		public static string FileExtensionsForLoading
		{
			get
			{
				return ResourceManager.GetString("FileExtensionsForLoading", resourceCulture);
			}
		}
		
		public static string FileHasBeenCreated
		{
			get
			{
				return ResourceManager.GetString("FileHasBeenCreated", resourceCulture);
			}
		}
		
		public static string FileIsEmptyOrInUseByAnotherProgram
		{
			get
			{
				return ResourceManager.GetString("FileIsEmptyOrInUseByAnotherProgram", resourceCulture);
			}
		}
		
		public static string FileIsMissingForThisFeatureMessage
		{
			get
			{
				return ResourceManager.GetString("FileIsMissingForThisFeatureMessage", resourceCulture);
			}
		}
		
		public static string FileIsNotSelected
		{
			get
			{
				return ResourceManager.GetString("FileIsNotSelected", resourceCulture);
			}
		}
		
		public static string FileLoaderIsBusy
		{
			get
			{
				return ResourceManager.GetString("FileLoaderIsBusy", resourceCulture);
			}
		}
		
		public static string FileName
		{
			get
			{
				return ResourceManager.GetString("FileName", resourceCulture);
			}
		}
		
		public static string FilePath
		{
			get
			{
				return ResourceManager.GetString("FilePath", resourceCulture);
			}
		}
		
		public static string FilePathIsInvalid
		{
			get
			{
				return ResourceManager.GetString("FilePathIsInvalid", resourceCulture);
			}
		}
		
		public static string Files
		{
			get
			{
				return ResourceManager.GetString("Files", resourceCulture);
			}
		}
		
		public static string FilesAreOfDifferentTypes
		{
			get
			{
				return ResourceManager.GetString("FilesAreOfDifferentTypes", resourceCulture);
			}
		}
		
		/// <summary>
		/// The "1Mb" is only part of the key name. This class checks no file size and parses no
		/// limit from the key or from its text.
		/// </summary>
		public static string FileSizeIsLimited1Mb
		{
			get
			{
				return ResourceManager.GetString("FileSizeIsLimited1Mb", resourceCulture);
			}
		}
		
		/// <summary>
		/// Kept apart from FileSizeIsLimited1Mb. The two texts are separate entries and neither
		/// getter fills in a size, so a translation change to one leaves the other untouched.
		/// </summary>
		public static string FileSizeIsLimitedToMessage
		{
			get
			{
				return ResourceManager.GetString("FileSizeIsLimitedToMessage", resourceCulture);
			}
		}
		
		public static string FilesThatWillBeLoadedAsSavedClips
		{
			get
			{
				return ResourceManager.GetString("FilesThatWillBeLoadedAsSavedClips", resourceCulture);
			}
		}
		
		public static string FileText
		{
			get
			{
				return ResourceManager.GetString("FileText", resourceCulture);
			}
		}
		
		public static string FileType
		{
			get
			{
				return ResourceManager.GetString("FileType", resourceCulture);
			}
		}
		
		public static string FileTypeClipsNotAllowedToMoveMessage
		{
			get
			{
				return ResourceManager.GetString("FileTypeClipsNotAllowedToMoveMessage", resourceCulture);
			}
		}
		
		public static string Filter
		{
			get
			{
				return ResourceManager.GetString("Filter", resourceCulture);
			}
		}
		
		public static string FilterActions
		{
			get
			{
				return ResourceManager.GetString("FilterActions", resourceCulture);
			}
		}
		
		public static string FindAndReplaceNote
		{
			get
			{
				return ResourceManager.GetString("FindAndReplaceNote", resourceCulture);
			}
		}
		
		public static string FirstImage
		{
			get
			{
				return ResourceManager.GetString("FirstImage", resourceCulture);
			}
		}
		
		public static string FlipImageGroup
		{
			get
			{
				return ResourceManager.GetString("FlipImageGroup", resourceCulture);
			}
		}
		
		public static string Folder
		{
			get
			{
				return ResourceManager.GetString("Folder", resourceCulture);
			}
		}
		
		public static string FolderDoesNotExist
		{
			get
			{
				return ResourceManager.GetString("FolderDoesNotExist", resourceCulture);
			}
		}
		
		/// <summary>
		/// FolderDoesntExist and FolderDoesNotExist, just above, are two independent keys. Each
		/// needs its own resource entry, and they may hold different texts in any culture.
		/// </summary>
		public static string FolderDoesntExist
		{
			get
			{
				return ResourceManager.GetString("FolderDoesntExist", resourceCulture);
			}
		}
		
		public static string FolderExists
		{
			get
			{
				return ResourceManager.GetString("FolderExists", resourceCulture);
			}
		}
		
		public static string FolderForGoogleDocument
		{
			get
			{
				return ResourceManager.GetString("FolderForGoogleDocument", resourceCulture);
			}
		}
		
		public static string FolderForSavedClips
		{
			get
			{
				return ResourceManager.GetString("FolderForSavedClips", resourceCulture);
			}
		}
		
		public static string FolderHasNoClips
		{
			get
			{
				return ResourceManager.GetString("FolderHasNoClips", resourceCulture);
			}
		}
		
		public static string FolderIsNotEmpty
		{
			get
			{
				return ResourceManager.GetString("FolderIsNotEmpty", resourceCulture);
			}
		}
		
		public static string FolderIsNotSelected
		{
			get
			{
				return ResourceManager.GetString("FolderIsNotSelected", resourceCulture);
			}
		}
		
		public static string FolderName
		{
			get
			{
				return ResourceManager.GetString("FolderName", resourceCulture);
			}
		}
		
		public static string FolderNameHasIllegalCharacters
		{
			get
			{
				return ResourceManager.GetString("FolderNameHasIllegalCharacters", resourceCulture);
			}
		}
		
		public static string FolderPath
		{
			get
			{
				return ResourceManager.GetString("FolderPath", resourceCulture);
			}
		}
		
		public static string Folders
		{
			get
			{
				return ResourceManager.GetString("Folders", resourceCulture);
			}
		}
		
		public static string FoldersAreMissingMessage
		{
			get
			{
				return ResourceManager.GetString("FoldersAreMissingMessage", resourceCulture);
			}
		}
		
		/// <summary>
		/// FolderTypeIsNotSupported and ThisFolderTypeIsNotSupported are separate keys. Translating
		/// one leaves the other in whatever language its own fallback yields.
		/// </summary>
		public static string FolderTypeIsNotSupported
		{
			get
			{
				return ResourceManager.GetString("FolderTypeIsNotSupported", resourceCulture);
			}
		}
		
		public static string FolderWasCreated
		{
			get
			{
				return ResourceManager.GetString("FolderWasCreated", resourceCulture);
			}
		}
		
		public static string FolderWasRenamedTo
		{
			get
			{
				return ResourceManager.GetString("FolderWasRenamedTo", resourceCulture);
			}
		}
		
		public static string FolderWizardMessageText
		{
			get
			{
				return ResourceManager.GetString("FolderWizardMessageText", resourceCulture);
			}
		}
		
		public static string FollowUsOnFacebook
		{
			get
			{
				return ResourceManager.GetString("FollowUsOnFacebook", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside this class, the simple name Font resolves to this property. Code added here that
		/// needs the drawing type must write it fully qualified.
		/// </summary>
		public static string Font
		{
			get
			{
				return ResourceManager.GetString("Font", resourceCulture);
			}
		}
		
		public static string FontFamily
		{
			get
			{
				return ResourceManager.GetString("FontFamily", resourceCulture);
			}
		}
		
		public static string FontInfo
		{
			get
			{
				return ResourceManager.GetString("FontInfo", resourceCulture);
			}
		}
		
		public static string FontSize
		{
			get
			{
				return ResourceManager.GetString("FontSize", resourceCulture);
			}
		}
		
		public static string ForcedUpdateClips
		{
			get
			{
				return ResourceManager.GetString("ForcedUpdateClips", resourceCulture);
			}
		}
		
		public static string FoundClips
		{
			get
			{
				return ResourceManager.GetString("FoundClips", resourceCulture);
			}
		}
		
		public static string FoundResults
		{
			get
			{
				return ResourceManager.GetString("FoundResults", resourceCulture);
			}
		}
		
		public static string FoundResultsMessage
		{
			get
			{
				return ResourceManager.GetString("FoundResultsMessage", resourceCulture);
			}
		}
		
		public static string FrequentClips
		{
			get
			{
				return ResourceManager.GetString("FrequentClips", resourceCulture);
			}
		}
		
		public static string General
		{
			get
			{
				return ResourceManager.GetString("General", resourceCulture);
			}
		}
		
		public static string GeneralTechnicalProblem
		{
			get
			{
				return ResourceManager.GetString("GeneralTechnicalProblem", resourceCulture);
			}
		}
		
		public static string GifImageHasBeenCreated
		{
			get
			{
				return ResourceManager.GetString("GifImageHasBeenCreated", resourceCulture);
			}
		}
		
		public static string GlobalContextMenuInfoMessage
		{
			get
			{
				return ResourceManager.GetString("GlobalContextMenuInfoMessage", resourceCulture);
			}
		}
		
		public static string GlobalContextMenuInformation
		{
			get
			{
				return ResourceManager.GetString("GlobalContextMenuInformation", resourceCulture);
			}
		}
		
		/// <summary>
		/// The 2 is a literal part of the key GlobalContextMenuInformation2. It is not a second
		/// value of GlobalContextMenuInformation, and each has its own entry.
		/// </summary>
		public static string GlobalContextMenuInformation2
		{
			get
			{
				return ResourceManager.GetString("GlobalContextMenuInformation2", resourceCulture);
			}
		}
		
		public static string GlobalContextMenuInformationMessage
		{
			get
			{
				return ResourceManager.GetString("GlobalContextMenuInformationMessage", resourceCulture);
			}
		}
		
		public static string GlobalPinnedContextMenuEmptyMessage
		{
			get
			{
				return ResourceManager.GetString("GlobalPinnedContextMenuEmptyMessage", resourceCulture);
			}
		}
		
		public static string Google
		{
			get
			{
				return ResourceManager.GetString("Google", resourceCulture);
			}
		}
		
		public static string GoogleDocument
		{
			get
			{
				return ResourceManager.GetString("GoogleDocument", resourceCulture);
			}
		}
		
		public static string GoogleDriveAuthorizationIsCanceled
		{
			get
			{
				return ResourceManager.GetString("GoogleDriveAuthorizationIsCanceled", resourceCulture);
			}
		}
		
		public static string GoogleDriveServiceFailed
		{
			get
			{
				return ResourceManager.GetString("GoogleDriveServiceFailed", resourceCulture);
			}
		}
		
		public static string GpxFile
		{
			get
			{
				return ResourceManager.GetString("GpxFile", resourceCulture);
			}
		}
		
		public static string GroupBoxOpenGlobalContextMenuToolTipText
		{
			get
			{
				return ResourceManager.GetString("GroupBoxOpenGlobalContextMenuToolTipText", resourceCulture);
			}
		}
		
		/// <summary>
		/// HeavyCompression belongs to the second compression set, separate from CompressionHeavy.
		/// The manager treats the two keys as unrelated.
		/// </summary>
		public static string HeavyCompression
		{
			get
			{
				return ResourceManager.GetString("HeavyCompression", resourceCulture);
			}
		}
		
		public static string Height
		{
			get
			{
				return ResourceManager.GetString("Height", resourceCulture);
			}
		}
		
		public static string Help
		{
			get
			{
				return ResourceManager.GetString("Help", resourceCulture);
			}
		}
		
		public static string HFile
		{
			get
			{
				return ResourceManager.GetString("HFile", resourceCulture);
			}
		}
		
		public static string HideContent
		{
			get
			{
				return ResourceManager.GetString("HideContent", resourceCulture);
			}
		}
		
		public static string HideCursor
		{
			get
			{
				return ResourceManager.GetString("HideCursor", resourceCulture);
			}
		}
		
		public static string HideProperties
		{
			get
			{
				return ResourceManager.GetString("HideProperties", resourceCulture);
			}
		}
		
		public static string HideWindowAfterClipWasSelected
		{
			get
			{
				return ResourceManager.GetString("HideWindowAfterClipWasSelected", resourceCulture);
			}
		}
		
		public static string HideWindowBeforeScreenRecording
		{
			get
			{
				return ResourceManager.GetString("HideWindowBeforeScreenRecording", resourceCulture);
			}
		}
		
		public static string HorizontalResolution
		{
			get
			{
				return ResourceManager.GetString("HorizontalResolution", resourceCulture);
			}
		}
		
		public static string HotkeyForContextMenu
		{
			get
			{
				return ResourceManager.GetString("HotkeyForContextMenu", resourceCulture);
			}
		}
		
		public static string HotkeyForCopyMenu
		{
			get
			{
				return ResourceManager.GetString("HotkeyForCopyMenu", resourceCulture);
			}
		}
		
		public static string HotkeyForScreenshot
		{
			get
			{
				return ResourceManager.GetString("HotkeyForScreenshot", resourceCulture);
			}
		}
		
		/// <summary>
		/// HotKeys with a capital K is a different key from the Hotkey spelling used in
		/// HotkeyForContextMenu and its siblings. Lookup is case-sensitive, so an entry stored as
		/// Hotkeys would not be found here.
		/// </summary>
		public static string HotKeys
		{
			get
			{
				return ResourceManager.GetString("HotKeys", resourceCulture);
			}
		}
		
		public static string HotkeysAreAlreadyInUseByAnotherProgram
		{
			get
			{
				return ResourceManager.GetString("HotkeysAreAlreadyInUseByAnotherProgram", resourceCulture);
			}
		}
		
		public static string HowUseThisFeature
		{
			get
			{
				return ResourceManager.GetString("HowUseThisFeature", resourceCulture);
			}
		}
		
		public static string HtmFile
		{
			get
			{
				return ResourceManager.GetString("HtmFile", resourceCulture);
			}
		}
		
		/// <summary>
		/// HTML2Markdown and Markdown2HTML are mirror-named but independent. Each has a matching
		/// Description key that is looked up on its own.
		/// </summary>
		public static string HTML2Markdown
		{
			get
			{
				return ResourceManager.GetString("HTML2Markdown", resourceCulture);
			}
		}
		
		public static string HTML2MarkdownDescription
		{
			get
			{
				return ResourceManager.GetString("HTML2MarkdownDescription", resourceCulture);
			}
		}
		
		public static string HtmlConverterInvalidOperationErrorMessage
		{
			get
			{
				return ResourceManager.GetString("HtmlConverterInvalidOperationErrorMessage", resourceCulture);
			}
		}
		
		public static string HtmlDocumentName
		{
			get
			{
				return ResourceManager.GetString("HtmlDocumentName", resourceCulture);
			}
		}
		
		public static string Ignore
		{
			get
			{
				return ResourceManager.GetString("Ignore", resourceCulture);
			}
		}
		
		public static string IgnoreCopiedDataFromApplicationMessage
		{
			get
			{
				return ResourceManager.GetString("IgnoreCopiedDataFromApplicationMessage", resourceCulture);
			}
		}
		
		public static string IgnoredAppDeleteConfirmation
		{
			get
			{
				return ResourceManager.GetString("IgnoredAppDeleteConfirmation", resourceCulture);
			}
		}
		
		public static string IgnoredApplicationEditor
		{
			get
			{
				return ResourceManager.GetString("IgnoredApplicationEditor", resourceCulture);
			}
		}
		
		public static string IgnoredApplications
		{
			get
			{
				return ResourceManager.GetString("IgnoredApplications", resourceCulture);
			}
		}
		
		public static string IgnoredItem
		{
			get
			{
				return ResourceManager.GetString("IgnoredItem", resourceCulture);
			}
		}
		
		public static string IgnoreMessages
		{
			get
			{
				return ResourceManager.GetString("IgnoreMessages", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside Strings, the simple name Image resolves to this string property. Drawing code
		/// added to the class must write the image type fully qualified.
		/// </summary>
		public static string Image
		{
			get
			{
				return ResourceManager.GetString("Image", resourceCulture);
			}
		}
		
		public static string ImageProcessing
		{
			get
			{
				return ResourceManager.GetString("ImageProcessing", resourceCulture);
			}
		}
		
		public static string Images
		{
			get
			{
				return ResourceManager.GetString("Images", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key is ImagesAreDifferentMesssage exactly as written. A resource entry spelled with
		/// fewer letters is a different key and leaves this getter returning null.
		/// </summary>
		public static string ImagesAreDifferentMesssage
		{
			get
			{
				return ResourceManager.GetString("ImagesAreDifferentMesssage", resourceCulture);
			}
		}
		
		public static string ImagesAreIdentical
		{
			get
			{
				return ResourceManager.GetString("ImagesAreIdentical", resourceCulture);
			}
		}
		
		public static string ImageText
		{
			get
			{
				return ResourceManager.GetString("ImageText", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returns the stored text unchanged. Whatever format pattern it holds is applied by the
		/// caller, and InvalidImageTitleFormat and TitleFormatExample are separate entries that
		/// this getter does not consult.
		/// </summary>
		public static string ImageTitleFormat
		{
			get
			{
				return ResourceManager.GetString("ImageTitleFormat", resourceCulture);
			}
		}
		
		public static string ImportSettings
		{
			get
			{
				return ResourceManager.GetString("ImportSettings", resourceCulture);
			}
		}
		
		public static string IncludeFileInLatestClips
		{
			get
			{
				return ResourceManager.GetString("IncludeFileInLatestClips", resourceCulture);
			}
		}
		
		public static string IncludeImageInLatestClips
		{
			get
			{
				return ResourceManager.GetString("IncludeImageInLatestClips", resourceCulture);
			}
		}
		
		public static string IncludeTextInLatestClips
		{
			get
			{
				return ResourceManager.GetString("IncludeTextInLatestClips", resourceCulture);
			}
		}
		
		public static string InfoMessageHowToTranslateClip
		{
			get
			{
				return ResourceManager.GetString("InfoMessageHowToTranslateClip", resourceCulture);
			}
		}
		
		public static string Information
		{
			get
			{
				return ResourceManager.GetString("Information", resourceCulture);
			}
		}
		
		public static string InitializingPinnedClips
		{
			get
			{
				return ResourceManager.GetString("InitializingPinnedClips", resourceCulture);
			}
		}
		
		public static string InputParameter
		{
			get
			{
				return ResourceManager.GetString("InputParameter", resourceCulture);
			}
		}
		
		public static string InputParameterCannotBeNull
		{
			get
			{
				return ResourceManager.GetString("InputParameterCannotBeNull", resourceCulture);
			}
		}
		
		public static string InstallationDate
		{
			get
			{
				return ResourceManager.GetString("InstallationDate", resourceCulture);
			}
		}
		
		public static string InternetIsNotAvailable
		{
			get
			{
				return ResourceManager.GetString("InternetIsNotAvailable", resourceCulture);
			}
		}
		
		public static string InvalidHtmlColorName
		{
			get
			{
				return ResourceManager.GetString("InvalidHtmlColorName", resourceCulture);
			}
		}
		
		public static string InvalidImageTitleFormat
		{
			get
			{
				return ResourceManager.GetString("InvalidImageTitleFormat", resourceCulture);
			}
		}
		
		public static string InvalidParameter
		{
			get
			{
				return ResourceManager.GetString("InvalidParameter", resourceCulture);
			}
		}
		
		public static string JavaFile
		{
			get
			{
				return ResourceManager.GetString("JavaFile", resourceCulture);
			}
		}
		
		public static string JavaScriptFile
		{
			get
			{
				return ResourceManager.GetString("JavaScriptFile", resourceCulture);
			}
		}
		
		public static string JoinNewestJourney
		{
			get
			{
				return ResourceManager.GetString("JoinNewestJourney", resourceCulture);
			}
		}
		
		public static string JoinOurBetaTestOfferToolTipMessage
		{
			get
			{
				return ResourceManager.GetString("JoinOurBetaTestOfferToolTipMessage", resourceCulture);
			}
		}
		
		public static string JoinOurBetaTestOfferToolTipTitle
		{
			get
			{
				return ResourceManager.GetString("JoinOurBetaTestOfferToolTipTitle", resourceCulture);
			}
		}
		
		public static string JsonFile
		{
			get
			{
				return ResourceManager.GetString("JsonFile", resourceCulture);
			}
		}
		
		public static string JspFile
		{
			get
			{
				return ResourceManager.GetString("JspFile", resourceCulture);
			}
		}
		
		public static string Label
		{
			get
			{
				return ResourceManager.GetString("Label", resourceCulture);
			}
		}
		
		public static string Language
		{
			get
			{
				return ResourceManager.GetString("Language", resourceCulture);
			}
		}
		
		public static string LanguagesToTranslate
		{
			get
			{
				return ResourceManager.GetString("LanguagesToTranslate", resourceCulture);
			}
		}
		
		public static string LatestClipCannotBeCreated
		{
			get
			{
				return ResourceManager.GetString("LatestClipCannotBeCreated", resourceCulture);
			}
		}
		
		public static string LatestClips
		{
			get
			{
				return ResourceManager.GetString("LatestClips", resourceCulture);
			}
		}
		
		public static string LatestClipsCanBeCreatedByCopying
		{
			get
			{
				return ResourceManager.GetString("LatestClipsCanBeCreatedByCopying", resourceCulture);
			}
		}
		
		public static string LatestClipsCannotBePinnedMessage
		{
			get
			{
				return ResourceManager.GetString("LatestClipsCannotBePinnedMessage", resourceCulture);
			}
		}
		
		public static string LightCompression
		{
			get
			{
				return ResourceManager.GetString("LightCompression", resourceCulture);
			}
		}
		
		public static string LoadDocument
		{
			get
			{
				return ResourceManager.GetString("LoadDocument", resourceCulture);
			}
		}
		
		public static string LoadingDocument
		{
			get
			{
				return ResourceManager.GetString("LoadingDocument", resourceCulture);
			}
		}
		
		public static string LoadingLatestClips
		{
			get
			{
				return ResourceManager.GetString("LoadingLatestClips", resourceCulture);
			}
		}
		
		public static string LoadingSavedClipsFromFolder
		{
			get
			{
				return ResourceManager.GetString("LoadingSavedClipsFromFolder", resourceCulture);
			}
		}
		
		public static string LockFolder
		{
			get
			{
				return ResourceManager.GetString("LockFolder", resourceCulture);
			}
		}
		
		public static string LogFile
		{
			get
			{
				return ResourceManager.GetString("LogFile", resourceCulture);
			}
		}
		
		public static string Login
		{
			get
			{
				return ResourceManager.GetString("Login", resourceCulture);
			}
		}
		
		public static string LoginForm
		{
			get
			{
				return ResourceManager.GetString("LoginForm", resourceCulture);
			}
		}
		
		public static string LogOut
		{
			get
			{
				return ResourceManager.GetString("LogOut", resourceCulture);
			}
		}
		
		/// <summary>
		/// LongDate, LongTime, ShortDate, ShortTime and StandardDate return label text. Nothing
		/// here passes them to date formatting, so they do not change how any date is printed.
		/// </summary>
		public static string LongDate
		{
			get
			{
				return ResourceManager.GetString("LongDate", resourceCulture);
			}
		}
		
		public static string LongTime
		{
			get
			{
				return ResourceManager.GetString("LongTime", resourceCulture);
			}
		}
		
		public static string MaintainItsPositionInList
		{
			get
			{
				return ResourceManager.GetString("MaintainItsPositionInList", resourceCulture);
			}
		}
		
		public static string MakeCapturedAreaTransparent
		{
			get
			{
				return ResourceManager.GetString("MakeCapturedAreaTransparent", resourceCulture);
			}
		}
		
		public static string MakeDonation
		{
			get
			{
				return ResourceManager.GetString("MakeDonation", resourceCulture);
			}
		}
		
		public static string Manager
		{
			get
			{
				return ResourceManager.GetString("Manager", resourceCulture);
			}
		}
		
		public static string ManagerMenuItem
		{
			get
			{
				return ResourceManager.GetString("ManagerMenuItem", resourceCulture);
			}
		}
		
		public static string Markdown2HTML
		{
			get
			{
				return ResourceManager.GetString("Markdown2HTML", resourceCulture);
			}
		}
		
		public static string Markdown2HTMLDescription
		{
			get
			{
				return ResourceManager.GetString("Markdown2HTMLDescription", resourceCulture);
			}
		}
		
		public static string Maximize
		{
			get
			{
				return ResourceManager.GetString("Maximize", resourceCulture);
			}
		}
		
		public static string MaximumSizeWarning
		{
			get
			{
				return ResourceManager.GetString("MaximumSizeWarning", resourceCulture);
			}
		}
		
		/// <summary>
		/// Holds a label, not a number. No maximum is read from this entry, and the count it
		/// describes is not kept in this class.
		/// </summary>
		public static string MaxNumberLatestClips
		{
			get
			{
				return ResourceManager.GetString("MaxNumberLatestClips", resourceCulture);
			}
		}
		
		public static string MaxNumberLatestClipsContextMenu
		{
			get
			{
				return ResourceManager.GetString("MaxNumberLatestClipsContextMenu", resourceCulture);
			}
		}
		
		public static string MaxNumberSearchResultsContextMenu
		{
			get
			{
				return ResourceManager.GetString("MaxNumberSearchResultsContextMenu", resourceCulture);
			}
		}
		
		public static string MaxResolution
		{
			get
			{
				return ResourceManager.GetString("MaxResolution", resourceCulture);
			}
		}
		
		/// <summary>
		/// The unit in the key name is only text. This class parses no duration and applies no
		/// limit.
		/// </summary>
		public static string MaxScreenRecordingDurationInSeconds
		{
			get
			{
				return ResourceManager.GetString("MaxScreenRecordingDurationInSeconds", resourceCulture);
			}
		}
		
		public static string MaxValueLength
		{
			get
			{
				return ResourceManager.GetString("MaxValueLength", resourceCulture);
			}
		}
		
		public static string MdFile
		{
			get
			{
				return ResourceManager.GetString("MdFile", resourceCulture);
			}
		}
		
		/// <summary>
		/// MemorySizeOverflowExceptionMessage and SizeOverflowExceptionMessage are two keys.
		/// Neither getter throws; each only returns the text a caller may place in an exception.
		/// </summary>
		public static string MemorySizeOverflowExceptionMessage
		{
			get
			{
				return ResourceManager.GetString("MemorySizeOverflowExceptionMessage", resourceCulture);
			}
		}
		
		public static string MenuEdit
		{
			get
			{
				return ResourceManager.GetString("MenuEdit", resourceCulture);
			}
		}
		
		public static string MenuVersion
		{
			get
			{
				return ResourceManager.GetString("MenuVersion", resourceCulture);
			}
		}
		
		public static string Metadata
		{
			get
			{
				return ResourceManager.GetString("Metadata", resourceCulture);
			}
		}
		
		public static string MicrosoftEdgeWebView2RuntimeInformation
		{
			get
			{
				return ResourceManager.GetString("MicrosoftEdgeWebView2RuntimeInformation", resourceCulture);
			}
		}
		
		public static string MicrosoftEdgeWebView2RuntimeMessage
		{
			get
			{
				return ResourceManager.GetString("MicrosoftEdgeWebView2RuntimeMessage", resourceCulture);
			}
		}
		
		public static string MicrosoftOfficeWordDocxDocument
		{
			get
			{
				return ResourceManager.GetString("MicrosoftOfficeWordDocxDocument", resourceCulture);
			}
		}
		
		public static string Minimize
		{
			get
			{
				return ResourceManager.GetString("Minimize", resourceCulture);
			}
		}
		
		public static string MinimizeToNotificationArea
		{
			get
			{
				return ResourceManager.GetString("MinimizeToNotificationArea", resourceCulture);
			}
		}
		
		public static string MinimizeToTaskbar
		{
			get
			{
				return ResourceManager.GetString("MinimizeToTaskbar", resourceCulture);
			}
		}
		
		public static string Modified
		{
			get
			{
				return ResourceManager.GetString("Modified", resourceCulture);
			}
		}
		
		public static string MostRecentVersionMessage
		{
			get
			{
				return ResourceManager.GetString("MostRecentVersionMessage", resourceCulture);
			}
		}
		
		public static string MoveClipsToFolderQuestion
		{
			get
			{
				return ResourceManager.GetString("MoveClipsToFolderQuestion", resourceCulture);
			}
		}
		
		public static string MoveDown
		{
			get
			{
				return ResourceManager.GetString("MoveDown", resourceCulture);
			}
		}
		
		public static string MoveFileToRecycleBin
		{
			get
			{
				return ResourceManager.GetString("MoveFileToRecycleBin", resourceCulture);
			}
		}
		
		public static string MoveFolderToRecycleBin
		{
			get
			{
				return ResourceManager.GetString("MoveFolderToRecycleBin", resourceCulture);
			}
		}
		
		public static string MoveItToTopOfList
		{
			get
			{
				return ResourceManager.GetString("MoveItToTopOfList", resourceCulture);
			}
		}
		
		public static string MoveTo
		{
			get
			{
				return ResourceManager.GetString("MoveTo", resourceCulture);
			}
		}
		
		public static string MoveToBottom
		{
			get
			{
				return ResourceManager.GetString("MoveToBottom", resourceCulture);
			}
		}
		
		public static string MoveToTop
		{
			get
			{
				return ResourceManager.GetString("MoveToTop", resourceCulture);
			}
		}
		
		public static string MoveUp
		{
			get
			{
				return ResourceManager.GetString("MoveUp", resourceCulture);
			}
		}
		
		public static string MyComputer
		{
			get
			{
				return ResourceManager.GetString("MyComputer", resourceCulture);
			}
		}
		
		public static string NewClip
		{
			get
			{
				return ResourceManager.GetString("NewClip", resourceCulture);
			}
		}
		
		public static string NewClipTitle
		{
			get
			{
				return ResourceManager.GetString("NewClipTitle", resourceCulture);
			}
		}
		
		public static string NewFolder
		{
			get
			{
				return ResourceManager.GetString("NewFolder", resourceCulture);
			}
		}
		
		public static string NewFolderIsChild
		{
			get
			{
				return ResourceManager.GetString("NewFolderIsChild", resourceCulture);
			}
		}
		
		public static string NewFolderIsRoot
		{
			get
			{
				return ResourceManager.GetString("NewFolderIsRoot", resourceCulture);
			}
		}
		
		public static string NewVersionIsAvailableMessage
		{
			get
			{
				return ResourceManager.GetString("NewVersionIsAvailableMessage", resourceCulture);
			}
		}
		
		public static string NewVersionIsAvailableMessageNote
		{
			get
			{
				return ResourceManager.GetString("NewVersionIsAvailableMessageNote", resourceCulture);
			}
		}
		
		public static string NewVersionIsAvailableTitle
		{
			get
			{
				return ResourceManager.GetString("NewVersionIsAvailableTitle", resourceCulture);
			}
		}
		
		public static string Next
		{
			get
			{
				return ResourceManager.GetString("Next", resourceCulture);
			}
		}
		
		public static string NextClip
		{
			get
			{
				return ResourceManager.GetString("NextClip", resourceCulture);
			}
		}
		
		public static string NextDifference
		{
			get
			{
				return ResourceManager.GetString("NextDifference", resourceCulture);
			}
		}
		
		/// <summary>
		/// No, Ok and Yes are looked up like any other entry. Their text follows Culture or the
		/// thread UI culture, not any system dialog language.
		/// </summary>
		public static string No
		{
			get
			{
				return ResourceManager.GetString("No", resourceCulture);
			}
		}
		
		public static string NoClips
		{
			get
			{
				return ResourceManager.GetString("NoClips", resourceCulture);
			}
		}
		
		public static string NoClipsSelected
		{
			get
			{
				return ResourceManager.GetString("NoClipsSelected", resourceCulture);
			}
		}
		
		public static string NoCompression
		{
			get
			{
				return ResourceManager.GetString("NoCompression", resourceCulture);
			}
		}
		
		public static string NoDelay
		{
			get
			{
				return ResourceManager.GetString("NoDelay", resourceCulture);
			}
		}
		
		public static string NoFilesSelected
		{
			get
			{
				return ResourceManager.GetString("NoFilesSelected", resourceCulture);
			}
		}
		
		public static string NoImages
		{
			get
			{
				return ResourceManager.GetString("NoImages", resourceCulture);
			}
		}
		
		public static string NoItemsSelected
		{
			get
			{
				return ResourceManager.GetString("NoItemsSelected", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key is matched as Normalcompression, with a lower-case c. An entry named
		/// NormalCompression would not be found, because IgnoreCase is left at its default of
		/// false.
		/// </summary>
		public static string Normalcompression
		{
			get
			{
				return ResourceManager.GetString("Normalcompression", resourceCulture);
			}
		}
		
		public static string NoSourceCodeForThisAction
		{
			get
			{
				return ResourceManager.GetString("NoSourceCodeForThisAction", resourceCulture);
			}
		}
		
		public static string NotAuthorized
		{
			get
			{
				return ResourceManager.GetString("NotAuthorized", resourceCulture);
			}
		}
		
		public static string Note
		{
			get
			{
				return ResourceManager.GetString("Note", resourceCulture);
			}
		}
		
		public static string NotificationsWarningsErrors
		{
			get
			{
				return ResourceManager.GetString("NotificationsWarningsErrors", resourceCulture);
			}
		}
		
		public static string NoTitle
		{
			get
			{
				return ResourceManager.GetString("NoTitle", resourceCulture);
			}
		}
		
		public static string Number
		{
			get
			{
				return ResourceManager.GetString("Number", resourceCulture);
			}
		}
		
		public static string NumberOfCharacters
		{
			get
			{
				return ResourceManager.GetString("NumberOfCharacters", resourceCulture);
			}
		}
		
		public static string NumberOfDays
		{
			get
			{
				return ResourceManager.GetString("NumberOfDays", resourceCulture);
			}
		}
		
		public static string NumberOfUsedCharacters
		{
			get
			{
				return ResourceManager.GetString("NumberOfUsedCharacters", resourceCulture);
			}
		}
		
		public static string NumberOfUsedClips
		{
			get
			{
				return ResourceManager.GetString("NumberOfUsedClips", resourceCulture);
			}
		}
		
		public static string OcrServiceText
		{
			get
			{
				return ResourceManager.GetString("OcrServiceText", resourceCulture);
			}
		}
		
		public static string Ok
		{
			get
			{
				return ResourceManager.GetString("Ok", resourceCulture);
			}
		}
		
		public static string OnlyDigitsAreAllowed
		{
			get
			{
				return ResourceManager.GetString("OnlyDigitsAreAllowed", resourceCulture);
			}
		}
		
		public static string Opacity
		{
			get
			{
				return ResourceManager.GetString("Opacity", resourceCulture);
			}
		}
		
		public static string OpenContent
		{
			get
			{
				return ResourceManager.GetString("OpenContent", resourceCulture);
			}
		}
		
		public static string OpenCopyMenu
		{
			get
			{
				return ResourceManager.GetString("OpenCopyMenu", resourceCulture);
			}
		}
		
		public static string OpenDocumentText
		{
			get
			{
				return ResourceManager.GetString("OpenDocumentText", resourceCulture);
			}
		}
		
		public static string OpenFile
		{
			get
			{
				return ResourceManager.GetString("OpenFile", resourceCulture);
			}
		}
		
		public static string OpenFileLocation
		{
			get
			{
				return ResourceManager.GetString("OpenFileLocation", resourceCulture);
			}
		}
		
		public static string OpenFolder
		{
			get
			{
				return ResourceManager.GetString("OpenFolder", resourceCulture);
			}
		}
		
		public static string OpenInAnotherApp
		{
			get
			{
				return ResourceManager.GetString("OpenInAnotherApp", resourceCulture);
			}
		}
		
		public static string OpenInBrowser
		{
			get
			{
				return ResourceManager.GetString("OpenInBrowser", resourceCulture);
			}
		}
		
		public static string OpenInBrowserGroup
		{
			get
			{
				return ResourceManager.GetString("OpenInBrowserGroup", resourceCulture);
			}
		}
		
		public static string OpenInEditor
		{
			get
			{
				return ResourceManager.GetString("OpenInEditor", resourceCulture);
			}
		}
		
		public static string OpenInViewer
		{
			get
			{
				return ResourceManager.GetString("OpenInViewer", resourceCulture);
			}
		}
		
		public static string OpenLogFileFolderTooltip
		{
			get
			{
				return ResourceManager.GetString("OpenLogFileFolderTooltip", resourceCulture);
			}
		}
		
		public static string OpenParentFolder
		{
			get
			{
				return ResourceManager.GetString("OpenParentFolder", resourceCulture);
			}
		}
		
		public static string OpenPasteMenuWithFormatting
		{
			get
			{
				return ResourceManager.GetString("OpenPasteMenuWithFormatting", resourceCulture);
			}
		}
		
		public static string OpenPasteMenuWithoutFormatting
		{
			get
			{
				return ResourceManager.GetString("OpenPasteMenuWithoutFormatting", resourceCulture);
			}
		}
		
		public static string OpenPinnedClips
		{
			get
			{
				return ResourceManager.GetString("OpenPinnedClips", resourceCulture);
			}
		}
		
		public static string OpenRecentClipInEditor
		{
			get
			{
				return ResourceManager.GetString("OpenRecentClipInEditor", resourceCulture);
			}
		}
		
		public static string OpenSettings
		{
			get
			{
				return ResourceManager.GetString("OpenSettings", resourceCulture);
			}
		}
		
		public static string OpenWith
		{
			get
			{
				return ResourceManager.GetString("OpenWith", resourceCulture);
			}
		}
		
		public static string OptionalPasteSettings
		{
			get
			{
				return ResourceManager.GetString("OptionalPasteSettings", resourceCulture);
			}
		}
		
		public static string Options
		{
			get
			{
				return ResourceManager.GetString("Options", resourceCulture);
			}
		}
		
		public static string OriginalSize
		{
			get
			{
				return ResourceManager.GetString("OriginalSize", resourceCulture);
			}
		}
		
		public static string OutputCurrency
		{
			get
			{
				return ResourceManager.GetString("OutputCurrency", resourceCulture);
			}
		}
		
		public static string OutputFileLocation
		{
			get
			{
				return ResourceManager.GetString("OutputFileLocation", resourceCulture);
			}
		}
		
		public static string OutputImage
		{
			get
			{
				return ResourceManager.GetString("OutputImage", resourceCulture);
			}
		}
		
		public static string OverrideDPIOptionInfo
		{
			get
			{
				return ResourceManager.GetString("OverrideDPIOptionInfo", resourceCulture);
			}
		}
		
		public static string OverrideHighDpiScalingBehavior
		{
			get
			{
				return ResourceManager.GetString("OverrideHighDpiScalingBehavior", resourceCulture);
			}
		}
		
		public static string ParameterIsNullOrEmpty
		{
			get
			{
				return ResourceManager.GetString("ParameterIsNullOrEmpty", resourceCulture);
			}
		}
		
		public static string ParameterType
		{
			get
			{
				return ResourceManager.GetString("ParameterType", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returns a label only. The getter reads no credential and stores nothing.
		/// </summary>
		public static string Password
		{
			get
			{
				return ResourceManager.GetString("Password", resourceCulture);
			}
		}
		
		public static string PasswordNotSpecified
		{
			get
			{
				return ResourceManager.GetString("PasswordNotSpecified", resourceCulture);
			}
		}
		
		public static string PasswordsDoNotMatch
		{
			get
			{
				return ResourceManager.GetString("PasswordsDoNotMatch", resourceCulture);
			}
		}
		
		/// <summary>
		/// The lookup key is PastAsFile exactly. It is not the same key as any Paste entry, so the
		/// Paste texts do not serve as its fallback.
		/// </summary>
		public static string PastAsFile
		{
			get
			{
				return ResourceManager.GetString("PastAsFile", resourceCulture);
			}
		}
		
		public static string Paste
		{
			get
			{
				return ResourceManager.GetString("Paste", resourceCulture);
			}
		}
		
		public static string PasteAsGuest
		{
			get
			{
				return ResourceManager.GetString("PasteAsGuest", resourceCulture);
			}
		}
		
		public static string PasteExpiration
		{
			get
			{
				return ResourceManager.GetString("PasteExpiration", resourceCulture);
			}
		}
		
		public static string PasteExposure
		{
			get
			{
				return ResourceManager.GetString("PasteExposure", resourceCulture);
			}
		}
		
		public static string PasteImage
		{
			get
			{
				return ResourceManager.GetString("PasteImage", resourceCulture);
			}
		}
		
		public static string PasteMenuInformation
		{
			get
			{
				return ResourceManager.GetString("PasteMenuInformation", resourceCulture);
			}
		}
		
		public static string PasteMenuMessage
		{
			get
			{
				return ResourceManager.GetString("PasteMenuMessage", resourceCulture);
			}
		}
		
		public static string PasteMenuShortcutKeys
		{
			get
			{
				return ResourceManager.GetString("PasteMenuShortcutKeys", resourceCulture);
			}
		}
		
		public static string PasteNameTitle
		{
			get
			{
				return ResourceManager.GetString("PasteNameTitle", resourceCulture);
			}
		}
		
		public static string PasteSettings
		{
			get
			{
				return ResourceManager.GetString("PasteSettings", resourceCulture);
			}
		}
		
		public static string PasteTitle
		{
			get
			{
				return ResourceManager.GetString("PasteTitle", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside Strings, the simple name Path resolves to this string property. Path helpers used
		/// in this class must be written as global::System.IO.Path.
		/// </summary>
		public static string Path
		{
			get
			{
				return ResourceManager.GetString("Path", resourceCulture);
			}
		}
		
		public static string PauseClipboardMonitor
		{
			get
			{
				return ResourceManager.GetString("PauseClipboardMonitor", resourceCulture);
			}
		}
		
		public static string PdfConverterInvalidOperationErrorMessage
		{
			get
			{
				return ResourceManager.GetString("PdfConverterInvalidOperationErrorMessage", resourceCulture);
			}
		}
		
		public static string PdfDocument
		{
			get
			{
				return ResourceManager.GetString("PdfDocument", resourceCulture);
			}
		}
		
		public static string Phone
		{
			get
			{
				return ResourceManager.GetString("Phone", resourceCulture);
			}
		}
		
		public static string PhpFile
		{
			get
			{
				return ResourceManager.GetString("PhpFile", resourceCulture);
			}
		}
		
		public static string PinClip
		{
			get
			{
				return ResourceManager.GetString("PinClip", resourceCulture);
			}
		}
		
		public static string PinClips
		{
			get
			{
				return ResourceManager.GetString("PinClips", resourceCulture);
			}
		}
		
		public static string PinnedClips
		{
			get
			{
				return ResourceManager.GetString("PinnedClips", resourceCulture);
			}
		}
		
		public static string Placeholder
		{
			get
			{
				return ResourceManager.GetString("Placeholder", resourceCulture);
			}
		}
		
		public static string PlaceholderMaxLengthMessage
		{
			get
			{
				return ResourceManager.GetString("PlaceholderMaxLengthMessage", resourceCulture);
			}
		}
		
		public static string Placeholders
		{
			get
			{
				return ResourceManager.GetString("Placeholders", resourceCulture);
			}
		}
		
		public static string PlainTextDocumentName
		{
			get
			{
				return ResourceManager.GetString("PlainTextDocumentName", resourceCulture);
			}
		}
		
		public static string PlayIntroductionVideoMessage
		{
			get
			{
				return ResourceManager.GetString("PlayIntroductionVideoMessage", resourceCulture);
			}
		}
		
		public static string PleaseSelect
		{
			get
			{
				return ResourceManager.GetString("PleaseSelect", resourceCulture);
			}
		}
		
		public static string PleaseWait
		{
			get
			{
				return ResourceManager.GetString("PleaseWait", resourceCulture);
			}
		}
		
		public static string PlFile
		{
			get
			{
				return ResourceManager.GetString("PlFile", resourceCulture);
			}
		}
		
		public static string Position
		{
			get
			{
				return ResourceManager.GetString("Position", resourceCulture);
			}
		}
		
		public static string PressAltToChangeContour
		{
			get
			{
				return ResourceManager.GetString("PressAltToChangeContour", resourceCulture);
			}
		}
		
		public static string PressKeyToAfterCapturing
		{
			get
			{
				return ResourceManager.GetString("PressKeyToAfterCapturing", resourceCulture);
			}
		}
		
		public static string PressShortcutKey
		{
			get
			{
				return ResourceManager.GetString("PressShortcutKey", resourceCulture);
			}
		}
		
		public static string Preview
		{
			get
			{
				return ResourceManager.GetString("Preview", resourceCulture);
			}
		}
		
		public static string PreviousClip
		{
			get
			{
				return ResourceManager.GetString("PreviousClip", resourceCulture);
			}
		}
		
		public static string PreviousDifference
		{
			get
			{
				return ResourceManager.GetString("PreviousDifference", resourceCulture);
			}
		}
		
		public static string PrimaryCurrency
		{
			get
			{
				return ResourceManager.GetString("PrimaryCurrency", resourceCulture);
			}
		}
		
		public static string PrimaryFolder
		{
			get
			{
				return ResourceManager.GetString("PrimaryFolder", resourceCulture);
			}
		}
		
		public static string Print
		{
			get
			{
				return ResourceManager.GetString("Print", resourceCulture);
			}
		}
		
		public static string Private
		{
			get
			{
				return ResourceManager.GetString("Private", resourceCulture);
			}
		}
		
		public static string Processing
		{
			get
			{
				return ResourceManager.GetString("Processing", resourceCulture);
			}
		}
		
		public static string ProgrammingLanguage
		{
			get
			{
				return ResourceManager.GetString("ProgrammingLanguage", resourceCulture);
			}
		}
		
		public static string ProgressInSeconds
		{
			get
			{
				return ResourceManager.GetString("ProgressInSeconds", resourceCulture);
			}
		}
		
		public static string ProMembersOnly
		{
			get
			{
				return ResourceManager.GetString("ProMembersOnly", resourceCulture);
			}
		}
		
		public static string Properties
		{
			get
			{
				return ResourceManager.GetString("Properties", resourceCulture);
			}
		}
		
		public static string ProtectedClipsCannotBePinnedMessage
		{
			get
			{
				return ResourceManager.GetString("ProtectedClipsCannotBePinnedMessage", resourceCulture);
			}
		}
		
		public static string ProtectedFolderIsAlreadyExistsInDirectory
		{
			get
			{
				return ResourceManager.GetString("ProtectedFolderIsAlreadyExistsInDirectory", resourceCulture);
			}
		}
		
		public static string ProtectFolder
		{
			get
			{
				return ResourceManager.GetString("ProtectFolder", resourceCulture);
			}
		}
		
		public static string ProtectionIsProhibited
		{
			get
			{
				return ResourceManager.GetString("ProtectionIsProhibited", resourceCulture);
			}
		}
		
		public static string ProtectionIsUnnecessary
		{
			get
			{
				return ResourceManager.GetString("ProtectionIsUnnecessary", resourceCulture);
			}
		}
		
		public static string Public
		{
			get
			{
				return ResourceManager.GetString("Public", resourceCulture);
			}
		}
		
		public static string PurchaseLicense
		{
			get
			{
				return ResourceManager.GetString("PurchaseLicense", resourceCulture);
			}
		}
		
		public static string PyFile
		{
			get
			{
				return ResourceManager.GetString("PyFile", resourceCulture);
			}
		}
		
		public static string Question
		{
			get
			{
				return ResourceManager.GetString("Question", resourceCulture);
			}
		}
		
		public static string ReadUpdateReleaseNotes
		{
			get
			{
				return ResourceManager.GetString("ReadUpdateReleaseNotes", resourceCulture);
			}
		}
		
		public static string RecoverClipboard
		{
			get
			{
				return ResourceManager.GetString("RecoverClipboard", resourceCulture);
			}
		}
		
		public static string RedHotkeysAreNotRegistered
		{
			get
			{
				return ResourceManager.GetString("RedHotkeysAreNotRegistered", resourceCulture);
			}
		}
		
		public static string ReEnterPassword
		{
			get
			{
				return ResourceManager.GetString("ReEnterPassword", resourceCulture);
			}
		}
		
		public static string Refresh
		{
			get
			{
				return ResourceManager.GetString("Refresh", resourceCulture);
			}
		}
		
		public static string Refreshing
		{
			get
			{
				return ResourceManager.GetString("Refreshing", resourceCulture);
			}
		}
		
		public static string RegFile
		{
			get
			{
				return ResourceManager.GetString("RegFile", resourceCulture);
			}
		}
		
		public static string Reject
		{
			get
			{
				return ResourceManager.GetString("Reject", resourceCulture);
			}
		}
		
		/// <summary>
		/// ReloadDocument is separate from LoadDocument and LoadingDocument. Each is its own
		/// lookup, with no shared prefix logic.
		/// </summary>
		public static string ReloadDocument
		{
			get
			{
				return ResourceManager.GetString("ReloadDocument", resourceCulture);
			}
		}
		
		public static string RememberAction
		{
			get
			{
				return ResourceManager.GetString("RememberAction", resourceCulture);
			}
		}
		
		public static string RemoveAllLatestClipsOnProgramExit
		{
			get
			{
				return ResourceManager.GetString("RemoveAllLatestClipsOnProgramExit", resourceCulture);
			}
		}
		
		public static string RemoveFolderProtection
		{
			get
			{
				return ResourceManager.GetString("RemoveFolderProtection", resourceCulture);
			}
		}
		
		public static string RemovePrimaryFolder
		{
			get
			{
				return ResourceManager.GetString("RemovePrimaryFolder", resourceCulture);
			}
		}
		
		public static string RenameClip
		{
			get
			{
				return ResourceManager.GetString("RenameClip", resourceCulture);
			}
		}
		
		public static string RenameFolder
		{
			get
			{
				return ResourceManager.GetString("RenameFolder", resourceCulture);
			}
		}
		
		public static string RenameRootFolderMessage
		{
			get
			{
				return ResourceManager.GetString("RenameRootFolderMessage", resourceCulture);
			}
		}
		
		public static string RenameShortcut
		{
			get
			{
				return ResourceManager.GetString("RenameShortcut", resourceCulture);
			}
		}
		
		public static string ReplaceWith
		{
			get
			{
				return ResourceManager.GetString("ReplaceWith", resourceCulture);
			}
		}
		
		public static string ReportAProblem
		{
			get
			{
				return ResourceManager.GetString("ReportAProblem", resourceCulture);
			}
		}
		
		public static string ReportEmailInformation
		{
			get
			{
				return ResourceManager.GetString("ReportEmailInformation", resourceCulture);
			}
		}

		/// <summary>
		/// The ReportProblem entries are looked up one by one. A culture that translates only some
		/// of them shows the rest in the neutral text, since fallback works per key.
		/// </summary>
		public static string ReportProblemDescription
		{
			get
			{
				return ResourceManager.GetString("ReportProblemDescription", resourceCulture);
			}
		}
		
		public static string ReportProblemInformation
		{
			get
			{
				return ResourceManager.GetString("ReportProblemInformation", resourceCulture);
			}
		}
		
		public static string ReportProblemName
		{
			get
			{
				return ResourceManager.GetString("ReportProblemName", resourceCulture);
			}
		}

		public static string ReportProblemSenderEmail
		{
			get
			{
				return ResourceManager.GetString("ReportProblemSenderEmail", resourceCulture);
			}
		}
		
		public static string ReportProblemSenderName
		{
			get
			{
				return ResourceManager.GetString("ReportProblemSenderName", resourceCulture);
			}
		}
		
		public static string ReportProblemText
		{
			get
			{
				return ResourceManager.GetString("ReportProblemText", resourceCulture);
			}
		}
		
		public static string ReportProblemTitle
		{
			get
			{
				return ResourceManager.GetString("ReportProblemTitle", resourceCulture);
			}
		}
		
		public static string ReportProblemType
		{
			get
			{
				return ResourceManager.GetString("ReportProblemType", resourceCulture);
			}
		}
		
		public static string ReportSenderNameInformation
		{
			get
			{
				return ResourceManager.GetString("ReportSenderNameInformation", resourceCulture);
			}
		}
		
		public static string RequestForGoogleDrivePermission
		{
			get
			{
				return ResourceManager.GetString("RequestForGoogleDrivePermission", resourceCulture);
			}
		}
		
		public static string RequiredDotNetFrameworkIsMissing
		{
			get
			{
				return ResourceManager.GetString("RequiredDotNetFrameworkIsMissing", resourceCulture);
			}
		}
		
		public static string Reset
		{
			get
			{
				return ResourceManager.GetString("Reset", resourceCulture);
			}
		}
		
		public static string ResetAllHotkeysToDefaults
		{
			get
			{
				return ResourceManager.GetString("ResetAllHotkeysToDefaults", resourceCulture);
			}
		}
		
		public static string ResetMainWindowLocation
		{
			get
			{
				return ResourceManager.GetString("ResetMainWindowLocation", resourceCulture);
			}
		}
		
		public static string ResetMainWindowLocationTooltip
		{
			get
			{
				return ResourceManager.GetString("ResetMainWindowLocationTooltip", resourceCulture);
			}
		}
		
		public static string ResizeImageGroup
		{
			get
			{
				return ResourceManager.GetString("ResizeImageGroup", resourceCulture);
			}
		}
		
		/// <summary>
		/// This entry is looked up through the same manager as every other. If the resource set
		/// itself cannot be found, GetString throws before this text can be read, so it cannot
		/// describe that failure.
		/// </summary>
		public static string ResourceNotFound
		{
			get
			{
				return ResourceManager.GetString("ResourceNotFound", resourceCulture);
			}
		}
		
		public static string RestartVelriNiaMessage
		{
			get
			{
				return ResourceManager.GetString("RestartVelriNiaMessage", resourceCulture);
			}
		}
		
		public static string Restore
		{
			get
			{
				return ResourceManager.GetString("Restore", resourceCulture);
			}
		}
		
		public static string RestorePreviousVersion
		{
			get
			{
				return ResourceManager.GetString("RestorePreviousVersion", resourceCulture);
			}
		}
		
		public static string RestorePreviousVersionDescription
		{
			get
			{
				return ResourceManager.GetString("RestorePreviousVersionDescription", resourceCulture);
			}
		}
		
		public static string Result
		{
			get
			{
				return ResourceManager.GetString("Result", resourceCulture);
			}
		}
		
		public static string ResultIsUndefined
		{
			get
			{
				return ResourceManager.GetString("ResultIsUndefined", resourceCulture);
			}
		}
		
		public static string Retry
		{
			get
			{
				return ResourceManager.GetString("Retry", resourceCulture);
			}
		}
		
		/// <summary>
		/// A null from any getter in this class means its key was absent from every culture
		/// searched. It does not mean this entry's text.
		/// </summary>
		public static string ReturnedValueIsNull
		{
			get
			{
				return ResourceManager.GetString("ReturnedValueIsNull", resourceCulture);
			}
		}
		
		public static string Rewrite
		{
			get
			{
				return ResourceManager.GetString("Rewrite", resourceCulture);
			}
		}
		
		public static string RichTextDocumentName
		{
			get
			{
				return ResourceManager.GetString("RichTextDocumentName", resourceCulture);
			}
		}
		
		public static string RichTextDocumentText
		{
			get
			{
				return ResourceManager.GetString("RichTextDocumentText", resourceCulture);
			}
		}
		
		public static string RotateGroup
		{
			get
			{
				return ResourceManager.GetString("RotateGroup", resourceCulture);
			}
		}
		
		public static string Rows
		{
			get
			{
				return ResourceManager.GetString("Rows", resourceCulture);
			}
		}
		
		/// <summary>
		/// This entry and SupportVelriNiaPlusMessage sit out of the alphabetical sequence described
		/// on the class. Position has no effect, because lookup depends only on the key string.
		/// </summary>
		public static string RunVelriNiaWithAdminPrivileges
		{
			get
			{
				return ResourceManager.GetString("RunVelriNiaWithAdminPrivileges", resourceCulture);
			}
		}
		
		public static string RunCode
		{
			get
			{
				return ResourceManager.GetString("RunCode", resourceCulture);
			}
		}
		
		public static string SameFileName
		{
			get
			{
				return ResourceManager.GetString("SameFileName", resourceCulture);
			}
		}
		
		public static string Sample
		{
			get
			{
				return ResourceManager.GetString("Sample", resourceCulture);
			}
		}
		
		public static string Save
		{
			get
			{
				return ResourceManager.GetString("Save", resourceCulture);
			}
		}
		
		public static string SaveAs
		{
			get
			{
				return ResourceManager.GetString("SaveAs", resourceCulture);
			}
		}
		
		public static string SaveClip
		{
			get
			{
				return ResourceManager.GetString("SaveClip", resourceCulture);
			}
		}
		
		public static string SaveClips
		{
			get
			{
				return ResourceManager.GetString("SaveClips", resourceCulture);
			}
		}
		
		public static string SavedClips
		{
			get
			{
				return ResourceManager.GetString("SavedClips", resourceCulture);
			}
		}
		
		public static string SavedFolderIsAlreadyExistsInDirectory
		{
			get
			{
				return ResourceManager.GetString("SavedFolderIsAlreadyExistsInDirectory", resourceCulture);
			}
		}
		
		public static string SaveLatestClips
		{
			get
			{
				return ResourceManager.GetString("SaveLatestClips", resourceCulture);
			}
		}
		
		/// <summary>
		/// SaveLatestClipsNote1 and SaveLatestClipsNote2 are two fixed keys. The digits are part of
		/// the names, so a third note needs its own entry and property.
		/// </summary>
		public static string SaveLatestClipsNote1
		{
			get
			{
				return ResourceManager.GetString("SaveLatestClipsNote1", resourceCulture);
			}
		}
		
		public static string SaveLatestClipsNote2
		{
			get
			{
				return ResourceManager.GetString("SaveLatestClipsNote2", resourceCulture);
			}
		}
		
		public static string SaveRecentClipAsFile
		{
			get
			{
				return ResourceManager.GetString("SaveRecentClipAsFile", resourceCulture);
			}
		}
		
		/// <summary>
		/// The ScalingOption entries are labels only. Selecting one changes no scaling here.
		/// </summary>
		public static string ScalingOptionApplication
		{
			get
			{
				return ResourceManager.GetString("ScalingOptionApplication", resourceCulture);
			}
		}
		
		public static string ScalingOptionSystem
		{
			get
			{
				return ResourceManager.GetString("ScalingOptionSystem", resourceCulture);
			}
		}
		
		public static string ScalingOptionSystemEnhanced
		{
			get
			{
				return ResourceManager.GetString("ScalingOptionSystemEnhanced", resourceCulture);
			}
		}
		
		public static string ScreenRecording
		{
			get
			{
				return ResourceManager.GetString("ScreenRecording", resourceCulture);
			}
		}
		
		public static string ScreenRecordingFeatureIsNotAvailableMessage
		{
			get
			{
				return ResourceManager.GetString("ScreenRecordingFeatureIsNotAvailableMessage", resourceCulture);
			}
		}
		
		public static string ScreenRecordingGifImage
		{
			get
			{
				return ResourceManager.GetString("ScreenRecordingGifImage", resourceCulture);
			}
		}
		
		public static string ScreenRecordingIsRunning
		{
			get
			{
				return ResourceManager.GetString("ScreenRecordingIsRunning", resourceCulture);
			}
		}
		
		public static string ScreenRecordingMp4Video
		{
			get
			{
				return ResourceManager.GetString("ScreenRecordingMp4Video", resourceCulture);
			}
		}
		
		public static string Screenshot
		{
			get
			{
				return ResourceManager.GetString("Screenshot", resourceCulture);
			}
		}
		
		public static string ScreenshotApplyAction
		{
			get
			{
				return ResourceManager.GetString("ScreenshotApplyAction", resourceCulture);
			}
		}
		
		public static string ScreenshotErrorMessage
		{
			get
			{
				return ResourceManager.GetString("ScreenshotErrorMessage", resourceCulture);
			}
		}
		
		public static string ScreenshotExtractText
		{
			get
			{
				return ResourceManager.GetString("ScreenshotExtractText", resourceCulture);
			}
		}
		
		public static string ScreenshotOpenEditor
		{
			get
			{
				return ResourceManager.GetString("ScreenshotOpenEditor", resourceCulture);
			}
		}
		
		public static string Screenshots
		{
			get
			{
				return ResourceManager.GetString("Screenshots", resourceCulture);
			}
		}
		
		public static string ScreenshotSaveAsFile
		{
			get
			{
				return ResourceManager.GetString("ScreenshotSaveAsFile", resourceCulture);
			}
		}
		
		public static string ScreenshotUploadImage
		{
			get
			{
				return ResourceManager.GetString("ScreenshotUploadImage", resourceCulture);
			}
		}
		
		/// <summary>
		/// The ScrollToViewOther entries are parallel keys, one per list kind. Each is independent,
		/// so a list kind with no entry here has no text of its own to use.
		/// </summary>
		public static string ScrollToViewOtherClips
		{
			get
			{
				return ResourceManager.GetString("ScrollToViewOtherClips", resourceCulture);
			}
		}
		
		public static string ScrollToViewOtherEmojis
		{
			get
			{
				return ResourceManager.GetString("ScrollToViewOtherEmojis", resourceCulture);
			}
		}
		
		public static string ScrollToViewOtherExtensions
		{
			get
			{
				return ResourceManager.GetString("ScrollToViewOtherExtensions", resourceCulture);
			}
		}
		
		public static string ScrollToViewOtherLanguages
		{
			get
			{
				return ResourceManager.GetString("ScrollToViewOtherLanguages", resourceCulture);
			}
		}
		
		public static string ScrollToViewOtherLatestClips
		{
			get
			{
				return ResourceManager.GetString("ScrollToViewOtherLatestClips", resourceCulture);
			}
		}
		
		public static string ScrollToViewOtherPinnedClips
		{
			get
			{
				return ResourceManager.GetString("ScrollToViewOtherPinnedClips", resourceCulture);
			}
		}
		
		public static string Search
		{
			get
			{
				return ResourceManager.GetString("Search", resourceCulture);
			}
		}
		
		public static string SearchClips
		{
			get
			{
				return ResourceManager.GetString("SearchClips", resourceCulture);
			}
		}
		
		public static string SearchEmoji
		{
			get
			{
				return ResourceManager.GetString("SearchEmoji", resourceCulture);
			}
		}
		
		public static string SearchExtensions
		{
			get
			{
				return ResourceManager.GetString("SearchExtensions", resourceCulture);
			}
		}
		
		public static string SearchForApplication
		{
			get
			{
				return ResourceManager.GetString("SearchForApplication", resourceCulture);
			}
		}
		
		public static string SearchForExecutableFile
		{
			get
			{
				return ResourceManager.GetString("SearchForExecutableFile", resourceCulture);
			}
		}
		
		public static string SearchGroup
		{
			get
			{
				return ResourceManager.GetString("SearchGroup", resourceCulture);
			}
		}
		
		public static string Searching
		{
			get
			{
				return ResourceManager.GetString("Searching", resourceCulture);
			}
		}
		
		public static string SearchLanguage
		{
			get
			{
				return ResourceManager.GetString("SearchLanguage", resourceCulture);
			}
		}
		
		public static string Second
		{
			get
			{
				return ResourceManager.GetString("Second", resourceCulture);
			}
		}
		
		public static string SecondImage
		{
			get
			{
				return ResourceManager.GetString("SecondImage", resourceCulture);
			}
		}
		
		public static string Seconds
		{
			get
			{
				return ResourceManager.GetString("Seconds", resourceCulture);
			}
		}
		
		public static string SelectClipsFolderText
		{
			get
			{
				return ResourceManager.GetString("SelectClipsFolderText", resourceCulture);
			}
		}
		
		public static string SelectedArea
		{
			get
			{
				return ResourceManager.GetString("SelectedArea", resourceCulture);
			}
		}
		
		public static string SelectedAreaIsTooSmall
		{
			get
			{
				return ResourceManager.GetString("SelectedAreaIsTooSmall", resourceCulture);
			}
		}
		
		public static string SelectedLanguage
		{
			get
			{
				return ResourceManager.GetString("SelectedLanguage", resourceCulture);
			}
		}
		
		public static string SelectExpectedLanguage
		{
			get
			{
				return ResourceManager.GetString("SelectExpectedLanguage", resourceCulture);
			}
		}
		
		public static string SelectFolder
		{
			get
			{
				return ResourceManager.GetString("SelectFolder", resourceCulture);
			}
		}
		
		public static string SelectFolderDialogForbiddenLocationMessage
		{
			get
			{
				return ResourceManager.GetString("SelectFolderDialogForbiddenLocationMessage", resourceCulture);
			}
		}
		
		public static string SelectFolderForActions
		{
			get
			{
				return ResourceManager.GetString("SelectFolderForActions", resourceCulture);
			}
		}
		
		public static string SelectFontAndColor
		{
			get
			{
				return ResourceManager.GetString("SelectFontAndColor", resourceCulture);
			}
		}
		
		public static string SelectLanguageToTranslateText
		{
			get
			{
				return ResourceManager.GetString("SelectLanguageToTranslateText", resourceCulture);
			}
		}
		
		public static string SelectNewClipType
		{
			get
			{
				return ResourceManager.GetString("SelectNewClipType", resourceCulture);
			}
		}
		
		public static string SelectOneFileOrSeveralFilesOfTheSameType
		{
			get
			{
				return ResourceManager.GetString("SelectOneFileOrSeveralFilesOfTheSameType", resourceCulture);
			}
		}
		
		public static string SelectOutputFileLocation
		{
			get
			{
				return ResourceManager.GetString("SelectOutputFileLocation", resourceCulture);
			}
		}
		
		public static string SelectSavedFolder
		{
			get
			{
				return ResourceManager.GetString("SelectSavedFolder", resourceCulture);
			}
		}
		
		public static string SelectWatermarkImage
		{
			get
			{
				return ResourceManager.GetString("SelectWatermarkImage", resourceCulture);
			}
		}
		
		public static string Send
		{
			get
			{
				return ResourceManager.GetString("Send", resourceCulture);
			}
		}
		
		public static string SendClipToPastebin
		{
			get
			{
				return ResourceManager.GetString("SendClipToPastebin", resourceCulture);
			}
		}
		
		public static string SendGoogleAnalyticsOptionText
		{
			get
			{
				return ResourceManager.GetString("SendGoogleAnalyticsOptionText", resourceCulture);
			}
		}
		
		public static string SendGoogleAnalyticsOptionTooltipText
		{
			get
			{
				return ResourceManager.GetString("SendGoogleAnalyticsOptionTooltipText", resourceCulture);
			}
		}
		
		public static string SendReport
		{
			get
			{
				return ResourceManager.GetString("SendReport", resourceCulture);
			}
		}
		
		public static string SetPrimaryFolder
		{
			get
			{
				return ResourceManager.GetString("SetPrimaryFolder", resourceCulture);
			}
		}
		
		public static string Settings
		{
			get
			{
				return ResourceManager.GetString("Settings", resourceCulture);
			}
		}
		
		public static string SettingsFileWasCreated
		{
			get
			{
				return ResourceManager.GetString("SettingsFileWasCreated", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key is matched exactly as SettingsRequestedRecommened. Renaming the resource entry
		/// without also changing this string makes the getter return null.
		/// </summary>
		public static string SettingsRequestedRecommened
		{
			get
			{
				return ResourceManager.GetString("SettingsRequestedRecommened", resourceCulture);
			}
		}
		
		public static string SettingsRequestedRestart
		{
			get
			{
				return ResourceManager.GetString("SettingsRequestedRestart", resourceCulture);
			}
		}
		
		public static string ShareUsOnFacebook
		{
			get
			{
				return ResourceManager.GetString("ShareUsOnFacebook", resourceCulture);
			}
		}
		
		public static string Shortcut
		{
			get
			{
				return ResourceManager.GetString("Shortcut", resourceCulture);
			}
		}
		
		public static string ShortcutAlreadyExists
		{
			get
			{
				return ResourceManager.GetString("ShortcutAlreadyExists", resourceCulture);
			}
		}
		
		public static string ShortDate
		{
			get
			{
				return ResourceManager.GetString("ShortDate", resourceCulture);
			}
		}
		
		public static string ShortTime
		{
			get
			{
				return ResourceManager.GetString("ShortTime", resourceCulture);
			}
		}
		
		public static string ShowActionsMenu
		{
			get
			{
				return ResourceManager.GetString("ShowActionsMenu", resourceCulture);
			}
		}
		
		public static string ShowEmojisInPasteMenu
		{
			get
			{
				return ResourceManager.GetString("ShowEmojisInPasteMenu", resourceCulture);
			}
		}
		
		public static string ShowFeatureNotifications
		{
			get
			{
				return ResourceManager.GetString("ShowFeatureNotifications", resourceCulture);
			}
		}
		
		public static string ShowInFolder
		{
			get
			{
				return ResourceManager.GetString("ShowInFolder", resourceCulture);
			}
		}
		
		public static string ShowIntroduction
		{
			get
			{
				return ResourceManager.GetString("ShowIntroduction", resourceCulture);
			}
		}
		
		/// <summary>
		/// ShowLastClipContenText and ShowLastClipContenTooltip share a stem but are two entries.
		/// The stem is part of both key strings as written and must match the resource names.
		/// </summary>
		public static string ShowLastClipContenText
		{
			get
			{
				return ResourceManager.GetString("ShowLastClipContenText", resourceCulture);
			}
		}
		
		public static string ShowLastClipContenTooltip
		{
			get
			{
				return ResourceManager.GetString("ShowLastClipContenTooltip", resourceCulture);
			}
		}
		
		public static string ShowMoreCopyMenuExtensions
		{
			get
			{
				return ResourceManager.GetString("ShowMoreCopyMenuExtensions", resourceCulture);
			}
		}
		
		public static string ShowMorePinnedClips
		{
			get
			{
				return ResourceManager.GetString("ShowMorePinnedClips", resourceCulture);
			}
		}
		
		public static string ShowNewlyCreatedClipInPreview
		{
			get
			{
				return ResourceManager.GetString("ShowNewlyCreatedClipInPreview", resourceCulture);
			}
		}
		
		public static string ShowProperties
		{
			get
			{
				return ResourceManager.GetString("ShowProperties", resourceCulture);
			}
		}
		
		public static string ShowTranslateMenu
		{
			get
			{
				return ResourceManager.GetString("ShowTranslateMenu", resourceCulture);
			}
		}
		
		public static string ShowWalkthrough
		{
			get
			{
				return ResourceManager.GetString("ShowWalkthrough", resourceCulture);
			}
		}
		
		public static string SignInSignUp2ProOrPlus
		{
			get
			{
				return ResourceManager.GetString("SignInSignUp2ProOrPlus", resourceCulture);
			}
		}
		
		public static string SignUp
		{
			get
			{
				return ResourceManager.GetString("SignUp", resourceCulture);
			}
		}
		
		public static string SignUpForBeta
		{
			get
			{
				return ResourceManager.GetString("SignUpForBeta", resourceCulture);
			}
		}
		
		public static string SimplifyFormatting
		{
			get
			{
				return ResourceManager.GetString("SimplifyFormatting", resourceCulture);
			}
		}
		
		/// <summary>
		/// SingInError and SingInWelcome use the key strings exactly as written. Entries spelled
		/// differently are not found by these getters.
		/// </summary>
		public static string SingInError
		{
			get
			{
				return ResourceManager.GetString("SingInError", resourceCulture);
			}
		}
		
		public static string SingInWelcome
		{
			get
			{
				return ResourceManager.GetString("SingInWelcome", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside this class, the simple name Size resolves to this property. Drawing code added
		/// here must write the size type fully qualified.
		/// </summary>
		public static string Size
		{
			get
			{
				return ResourceManager.GetString("Size", resourceCulture);
			}
		}
		
		public static string SizeOverflowExceptionMessage
		{
			get
			{
				return ResourceManager.GetString("SizeOverflowExceptionMessage", resourceCulture);
			}
		}
		
		public static string Skip
		{
			get
			{
				return ResourceManager.GetString("Skip", resourceCulture);
			}
		}
		
		public static string SomethingWentWrongPleaseTryAgain
		{
			get
			{
				return ResourceManager.GetString("SomethingWentWrongPleaseTryAgain", resourceCulture);
			}
		}
		
		public static string Source
		{
			get
			{
				return ResourceManager.GetString("Source", resourceCulture);
			}
		}
		
		public static string SourceCode
		{
			get
			{
				return ResourceManager.GetString("SourceCode", resourceCulture);
			}
		}
		
		public static string SourceCodeHasBeenCompiled
		{
			get
			{
				return ResourceManager.GetString("SourceCodeHasBeenCompiled", resourceCulture);
			}
		}
		
		public static string SpecifiedCombinationIsAlreadyInUse
		{
			get
			{
				return ResourceManager.GetString("SpecifiedCombinationIsAlreadyInUse", resourceCulture);
			}
		}
		
		public static string SplitTextWithDelimiter
		{
			get
			{
				return ResourceManager.GetString("SplitTextWithDelimiter", resourceCulture);
			}
		}
		
		public static string StandardDate
		{
			get
			{
				return ResourceManager.GetString("StandardDate", resourceCulture);
			}
		}
		
		public static string Start
		{
			get
			{
				return ResourceManager.GetString("Start", resourceCulture);
			}
		}
		
		public static string StartScreenRecording
		{
			get
			{
				return ResourceManager.GetString("StartScreenRecording", resourceCulture);
			}
		}
		
		public static string Startup
		{
			get
			{
				return ResourceManager.GetString("Startup", resourceCulture);
			}
		}
		
		public static string Stop
		{
			get
			{
				return ResourceManager.GetString("Stop", resourceCulture);
			}
		}
		
		public static string StrongCompression
		{
			get
			{
				return ResourceManager.GetString("StrongCompression", resourceCulture);
			}
		}
		
		/// <summary>
		/// Each Subfolder entry has a matching Text entry. The class does not link the two, so a
		/// culture can translate a folder name without its text, and each falls back on its own.
		/// </summary>
		public static string SubfolderAddresses
		{
			get
			{
				return ResourceManager.GetString("SubfolderAddresses", resourceCulture);
			}
		}
		
		public static string SubfolderAddressesText
		{
			get
			{
				return ResourceManager.GetString("SubfolderAddressesText", resourceCulture);
			}
		}
		
		public static string SubfolderBankAccounts
		{
			get
			{
				return ResourceManager.GetString("SubfolderBankAccounts", resourceCulture);
			}
		}
		
		public static string SubfolderBankAccountsText
		{
			get
			{
				return ResourceManager.GetString("SubfolderBankAccountsText", resourceCulture);
			}
		}
		
		public static string SubfolderCreditCards
		{
			get
			{
				return ResourceManager.GetString("SubfolderCreditCards", resourceCulture);
			}
		}
		
		public static string SubfolderCreditCardsText
		{
			get
			{
				return ResourceManager.GetString("SubfolderCreditCardsText", resourceCulture);
			}
		}
		
		public static string SubfolderNotesAndSnippets
		{
			get
			{
				return ResourceManager.GetString("SubfolderNotesAndSnippets", resourceCulture);
			}
		}
		
		public static string SubfolderNotesAndSnippetsText
		{
			get
			{
				return ResourceManager.GetString("SubfolderNotesAndSnippetsText", resourceCulture);
			}
		}
		
		public static string SubfolderPasswords
		{
			get
			{
				return ResourceManager.GetString("SubfolderPasswords", resourceCulture);
			}
		}
		
		public static string SubfolderPasswordsText
		{
			get
			{
				return ResourceManager.GetString("SubfolderPasswordsText", resourceCulture);
			}
		}
		
		public static string SubfolderPhoneNumbers
		{
			get
			{
				return ResourceManager.GetString("SubfolderPhoneNumbers", resourceCulture);
			}
		}
		
		public static string SubfolderPhoneNumbersText
		{
			get
			{
				return ResourceManager.GetString("SubfolderPhoneNumbersText", resourceCulture);
			}
		}
		
		public static string SubfolderQuickResponses
		{
			get
			{
				return ResourceManager.GetString("SubfolderQuickResponses", resourceCulture);
			}
		}
		
		public static string SubfolderQuickResponsesText
		{
			get
			{
				return ResourceManager.GetString("SubfolderQuickResponsesText", resourceCulture);
			}
		}
		
		public static string SubfolderScreenshots
		{
			get
			{
				return ResourceManager.GetString("SubfolderScreenshots", resourceCulture);
			}
		}
		
		public static string SubfolderScreenshotsText
		{
			get
			{
				return ResourceManager.GetString("SubfolderScreenshotsText", resourceCulture);
			}
		}
		
		public static string SubfolderSignatures
		{
			get
			{
				return ResourceManager.GetString("SubfolderSignatures", resourceCulture);
			}
		}
		
		public static string SubfolderSignaturesText
		{
			get
			{
				return ResourceManager.GetString("SubfolderSignaturesText", resourceCulture);
			}
		}
		
		public static string SubfolderWebLinks
		{
			get
			{
				return ResourceManager.GetString("SubfolderWebLinks", resourceCulture);
			}
		}
		
		public static string SubfolderWebLinksText
		{
			get
			{
				return ResourceManager.GetString("SubfolderWebLinksText", resourceCulture);
			}
		}
		
		public static string SubscriptionExpired
		{
			get
			{
				return ResourceManager.GetString("SubscriptionExpired", resourceCulture);
			}
		}
		
		public static string SupportVelriNiaPlusMessage
		{
			get
			{
				return ResourceManager.GetString("SupportVelriNiaPlusMessage", resourceCulture);
			}
		}
		
		public static string SupportedTypes
		{
			get
			{
				return ResourceManager.GetString("SupportedTypes", resourceCulture);
			}
		}
		
		public static string SwitchToListView
		{
			get
			{
				return ResourceManager.GetString("SwitchToListView", resourceCulture);
			}
		}
		
		public static string SwitchToSideBySideView
		{
			get
			{
				return ResourceManager.GetString("SwitchToSideBySideView", resourceCulture);
			}
		}
		
		public static string SwitchViewToolStripMenuItemText
		{
			get
			{
				return ResourceManager.GetString("SwitchViewToolStripMenuItemText", resourceCulture);
			}
		}
		
		public static string SyntaxHighlighting
		{
			get
			{
				return ResourceManager.GetString("SyntaxHighlighting", resourceCulture);
			}
		}
		
		public static string TakeScreenshot
		{
			get
			{
				return ResourceManager.GetString("TakeScreenshot", resourceCulture);
			}
		}
		
		public static string TemporaryFileWasChanged
		{
			get
			{
				return ResourceManager.GetString("TemporaryFileWasChanged", resourceCulture);
			}
		}
		
		public static string TestText
		{
			get
			{
				return ResourceManager.GetString("TestText", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside Strings, the simple name Text resolves to this property. A reference such as
		/// Text.Encoding would fail here, so it must be written global::System.Text.Encoding.
		/// </summary>
		public static string Text
		{
			get
			{
				return ResourceManager.GetString("Text", resourceCulture);
			}
		}
		
		/// <summary>
		/// The 2 is a literal character of the key Text2SpeechPlayerCaption. No speech work is done
		/// here.
		/// </summary>
		public static string Text2SpeechPlayerCaption
		{
			get
			{
				return ResourceManager.GetString("Text2SpeechPlayerCaption", resourceCulture);
			}
		}
		
		public static string TextDelimiterIsNotSpecifiedMessage
		{
			get
			{
				return ResourceManager.GetString("TextDelimiterIsNotSpecifiedMessage", resourceCulture);
			}
		}
		
		public static string TextDelimiterWindowMessage
		{
			get
			{
				return ResourceManager.GetString("TextDelimiterWindowMessage", resourceCulture);
			}
		}
		
		public static string TextDelimiterWindowTitle
		{
			get
			{
				return ResourceManager.GetString("TextDelimiterWindowTitle", resourceCulture);
			}
		}
		
		public static string TextDocumentText
		{
			get
			{
				return ResourceManager.GetString("TextDocumentText", resourceCulture);
			}
		}
		
		public static string TextForTestingMessage
		{
			get
			{
				return ResourceManager.GetString("TextForTestingMessage", resourceCulture);
			}
		}
		
		/// <summary>
		/// The lookup key is TextHasAlreadyBeenTraslatedMessage as written. Changing either the
		/// entry name or this string alone breaks the match.
		/// </summary>
		public static string TextHasAlreadyBeenTraslatedMessage
		{
			get
			{
				return ResourceManager.GetString("TextHasAlreadyBeenTraslatedMessage", resourceCulture);
			}
		}
		
		public static string TextSize
		{
			get
			{
				return ResourceManager.GetString("TextSize", resourceCulture);
			}
		}
		
		public static string TextToFind
		{
			get
			{
				return ResourceManager.GetString("TextToFind", resourceCulture);
			}
		}
		
		public static string TextWasFound
		{
			get
			{
				return ResourceManager.GetString("TextWasFound", resourceCulture);
			}
		}
		
		public static string TextWasNotFound
		{
			get
			{
				return ResourceManager.GetString("TextWasNotFound", resourceCulture);
			}
		}
		
		public static string ThankYouForReport
		{
			get
			{
				return ResourceManager.GetString("ThankYouForReport", resourceCulture);
			}
		}
		
		public static string ThereAreNoAvailableExtensions
		{
			get
			{
				return ResourceManager.GetString("ThereAreNoAvailableExtensions", resourceCulture);
			}
		}

		public static string ThereAreNoImages
		{
			get
			{
				return ResourceManager.GetString("ThereAreNoImages", resourceCulture);
			}
		}
		
		public static string ThereAreNoLoadedExtensions
		{
			get
			{
				return ResourceManager.GetString("ThereAreNoLoadedExtensions", resourceCulture);
			}
		}
		
		public static string ThereAreNoLoadedLanguages
		{
			get
			{
				return ResourceManager.GetString("ThereAreNoLoadedLanguages", resourceCulture);
			}
		}
		
		public static string ThereIsNotEnoughSpaceOnDisk
		{
			get
			{
				return ResourceManager.GetString("ThereIsNotEnoughSpaceOnDisk", resourceCulture);
			}
		}
		
		public static string TheReturnedValue
		{
			get
			{
				return ResourceManager.GetString("TheReturnedValue", resourceCulture);
			}
		}
		
		public static string TheSameDataAlreadyExist
		{
			get
			{
				return ResourceManager.GetString("TheSameDataAlreadyExist", resourceCulture);
			}
		}
		
		public static string TheSourceCodeWasNotCompiled
		{
			get
			{
				return ResourceManager.GetString("TheSourceCodeWasNotCompiled", resourceCulture);
			}
		}
		
		public static string TheTitleFieldCannotBeEmpty
		{
			get
			{
				return ResourceManager.GetString("TheTitleFieldCannotBeEmpty", resourceCulture);
			}
		}
		
		public static string ThisClipCannotBeEdited
		{
			get
			{
				return ResourceManager.GetString("ThisClipCannotBeEdited", resourceCulture);
			}
		}
		
		public static string ThisFolderTypeIsNotSupported
		{
			get
			{
				return ResourceManager.GetString("ThisFolderTypeIsNotSupported", resourceCulture);
			}
		}
		
		public static string ThumbnailViewer
		{
			get
			{
				return ResourceManager.GetString("ThumbnailViewer", resourceCulture);
			}
		}
		
		public static string ThumbnailViewerAdditionalInformation
		{
			get
			{
				return ResourceManager.GetString("ThumbnailViewerAdditionalInformation", resourceCulture);
			}
		}
		
		public static string TiledImage
		{
			get
			{
				return ResourceManager.GetString("TiledImage", resourceCulture);
			}
		}
		
		public static string TiledText
		{
			get
			{
				return ResourceManager.GetString("TiledText", resourceCulture);
			}
		}
		
		public static string Tiles
		{
			get
			{
				return ResourceManager.GetString("Tiles", resourceCulture);
			}
		}
		
		public static string Time
		{
			get
			{
				return ResourceManager.GetString("Time", resourceCulture);
			}
		}
		
		public static string TimeNow
		{
			get
			{
				return ResourceManager.GetString("TimeNow", resourceCulture);
			}
		}
		
		/// <summary>
		/// The TimeTextAbout entries come in singular and plural pairs, such as DayAgo and DaysAgo.
		/// No getter takes a count, so deciding which one fits an elapsed time is left to the
		/// caller.
		/// </summary>
		public static string TimeTextAboutDayAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutDayAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutDaysAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutDaysAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutHourAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutHourAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutHoursAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutHoursAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutMinuteAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutMinuteAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutMinutesAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutMinutesAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutMonthAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutMonthAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutMonthsAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutMonthsAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutWeekAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutWeekAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutWeeksAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutWeeksAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutYearAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutYearAgo", resourceCulture);
			}
		}
		
		public static string TimeTextAboutYearsAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextAboutYearsAgo", resourceCulture);
			}
		}
		
		/// <summary>
		/// TimeTextCount entries differ from the About entries by key only. Any number they are
		/// meant to show is inserted by the caller, since this getter returns the text unchanged.
		/// </summary>
		public static string TimeTextCountDaysAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextCountDaysAgo", resourceCulture);
			}
		}
		
		public static string TimeTextCountHoursAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextCountHoursAgo", resourceCulture);
			}
		}
		
		public static string TimeTextCountMinutesAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextCountMinutesAgo", resourceCulture);
			}
		}
		
		public static string TimeTextCountMonthsAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextCountMonthsAgo", resourceCulture);
			}
		}
		
		public static string TimeTextCountSecondsAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextCountSecondsAgo", resourceCulture);
			}
		}
		
		public static string TimeTextCountWeeksAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextCountWeeksAgo", resourceCulture);
			}
		}
		
		public static string TimeTextCountYearsAgo
		{
			get
			{
				return ResourceManager.GetString("TimeTextCountYearsAgo", resourceCulture);
			}
		}
		
		/// <summary>
		/// One fixed text with no count, kept apart from TimeNow and the Ago entries, with no
		/// shared fallback between them.
		/// </summary>
		public static string TimeTextJustNow
		{
			get
			{
				return ResourceManager.GetString("TimeTextJustNow", resourceCulture);
			}
		}
		
		public static string Title
		{
			get
			{
				return ResourceManager.GetString("Title", resourceCulture);
			}
		}
		
		public static string TitleFormatExample
		{
			get
			{
				return ResourceManager.GetString("TitleFormatExample", resourceCulture);
			}
		}
		
		public static string TitleNotSpecified
		{
			get
			{
				return ResourceManager.GetString("TitleNotSpecified", resourceCulture);
			}
		}
		
		public static string Titles
		{
			get
			{
				return ResourceManager.GetString("Titles", resourceCulture);
			}
		}
		
		public static string ToggleSimplifyFormattingOnOff
		{
			get
			{
				return ResourceManager.GetString("ToggleSimplifyFormattingOnOff", resourceCulture);
			}
		}
		
		public static string TotalSize
		{
			get
			{
				return ResourceManager.GetString("TotalSize", resourceCulture);
			}
		}
		
		public static string TranslateAndUseClip
		{
			get
			{
				return ResourceManager.GetString("TranslateAndUseClip", resourceCulture);
			}
		}
		
		public static string TranslateClip
		{
			get
			{
				return ResourceManager.GetString("TranslateClip", resourceCulture);
			}
		}
		
		public static string TranslateGroup
		{
			get
			{
				return ResourceManager.GetString("TranslateGroup", resourceCulture);
			}
		}
		
		public static string TranslateTextErrorMessage
		{
			get
			{
				return ResourceManager.GetString("TranslateTextErrorMessage", resourceCulture);
			}
		}
		
		public static string TranslateTextWarningMessage
		{
			get
			{
				return ResourceManager.GetString("TranslateTextWarningMessage", resourceCulture);
			}
		}
		
		public static string TreeNodeTextByAppSource
		{
			get
			{
				return ResourceManager.GetString("TreeNodeTextByAppSource", resourceCulture);
			}
		}
		
		public static string TreeNodeTextByContent
		{
			get
			{
				return ResourceManager.GetString("TreeNodeTextByContent", resourceCulture);
			}
		}
		
		public static string TreeNodeTextByDate
		{
			get
			{
				return ResourceManager.GetString("TreeNodeTextByDate", resourceCulture);
			}
		}
		
		public static string TreeNodeTextByType
		{
			get
			{
				return ResourceManager.GetString("TreeNodeTextByType", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside Strings, the simple name Type resolves to this string property even if using
		/// System is added. Reflection code in this class must write global::System.Type, as the
		/// class attributes already use global:: names.
		/// </summary>
		public static string Type
		{
			get
			{
				return ResourceManager.GetString("Type", resourceCulture);
			}
		}
		
		public static string UIFontSize
		{
			get
			{
				return ResourceManager.GetString("UIFontSize", resourceCulture);
			}
		}
		
		public static string UnableToCheckForUpdates
		{
			get
			{
				return ResourceManager.GetString("UnableToCheckForUpdates", resourceCulture);
			}
		}
		
		public static string UnableToDownloadFile
		{
			get
			{
				return ResourceManager.GetString("UnableToDownloadFile", resourceCulture);
			}
		}
		
		public static string Undefined
		{
			get
			{
				return ResourceManager.GetString("Undefined", resourceCulture);
			}
		}
		
		public static string UndefinedApplications
		{
			get
			{
				return ResourceManager.GetString("UndefinedApplications", resourceCulture);
			}
		}
		
		public static string UnhandledException
		{
			get
			{
				return ResourceManager.GetString("UnhandledException", resourceCulture);
			}
		}
		
		public static string Unicode
		{
			get
			{
				return ResourceManager.GetString("Unicode", resourceCulture);
			}
		}
		
		public static string Unlisted
		{
			get
			{
				return ResourceManager.GetString("Unlisted", resourceCulture);
			}
		}
		
		public static string UnlockFolder
		{
			get
			{
				return ResourceManager.GetString("UnlockFolder", resourceCulture);
			}
		}
		
		public static string UnpinAllClips
		{
			get
			{
				return ResourceManager.GetString("UnpinAllClips", resourceCulture);
			}
		}
		
		public static string UnpinClip
		{
			get
			{
				return ResourceManager.GetString("UnpinClip", resourceCulture);
			}
		}
		
		public static string UnpinClipsQuestion
		{
			get
			{
				return ResourceManager.GetString("UnpinClipsQuestion", resourceCulture);
			}
		}
		
		public static string Untitled
		{
			get
			{
				return ResourceManager.GetString("Untitled", resourceCulture);
			}
		}
		
		public static string UnzippingFiles
		{
			get
			{
				return ResourceManager.GetString("UnzippingFiles", resourceCulture);
			}
		}
		
		public static string Update
		{
			get
			{
				return ResourceManager.GetString("Update", resourceCulture);
			}
		}
		
		public static string UpdateAppMessage
		{
			get
			{
				return ResourceManager.GetString("UpdateAppMessage", resourceCulture);
			}
		}
		
		public static string UpdatingClips
		{
			get
			{
				return ResourceManager.GetString("UpdatingClips", resourceCulture);
			}
		}
		
		public static string UpdatingDocument
		{
			get
			{
				return ResourceManager.GetString("UpdatingDocument", resourceCulture);
			}
		}
		
		public static string UpdatingFolders
		{
			get
			{
				return ResourceManager.GetString("UpdatingFolders", resourceCulture);
			}
		}
		
		public static string Url
		{
			get
			{
				return ResourceManager.GetString("Url", resourceCulture);
			}
		}
		
		public static string UrlIsInvalid
		{
			get
			{
				return ResourceManager.GetString("UrlIsInvalid", resourceCulture);
			}
		}
		
		/// <summary>
		/// URLs and Url are different keys. Lookup is case-sensitive, so neither entry stands in
		/// for the other, and ApplyActionToURL is a third, unrelated key.
		/// </summary>
		public static string URLs
		{
			get
			{
				return ResourceManager.GetString("URLs", resourceCulture);
			}
		}
		
		public static string UseClipTemplate
		{
			get
			{
				return ResourceManager.GetString("UseClipTemplate", resourceCulture);
			}
		}
		
		public static string UseFriendlyTimeInGrid
		{
			get
			{
				return ResourceManager.GetString("UseFriendlyTimeInGrid", resourceCulture);
			}
		}
		
		public static string UseGuestAccount
		{
			get
			{
				return ResourceManager.GetString("UseGuestAccount", resourceCulture);
			}
		}
		
		public static string UseMouseWheelToScrollClips
		{
			get
			{
				return ResourceManager.GetString("UseMouseWheelToScrollClips", resourceCulture);
			}
		}
		
		public static string UseMouseWheelToScrollPinnedClips
		{
			get
			{
				return ResourceManager.GetString("UseMouseWheelToScrollPinnedClips", resourceCulture);
			}
		}
		
		public static string UserManual
		{
			get
			{
				return ResourceManager.GetString("UserManual", resourceCulture);
			}
		}
		
		public static string Username
		{
			get
			{
				return ResourceManager.GetString("Username", resourceCulture);
			}
		}
		
		public static string UsernameNotSpecified
		{
			get
			{
				return ResourceManager.GetString("UsernameNotSpecified", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returned as stored. If a caller formats it, the caller's arguments must match the
		/// markers in every translation, or formatting fails at that call, not in this getter.
		/// </summary>
		public static string ValidationErrorTemplate
		{
			get
			{
				return ResourceManager.GetString("ValidationErrorTemplate", resourceCulture);
			}
		}
		
		public static string Value
		{
			get
			{
				return ResourceManager.GetString("Value", resourceCulture);
			}
		}
		
		public static string VBCodeFile
		{
			get
			{
				return ResourceManager.GetString("VBCodeFile", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inside Strings, the simple name Version resolves to this property, so code here that
		/// compares versions must write global::System.Version. MenuVersion and VersionLable are
		/// separate entries.
		/// </summary>
		public static string Version
		{
			get
			{
				return ResourceManager.GetString("Version", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key is VersionLable exactly as written. An entry spelled another way is not found by
		/// this getter.
		/// </summary>
		public static string VersionLable
		{
			get
			{
				return ResourceManager.GetString("VersionLable", resourceCulture);
			}
		}
		
		public static string VerticalResolution
		{
			get
			{
				return ResourceManager.GetString("VerticalResolution", resourceCulture);
			}
		}
		
		public static string Video
		{
			get
			{
				return ResourceManager.GetString("Video", resourceCulture);
			}
		}
		
		public static string View
		{
			get
			{
				return ResourceManager.GetString("View", resourceCulture);
			}
		}
		
		public static string ViewMode
		{
			get
			{
				return ResourceManager.GetString("ViewMode", resourceCulture);
			}
		}
		
		public static string ViewOnline
		{
			get
			{
				return ResourceManager.GetString("ViewOnline", resourceCulture);
			}
		}
		
		public static string VisitOurWebsite
		{
			get
			{
				return ResourceManager.GetString("VisitOurWebsite", resourceCulture);
			}
		}
		
		/// <summary>
		/// Walkthrough steps use numbered keys such as Walkthrough1Title and Walkthrough1Tooltip1.
		/// No getter builds a key from a step number, so adding a step means adding each title and
		/// tooltip entry and a property for each.
		/// </summary>
		public static string Walkthrough
		{
			get
			{
				return ResourceManager.GetString("Walkthrough", resourceCulture);
			}
		}
		
		public static string Walkthrough1Title
		{
			get
			{
				return ResourceManager.GetString("Walkthrough1Title", resourceCulture);
			}
		}
		
		public static string Walkthrough1Tooltip1
		{
			get
			{
				return ResourceManager.GetString("Walkthrough1Tooltip1", resourceCulture);
			}
		}
		
		public static string Walkthrough2Title
		{
			get
			{
				return ResourceManager.GetString("Walkthrough2Title", resourceCulture);
			}
		}
		
		public static string Walkthrough2Tooltip1
		{
			get
			{
				return ResourceManager.GetString("Walkthrough2Tooltip1", resourceCulture);
			}
		}
		
		public static string Walkthrough2Tooltip2
		{
			get
			{
				return ResourceManager.GetString("Walkthrough2Tooltip2", resourceCulture);
			}
		}
		
		public static string Walkthrough3Title
		{
			get
			{
				return ResourceManager.GetString("Walkthrough3Title", resourceCulture);
			}
		}
		
		public static string Walkthrough3Tooltip1
		{
			get
			{
				return ResourceManager.GetString("Walkthrough3Tooltip1", resourceCulture);
			}
		}
		
		public static string Walkthrough4Title
		{
			get
			{
				return ResourceManager.GetString("Walkthrough4Title", resourceCulture);
			}
		}
		
		public static string Walkthrough4Tooltip1
		{
			get
			{
				return ResourceManager.GetString("Walkthrough4Tooltip1", resourceCulture);
			}
		}
		
		public static string Walkthrough5Title
		{
			get
			{
				return ResourceManager.GetString("Walkthrough5Title", resourceCulture);
			}
		}
		
		/// <summary>
		/// The a and b suffixes are literal parts of two separate keys. They are not two halves
		/// joined here, so any combining happens in the caller.
		/// </summary>
		public static string Walkthrough5Tooltip1a
		{
			get
			{
				return ResourceManager.GetString("Walkthrough5Tooltip1a", resourceCulture);
			}
		}
		
		public static string Walkthrough5Tooltip1b
		{
			get
			{
				return ResourceManager.GetString("Walkthrough5Tooltip1b", resourceCulture);
			}
		}
		
		public static string Walkthrough6Title
		{
			get
			{
				return ResourceManager.GetString("Walkthrough6Title", resourceCulture);
			}
		}
		
		public static string Walkthrough6Tooltip1
		{
			get
			{
				return ResourceManager.GetString("Walkthrough6Tooltip1", resourceCulture);
			}
		}
		
		public static string Walkthrough7Title
		{
			get
			{
				return ResourceManager.GetString("Walkthrough7Title", resourceCulture);
			}
		}
		
		public static string Walkthrough7Tooltip1a
		{
			get
			{
				return ResourceManager.GetString("Walkthrough7Tooltip1a", resourceCulture);
			}
		}
		
		public static string Walkthrough7Tooltip1b
		{
			get
			{
				return ResourceManager.GetString("Walkthrough7Tooltip1b", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returned unchanged. Any step numbers put into this text are supplied by the caller,
		/// which must match the markers kept in every translation.
		/// </summary>
		public static string WalkthroughCurrentStepTemplate
		{
			get
			{
				return ResourceManager.GetString("WalkthroughCurrentStepTemplate", resourceCulture);
			}
		}
		
		/// <summary>
		/// Step descriptions 1 to 5 are independent keys. A missing one falls back alone, so one
		/// step can show neutral text while the others are translated.
		/// </summary>
		public static string WalkthroughStep1DemoDescription
		{
			get
			{
				return ResourceManager.GetString("WalkthroughStep1DemoDescription", resourceCulture);
			}
		}
		
		public static string WalkthroughStep2DemoDescription
		{
			get
			{
				return ResourceManager.GetString("WalkthroughStep2DemoDescription", resourceCulture);
			}
		}
		
		public static string WalkthroughStep3DemoDescription
		{
			get
			{
				return ResourceManager.GetString("WalkthroughStep3DemoDescription", resourceCulture);
			}
		}
		
		public static string WalkthroughStep4DemoDescription
		{
			get
			{
				return ResourceManager.GetString("WalkthroughStep4DemoDescription", resourceCulture);
			}
		}
		
		public static string WalkthroughStep5DemoDescription
		{
			get
			{
				return ResourceManager.GetString("WalkthroughStep5DemoDescription", resourceCulture);
			}
		}
		
		/// <summary>
		/// The three AdvancedFunctions descriptions end in 1, 2 and 3 as literal parts of their
		/// keys. A fourth needs its own entry and property.
		/// </summary>
		public static string WalkthroughStepAdvancedFunctionsDemoDescription1
		{
			get
			{
				return ResourceManager.GetString("WalkthroughStepAdvancedFunctionsDemoDescription1", resourceCulture);
			}
		}
		
		public static string WalkthroughStepAdvancedFunctionsDemoDescription2
		{
			get
			{
				return ResourceManager.GetString("WalkthroughStepAdvancedFunctionsDemoDescription2", resourceCulture);
			}
		}
		
		public static string WalkthroughStepAdvancedFunctionsDemoDescription3
		{
			get
			{
				return ResourceManager.GetString("WalkthroughStepAdvancedFunctionsDemoDescription3", resourceCulture);
			}
		}
		
		public static string Warning
		{
			get
			{
				return ResourceManager.GetString("Warning", resourceCulture);
			}
		}
		
		/// <summary>
		/// WarningRegisterScreenshotHotKeys is separate from ErrorRegisterScreenshotHotKeys. Both
		/// return only text; which one is shown is decided by the caller.
		/// </summary>
		public static string WarningRegisterScreenshotHotKeys
		{
			get
			{
				return ResourceManager.GetString("WarningRegisterScreenshotHotKeys", resourceCulture);
			}
		}
		
		/// <summary>
		/// Watermark, WatermarkImage, WatermarkImageSize and WatermarkText are labels. No size or
		/// image is read from these entries.
		/// </summary>
		public static string Watermark
		{
			get
			{
				return ResourceManager.GetString("Watermark", resourceCulture);
			}
		}
		
		public static string WatermarkImage
		{
			get
			{
				return ResourceManager.GetString("WatermarkImage", resourceCulture);
			}
		}
		
		public static string WatermarkImageSize
		{
			get
			{
				return ResourceManager.GetString("WatermarkImageSize", resourceCulture);
			}
		}
		
		public static string WatermarkText
		{
			get
			{
				return ResourceManager.GetString("WatermarkText", resourceCulture);
			}
		}
		
		public static string WebPageText
		{
			get
			{
				return ResourceManager.GetString("WebPageText", resourceCulture);
			}
		}
		
		public static string WelcomeToVelriNia
		{
			get
			{
				return ResourceManager.GetString("WelcomeToVelriNia", resourceCulture);
			}
		}
		
		public static string WhatsNew
		{
			get
			{
				return ResourceManager.GetString("WhatsNew", resourceCulture);
			}
		}
		
		public static string WhenUsingLatestClip
		{
			get
			{
				return ResourceManager.GetString("WhenUsingLatestClip", resourceCulture);
			}
		}
		
		public static string Width
		{
			get
			{
				return ResourceManager.GetString("Width", resourceCulture);
			}
		}
		
		public static string Window
		{
			get
			{
				return ResourceManager.GetString("Window", resourceCulture);
			}
		}
		
		public static string WindowsKeyboardShortcutMessage
		{
			get
			{
				return ResourceManager.GetString("WindowsKeyboardShortcutMessage", resourceCulture);
			}
		}
		
		public static string WordWrap
		{
			get
			{
				return ResourceManager.GetString("WordWrap", resourceCulture);
			}
		}
		
		public static string WrongValues
		{
			get
			{
				return ResourceManager.GetString("WrongValues", resourceCulture);
			}
		}
		
		/// <summary>
		/// The leading X is part of each of these key names. Nothing here puts a count into the
		/// text, so any number shown with it comes from the caller.
		/// </summary>
		public static string XCharactersSaved
		{
			get
			{
				return ResourceManager.GetString("XCharactersSaved", resourceCulture);
			}
		}
		
		public static string XClipsHaveBeenPasted
		{
			get
			{
				return ResourceManager.GetString("XClipsHaveBeenPasted", resourceCulture);
			}
		}
		
		public static string XDaysSinceFirstInstalled
		{
			get
			{
				return ResourceManager.GetString("XDaysSinceFirstInstalled", resourceCulture);
			}
		}
		
		/// <summary>
		/// XhtmFile and XhtmlFile are two keys that differ by one letter. Each needs its own entry,
		/// since an exact match is required.
		/// </summary>
		public static string XhtmFile
		{
			get
			{
				return ResourceManager.GetString("XhtmFile", resourceCulture);
			}
		}
		
		public static string XhtmlFile
		{
			get
			{
				return ResourceManager.GetString("XhtmlFile", resourceCulture);
			}
		}
		
		public static string XmlFile
		{
			get
			{
				return ResourceManager.GetString("XmlFile", resourceCulture);
			}
		}
		
		public static string Yes
		{
			get
			{
				return ResourceManager.GetString("Yes", resourceCulture);
			}
		}
		
		public static string YouAreNotLoggedIn
		{
			get
			{
				return ResourceManager.GetString("YouAreNotLoggedIn", resourceCulture);
			}
		}
		
		public static string YouCanAlreadyUseClipComparisonFeature
		{
			get
			{
				return ResourceManager.GetString("YouCanAlreadyUseClipComparisonFeature", resourceCulture);
			}
		}
		
		public static string YouCanAlreadyUseScreenRecordingFeature
		{
			get
			{
				return ResourceManager.GetString("YouCanAlreadyUseScreenRecordingFeature", resourceCulture);
			}
		}
		
		public static string ZoomDescription
		{
			get
			{
				return ResourceManager.GetString("ZoomDescription", resourceCulture);
			}
		}
		
		/// <summary>
		/// ZoomResetDescription and ZoomDescription are separate entries, and the getters apply no
		/// zoom. Like every property here, a missing key yields null for the current culture chain
		/// rather than an exception.
		/// </summary>
		public static string ZoomResetDescription
		{
			get
			{
				return ResourceManager.GetString("ZoomResetDescription", resourceCulture);
			}
		}
	}
}
