/*
 * Turns a delegate of the program into a copy-menu action. The constructors hand the delegate to
 * the base as Source, with null source code, and also keep it as Performer. Execute calls
 * Performer directly instead of going through the base's dispatch on Source.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VelriNia.Common.Types;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Managers;

namespace VelriNia.Manager
{
    /// <summary>
    /// A built-in action whose performer is a delegate of the program (a window, a dialog) instead of
    /// compiled code. It has no source to edit; CreatorMethodName names the
    /// [EmbeddedActionCreatior] method of CopyMenuManager that builds the delegate.
    /// </summary>
    public class EmbeddedCopyMenuAction : CopyMenuAction
    {
        /// <summary>
        /// The shorter form passes false for hideDescription.
        /// </summary>
        public EmbeddedCopyMenuAction(Bitmap logo, int id, Dictionary<LanguageShortName, string> titles, Dictionary<LanguageShortName, string> descriptions,
            Func<object, object> performer, CodeDomManager.CodeDomProviderLanguages sourceLanguage, EntryType[] supportedEntryTypes, bool disabled,
            CopyMenuActionTypes actionType, bool hidden, int usages, DateTime created, string creatorMethodName)
            : this(logo, id, titles, descriptions, performer, sourceLanguage, supportedEntryTypes, disabled, actionType, hidden, usages, created, false, creatorMethodName)
        {
        }

        /// <summary>
        /// creatorMethodName also becomes the base's PerformerName, and Mission is always
        /// Undefined.
        /// </summary>
        public EmbeddedCopyMenuAction(Bitmap logo, int id, Dictionary<LanguageShortName, string> titles, Dictionary<LanguageShortName, string> descriptions,
            Func<object, object> performer, CodeDomManager.CodeDomProviderLanguages sourceLanguage, EntryType[] supportedEntryTypes, bool disabled,
            CopyMenuActionTypes actionType, bool hidden, int usages, DateTime created, bool hideDescription, string creatorMethodName)
            : base(logo, id, titles, descriptions, performer, null, sourceLanguage, supportedEntryTypes, disabled, actionType, hidden, usages, created,
                creatorMethodName, hideDescription, CopyMenuActionMission.Undefined)
        {
            Performer = performer;
            CreatorMethodName = creatorMethodName;
        }

        /// <summary>
        /// The same delegate the base holds in Source, typed so it can be called directly.
        /// </summary>
        public Func<object, object> Performer { get; }

        public string CreatorMethodName { get; }

        /// <summary>
        /// The base's Execute would throw InvalidOperationException here, because a Func is neither
        /// ISourceExec nor ICopyMenuAction.
        /// </summary>
        public override object Execute(object data) => Performer(data);
    }
}
