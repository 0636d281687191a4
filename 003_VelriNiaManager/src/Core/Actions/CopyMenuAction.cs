using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Managers;

namespace VelriNia.Manager
{
    /// <summary>
    /// One entry of the copy (action) menu: labels in the eight UI languages, the entry types it
    /// accepts, and its performer, either an object compiled from SourceCode (an ISourceExec) or,
    /// for an EmbeddedCopyMenuAction, a delegate of the program itself.
    /// </summary>
    public class CopyMenuAction : ICopyMenuAction
    {
        /// <summary>
        /// Id of an action that is not in the catalogue yet (the editor's "create new").
        /// </summary>
        public const int UndefinedId = 0;

        /// <summary>
        /// A new, undefined action: empty labels in every language, no types, no code.
        /// </summary>
        public CopyMenuAction()
        {
            Id = UndefinedId;
            Titles = CreateEmptyLabels();
            Descriptions = CreateEmptyLabels();
            SupportedEntryTypes = new EntryType[0];
            ActionType = CopyMenuActionTypes.Custom;
            SourceLanguage = CodeDomManager.CodeDomProviderLanguages.CSharp;
            Created = DateTime.Now;
        }

        public CopyMenuAction(Bitmap logo, int id, Dictionary<LanguageShortName, string> titles, Dictionary<LanguageShortName, string> descriptions,
            object source, string sourceCode, CodeDomManager.CodeDomProviderLanguages sourceLanguage, EntryType[] supportedEntryTypes, bool disabled,
            CopyMenuActionTypes actionType, bool hidden, int usages, DateTime created, string performerName)
            : this(logo, id, titles, descriptions, source, sourceCode, sourceLanguage, supportedEntryTypes, disabled, actionType, hidden, usages, created,
                performerName, false, CopyMenuActionMission.Undefined)
        {
        }

        public CopyMenuAction(Bitmap logo, int id, Dictionary<LanguageShortName, string> titles, Dictionary<LanguageShortName, string> descriptions,
            object source, string sourceCode, CodeDomManager.CodeDomProviderLanguages sourceLanguage, EntryType[] supportedEntryTypes, bool disabled,
            CopyMenuActionTypes actionType, bool hidden, int usages, DateTime created, string performerName, bool hideDescription,
            CopyMenuActionMission mission)
        {
            Logo = logo;
            Id = id;
            Titles = CompleteLabels(titles);
            Descriptions = CompleteLabels(descriptions);
            Source = source;
            SourceCode = sourceCode;
            SourceLanguage = sourceLanguage;
            SupportedEntryTypes = supportedEntryTypes ?? new EntryType[0];
            Disabled = disabled;
            ActionType = actionType;
            Hidden = hidden;
            Usages = usages;
            Created = created;
            PerformerName = performerName;
            HideDescription = hideDescription;
            Mission = mission;
        }

        public int Id { get; set; }

        public Image Logo { get; set; }

        /// <summary>
        /// The title in each UI language; always holds all eight keys.
        /// </summary>
        public Dictionary<LanguageShortName, string> Titles { get; }

        public Dictionary<LanguageShortName, string> Descriptions { get; }

        /// <summary>
        /// The title in the current UI language, the English one where that is empty.
        /// </summary>
        public string Title => GetLabel(Titles);

        public string Description => GetLabel(Descriptions);

        /// <summary>
        /// The compiled performer (ISourceExec); null means "not compiled".
        /// </summary>
        public object Source { get; set; }

        public string SourceCode { get; set; }

        public CodeDomManager.CodeDomProviderLanguages SourceLanguage { get; set; }

        public EntryType[] SupportedEntryTypes { get; set; }

        /// <summary>
        /// The type of the result where it differs from the input's; null = the input's type.
        /// </summary>
        public EntryType? OutputEntryType { get; set; }

        public bool Disabled { get; set; }

        public CopyMenuActionTypes ActionType { get; set; }

        public CopyMenuActionMission Mission { get; set; }

        /// <summary>
        /// The localization key of the group the action is listed under (e.g. "SearchGroup").
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// Kept out of the menu (the flag after the action type; false for every built-in action).
        /// </summary>
        public bool Hidden { get; set; }

        /// <summary>
        /// The menu shows the title only (the flag after the performer name).
        /// </summary>
        public bool HideDescription { get; set; }

        public int Usages { get; set; }

        public DateTime Created { get; set; }

        public DateTime LastUsed { get; set; }

        /// <summary>
        /// The name the performer was generated under; identifies a built-in action across runs.
        /// </summary>
        public string PerformerName { get; set; }

        public bool IsUndefined => Id == UndefinedId;

        public bool IsCustom => !IsUndefined && ActionType == CopyMenuActionTypes.Custom;

        public bool IsBasic => !IsUndefined && ActionType == CopyMenuActionTypes.Basic;

        public virtual object Execute(object data)
        {
            if (Source is ISourceExec sourceExec)
                return sourceExec.Execute(data);
            if (Source is ICopyMenuAction copyMenuAction)
                return copyMenuAction.Execute(data);
            throw new InvalidOperationException(Strings.TheSourceCodeWasNotCompiled);
        }

        /// <summary>
        /// Counts one more use, now.
        /// </summary>
        public void UpdateUsages()
        {
            Usages++;
            LastUsed = DateTime.Now;
        }

        public override string ToString() => Title;

        internal static Dictionary<LanguageShortName, string> CreateEmptyLabels()
        {
            var labels = new Dictionary<LanguageShortName, string>();
            foreach (LanguageShortName language in Enum.GetValues(typeof(LanguageShortName)))
                labels[language] = string.Empty;
            return labels;
        }

        private static Dictionary<LanguageShortName, string> CompleteLabels(Dictionary<LanguageShortName, string> labels)
        {
            var completed = CreateEmptyLabels();
            if (labels != null)
            {
                foreach (var label in labels)
                    completed[label.Key] = label.Value ?? string.Empty;
            }
            return completed;
        }

        private static string GetLabel(Dictionary<LanguageShortName, string> labels)
        {
            string label = null;
            if (Enum.TryParse(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, true, out LanguageShortName language))
                labels.TryGetValue(language, out label);
            return string.IsNullOrEmpty(label) ? labels[LanguageShortName.En] : label;
        }
    }
}
