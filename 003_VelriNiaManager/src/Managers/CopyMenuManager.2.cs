/*
 * Builds the copy-menu entries for text splitting, find-and-replace, Bitly and Rebrandly short
 * URLs, Pastebin upload, 180-degree image rotation, resizing to a fixed height and watermarking.
 * Each factory takes an id and a disabled flag, fills per-language name and description maps for
 * eight languages, obtains a performer, and wraps it in a menu action with an icon, the accepted
 * entry types and further settings. Embedded entries take a Func<object, object> from a public
 * performer method in this class and also pass that method's name as a string. The other entries
 * get a performer object plus its source code from CodeDomManager, and their factory returns null
 * when no performer was produced. The embedded performers shown act only when the data is a
 * string, some of them show a modal window, and they return either null or a new value.
 */
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Properties;
using VelriNia.Manager.UI;
using VelriNia.OCR;
using HtmlAgilityPack;
using IWshRuntimeLibrary;

using Microsoft.WindowsAPICodePack.Dialogs;


using Svg;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Speech.Synthesis;
using System.Text;
using System.Windows.Forms;
using System.Windows.Threading;
using ThoughtWorks.QRCode.Codec;
using VelriNia.Manager.Bitly;

namespace VelriNia.Manager.Managers
{
    public static partial class CopyMenuManager
    {
        //CreateCopyMenuActionSeparateTextBySpecificDelimiterTool

        private static CopyMenuAction CreateCopyMenuActionSeparateTextBySpecificDelimiterTool(int id, bool disabled)
        {
            // Names come from the shared string resources, looked up per culture. En and De both
            // use the "en" culture, and Uk maps to the "uk" culture. A culture with no localized
            // entry falls back through the resource manager's usual parent-culture chain.
            var name = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", System.Globalization.CultureInfo.GetCultureInfo("en")) },
                { LanguageShortName.De, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", System.Globalization.CultureInfo.GetCultureInfo("en")) },
                { LanguageShortName.Es, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("es")) },
                { LanguageShortName.Fr, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("fr")) },
                { LanguageShortName.Nl, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("nl")) },
                { LanguageShortName.Pt, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("pt")) },
                { LanguageShortName.Ru, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("ru")) },
                { LanguageShortName.Uk, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("uk")) },
            };
            // The description map looks up the same "SplitTextWithDelimiter" key as the name map,
            // so every language shows identical name and description text. Culture handling is the
            // same as in the name map above.
            var description = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", System.Globalization.CultureInfo.GetCultureInfo("en")) },
                { LanguageShortName.De, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", System.Globalization.CultureInfo.GetCultureInfo("en")) },
                { LanguageShortName.Es, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("es")) },
                { LanguageShortName.Fr, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("fr")) },
                { LanguageShortName.Nl, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("nl")) },
                { LanguageShortName.Pt, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("pt")) },
                { LanguageShortName.Ru, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("ru")) },
                { LanguageShortName.Uk, VelriNia.Localization.Strings.ResourceManager.GetString("SplitTextWithDelimiter", new System.Globalization.CultureInfo("uk")) },
            };

            // The performer comes from the public performer method further down in this class,
            // which returns a new lambda on each call, so every built entry gets its own delegate.
            Func<object, object> performer = CopyMenuManager.CreateCopyMenuActionSeparateTextBySpecificDelimiterPerformer();

            // An embedded entry carries the delegate directly and no generated source code. The
            // final string argument is the name of the method that produced the delegate. Only
            // Text and UnicodeText entries are accepted, and DateTime.Now records when this
            // factory ran, not when the action is used.
            return new EmbeddedCopyMenuAction(
                new Bitmap(Resources.separate_icon_20x20),
                id,
                name,
                description,
                performer,
               CodeDomManager.CodeDomProviderLanguages.CSharp,
               new EntryType[] { EntryType.Text, EntryType.UnicodeText },
               disabled,
               CopyMenuActionTypes.Basic,
               false,
               0,
               DateTime.Now,
               false,
               "CreateCopyMenuActionSeparateTextBySpecificDelimiterPerformer")
            {
                // Mission is left Undefined here, while the Bitly entry further down sets
                // TextUploadService.
                Mission = CopyMenuActionMission.Undefined,
            };
        }

        /// <summary>
        /// Builds the remove/replace entry. Unlike the split entry, it also accepts CommaSeparatedValue and
        /// File entries, but the performer only acts when the data is a string.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionReplaceAndRemove(int id, bool disabled)
        {
            // These are fixed literals, not resource lookups. Only Ru has its own translation, and
            // every other language, Uk included, shows the English text.
            var name = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Remove or replace character/string" },
                { LanguageShortName.De, "Remove or replace character/string" },
                { LanguageShortName.Es, "Remove or replace character/string" },
                { LanguageShortName.Fr, "Remove or replace character/string" },
                { LanguageShortName.Nl, "Remove or replace character/string" },
                { LanguageShortName.Pt, "Remove or replace character/string" },
                { LanguageShortName.Ru, "Удалить или заменить символ/строку" },
                { LanguageShortName.Uk, "Remove or replace character/string" },
            };

            // The description duplicates the name map entry for entry.
            var description = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Remove or replace character/string" },
                { LanguageShortName.De, "Remove or replace character/string" },
                { LanguageShortName.Es, "Remove or replace character/string" },
                { LanguageShortName.Fr, "Remove or replace character/string" },
                { LanguageShortName.Nl, "Remove or replace character/string" },
                { LanguageShortName.Pt, "Remove or replace character/string" },
                { LanguageShortName.Ru, "Удалить или заменить символ/строку" },
                { LanguageShortName.Uk, "Remove or replace character/string" },
            };

            // The performer method's name, spelled as it stands, is repeated as the last
            // constructor argument below.
            Func<object, object> performer = CopyMenuManager.CreateCopyMenuActionReplaceAndRemovPerformer();

            // The constructor shape is the same as for the split entry. Only the icon, the
            // entry-type list and the method-name string differ.
            return new EmbeddedCopyMenuAction(
                new Bitmap(Resources.replace_icon_20x20),
                id,
                name,
                description,
                performer,
                CodeDomManager.CodeDomProviderLanguages.CSharp,
                new EntryType[] { EntryType.Text, EntryType.UnicodeText, EntryType.CommaSeparatedValue, EntryType.File },
                disabled,
                CopyMenuActionTypes.Basic,
                false,
                0,
                DateTime.Now,
                false,
                "CreateCopyMenuActionReplaceAndRemovPerformer")
            {
                Mission = CopyMenuActionMission.Undefined,
            };
        }

        /// <summary>
        /// The attribute's Name is the same text as this entry's En name built above.
        /// </summary>
        [VelriNia.Manager.Helpers.EmbeddedActionCreatior(Name = "Remove or replace character/string")]
        public static Func<object, object> CreateCopyMenuActionReplaceAndRemovPerformer()
        {
            // The delegate takes the entry's data as object and returns the replacement text, or
            // null when nothing should change.
            return (data) =>
            {
                // The result stays null for non-string data and when the dialog is not confirmed.
                object result = null;
                // Only string data reaches the dialog. Any other object, for example one coming
                // from a File or CommaSeparatedValue entry, falls straight through to return null.
                if (data is string value)
                {
                    // A new ReplaceForm is created on each invocation.
                    ReplaceForm replaceForm = new ReplaceForm();
                    // ShowDialog is modal, so the performer blocks until the user closes the form.
                    var showDialogResult = replaceForm.ShowDialog();

                    // Any dialog result other than OK, such as closing the window or cancelling,
                    // leaves result null.
                    if (showDialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        string findText = replaceForm.FindText;
                        string replaceText = replaceForm.ReplaceText;
                        // string.Replace swaps every occurrence, matched ordinally, and an empty
                        // replacement deletes them, which covers the remove case. For example,
                        // value "a,b,c" with find "," and replace ";" gives "a;b;c", and with an
                        // empty replace it gives "abc".
                        result = value.Replace(findText, replaceText);
                    }
                }
                // The caller receives either the new string or null, never the unchanged input.
                return result;
            };
        }

        /// <summary>
        /// This attribute names the split performer. The entry's own name comes from the resource
        /// key above.
        /// </summary>
        [VelriNia.Manager.Helpers.EmbeddedActionCreatior(Name = "Split text with a delimiter")]
        public static Func<object, object> CreateCopyMenuActionSeparateTextBySpecificDelimiterPerformer()
        {
            // All of this performer's work is a side effect inside ClipHelper.
            return (data) =>
            {
                // result is never assigned after this line, so the delegate returns null for every
                // input, string or not.
                object result = null;
                if (data is string value)
                {
                    // The Shift state is read when the action runs, not when the entry was built,
                    // so holding Shift at that moment changes the third argument passed on.
                    bool shiftRequired = ModifierKeysContains(Keys.Shift);
                    // The first argument is passed as null. The split itself and whatever it
                    // produces are handled inside ClipHelper.SeparateTextBySpecificDelimiter.
                    ClipHelper.SeparateTextBySpecificDelimiter(null, value, shiftRequired);
                }
                return result;
            };
        }

        /// <summary>
        /// Builds the embedded Bitly short-URL entry for Text and UnicodeText data.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionTextSendToBitly(int id, bool disabled)
        {
            // Ru and Uk have their own strings, and the remaining six languages share the English
            // text.
            var name = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Create a short URL (Bitly)" },
                { LanguageShortName.De, "Create a short URL (Bitly)" },
                { LanguageShortName.Es, "Create a short URL (Bitly)" },
                { LanguageShortName.Fr, "Create a short URL (Bitly)" },
                { LanguageShortName.Nl, "Create a short URL (Bitly)" },
                { LanguageShortName.Pt, "Create a short URL (Bitly)" },
                { LanguageShortName.Ru, "Создать короткий URL (Bitly)" },
                { LanguageShortName.Uk, "Створити короткий URL (Bitly)" },
            };

            // The description is identical to the name in every language.
            var description = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Create a short URL (Bitly)" },
                { LanguageShortName.De, "Create a short URL (Bitly)" },
                { LanguageShortName.Es, "Create a short URL (Bitly)" },
                { LanguageShortName.Fr, "Create a short URL (Bitly)" },
                { LanguageShortName.Nl, "Create a short URL (Bitly)" },
                { LanguageShortName.Pt, "Create a short URL (Bitly)" },
                { LanguageShortName.Ru, "Создать короткий URL (Bitly)" },
                { LanguageShortName.Uk, "Створити короткий URL (Bitly)" },
            };

            // The delegate comes from the Bitly performer method below.
            Func<object, object> performer = CopyMenuManager.CreateCopyMenuActionTextSendToBitlyPerformer();

            // The true passed after DateTime.Now differs from the split and replace entries, which
            // pass false in that position.
            return new EmbeddedCopyMenuAction(
                new Bitmap(Resources.bitly_icon_20x20),
                id,
                name,
                description,
                performer,
                CodeDomManager.CodeDomProviderLanguages.CSharp,
                new EntryType[] { EntryType.Text, EntryType.UnicodeText },
                disabled,
                CopyMenuActionTypes.Basic,
                false,
                0,
                DateTime.Now,
                true,
                "CreateCopyMenuActionTextSendToBitlyPerformer")
            {
                // Mission marks this entry as TextUploadService, the same value as the Pastebin
                // and Rebrandly entries.
                Mission = CopyMenuActionMission.TextUploadService,
            };
        }

        /// <summary>
        /// The attribute's Name is the same text as this entry's En name.
        /// </summary>
        [VelriNia.Manager.Helpers.EmbeddedActionCreatior(Name = "Create a short URL (Bitly)")]
        public static Func<object, object> CreateCopyMenuActionTextSendToBitlyPerformer()
        {
            // The input string is treated as the URL to shorten.
            return (data) =>
            {
                // Non-string data leaves result null.
                object result = null;

                if (data is string value)
                {
                    // The clipboard text is preset as the window's Url before the window opens, so
                    // the user starts from the copied value.
                    var postWindow = new BitlyPostWindow
                    {
                        Url = value,
                    };

                    // The DialogResult is ignored, and the code continues only after the modal
                    // window closes.
                    postWindow.ShowDialog();

                    // ShortUrl is read however the window was closed, so the result is whatever
                    // that property holds at that moment.
                    result = postWindow.ShortUrl;
                }
                // The short URL is returned as the action's output.
                return result;
            };
        }

        //CreateCopyMenuActionTextSendToPastebinAnonymous

        private static CopyMenuAction CreateCopyMenuActionTextSendToPastebinAnonymous(int id, bool disabled)
        {
            // This is the Pastebin upload entry. Ru and Uk have their own text, and the remaining
            // six languages share the English text.
            var name = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.De, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Es, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Fr, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Nl, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Pt, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Ru, "Отправить в Pastebin (C#, 10 мин., анонимный)" },
                { LanguageShortName.Uk, "Надіслати в Pastebin (C#, 10 хв., анонімний)" },
            };

            // The description is identical to the name in every language.
            var description = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.De, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Es, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Fr, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Nl, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Pt, "Send to Pastebin (C#, 10 min., anonymous)" },
                { LanguageShortName.Ru, "Отправить в Pastebin (C#, 10 мин., анонимный)" },
                { LanguageShortName.Uk, "Надіслати в Pastebin (C#, 10 хв., анонімний)" },
            };

            // This receives the generated C# source through the out parameter below.
            string code;
            // The same name is given both to the code generator and to the CopyMenuAction, which
            // keeps the generated performer and the entry paired under one identifier.
            string name2 = "TextSendToPastebinAnonymous";

            // CodeDomManager returns the performer as a plain object and hands back its source
            // code through code. The entry then stores both.
            object performer = CodeDomManager.CreateCSharpPerformerObjectTextSendToPastebinAnonymous(out code, name2);

            // A null performer means no performer was produced, and the entry is not built.
            if (performer == null)
            {
                // Callers of this factory have to handle a null return instead of a
                // CopyMenuAction.
                return null;
            }

            // The generated-code constructor differs from the embedded one. It takes the source
            // code, takes name2 after DateTime.Now, and receives the mission as its last argument
            // instead of through an initializer.
            return new CopyMenuAction(
                new Bitmap(Resources.pastebin_icon_20x20),
                id,
                name,
                description,
                performer,
                code,
                CodeDomManager.CodeDomProviderLanguages.CSharp,
                new EntryType[] { EntryType.Text, EntryType.UnicodeText },
               disabled,
               CopyMenuActionTypes.Basic,
               false,
               0,
               DateTime.Now,
               name2,
               false,
               CopyMenuActionMission.TextUploadService);
        }

        //CreateCopyMenuActionTextCreateShortUrlRebrandly

        private static CopyMenuAction CreateCopyMenuActionTextCreateShortUrlRebrandly(int id, bool disabled)
        {
            // Ru and Uk have their own strings, and the other six languages share the English
            // text.
            var name = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Create a short URL (Rebrandly)" },
                { LanguageShortName.De, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Es, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Fr, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Nl, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Pt, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Ru, "Создать короткий URL (Rebrandly)" },
                { LanguageShortName.Uk, "Створити короткий URL (Rebrandly)" },
            };

            // The description is identical to the name in every language.
            var description = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "Create a short URL (Rebrandly)" },
                { LanguageShortName.De, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Es, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Fr, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Nl, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Pt, "Create a short URL (Rebrandly)" },
                { LanguageShortName.Ru, "Создать короткий URL (Rebrandly)" },
                { LanguageShortName.Uk, "Створити короткий URL (Rebrandly)" },
            };

            string code;
            // This identifier is passed to both the generator and the entry, as in the Pastebin
            // factory.
            string name2 = "TextCreateShortUrlRebrandly";

            // This works like the Pastebin factory but uses the Rebrandly generator method.
            object performer = CodeDomManager.CreateCSharpPerformerObjectTextCreateShortUrlRebrandly(out code, name2);

            // When generation yields no performer, the factory returns null instead of an entry.
            if (performer == null)
            {
                return null;
            }

            // This differs from the Pastebin entry in the icon, name2 and the true before the
            // mission, where Pastebin passes false.
            return new CopyMenuAction(
                new Bitmap(Resources.rebrandly_icon_20x20),
                id,
                name,
                description,
                performer,
                code,
                CodeDomManager.CodeDomProviderLanguages.CSharp,
                new EntryType[] { EntryType.Text, EntryType.UnicodeText },
               disabled,
               CopyMenuActionTypes.Basic,
               false,
               0,
               DateTime.Now,
               name2,
               true,
               CopyMenuActionMission.TextUploadService);
        }

        //CreateCopyMenuActionImageRotate180

        private static CopyMenuAction CreateCopyMenuActionImageRotate180(int id, bool disabled)
        {
            // The name is a short label, "180 degrees", while the fuller wording sits in the
            // description.
            var name = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, "180 degrees" },
                { LanguageShortName.De, "180 degrees" },
                { LanguageShortName.Es, "180 degrees" },
                { LanguageShortName.Fr, "180 degrees" },
                { LanguageShortName.Nl, "180 degrees" },
                { LanguageShortName.Pt, "180 degrees" },
                { LanguageShortName.Ru, "на 180 градусов" },
                { LanguageShortName.Uk, "180 degrees" },
            };
            // One shared literal serves seven languages, and Ru has its own description.
            string imageRotate180 = @"Rotate 180 degrees";
            var description = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, imageRotate180 },
                { LanguageShortName.De, imageRotate180 },
                { LanguageShortName.Es, imageRotate180 },
                { LanguageShortName.Fr, imageRotate180 },
                { LanguageShortName.Nl, imageRotate180 },
                { LanguageShortName.Pt, imageRotate180 },
                { LanguageShortName.Ru, "Повернуть на 180 градусов" },
                { LanguageShortName.Uk, imageRotate180 },
            };

            // This identifier is given both to the generator and to the entry.
            string name2 = "ImageRotate180";
            string code;

            // A general affine-transformation generator receives the RotateFlipType, here a
            // 180-degree rotation with no flip.
            object performer = CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(out code, RotateFlipType.Rotate180FlipNone, name2);

            // A failed generation yields no entry, and the factory returns null.
            if (performer == null)
            {
                return null;
            }

            // Only Image entries are accepted as input.
            return new CopyMenuAction(
                new Bitmap(Resources.rotate_icon_20x20),
                id,
                name,
                description,
                performer,
                code,
                CodeDomManager.CodeDomProviderLanguages.CSharp,
                new EntryType[] { EntryType.Image },
                disabled,
                CopyMenuActionTypes.Basic,
                false,
                0,
                DateTime.Now,
                name2,
                false,
                CopyMenuActionMission.Undefined)
            {
                // OutputEntryType declares the result as an image, and GroupId tags the entry with
                // "RotateGroup".
                OutputEntryType = EntryType.Image,
                GroupId = "RotateGroup",
            };
        }

        //CreateCopyMenuActionImageResize2Height

        private static CopyMenuAction CreateCopyMenuActionImageResize2Height(int id, bool disabled, int height)
        {
            // The height is interpolated into the label, so a height of 600 gives "600px height".
            var name = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, $"{height}px height" },
                { LanguageShortName.De, $"{height}px height" },
                { LanguageShortName.Es, $"{height}px height" },
                { LanguageShortName.Fr, $"{height}px height" },
                { LanguageShortName.Nl, $"{height}px height" },
                { LanguageShortName.Pt, $"{height}px height" },
                { LanguageShortName.Ru, $"{height}px в высоту" },
                { LanguageShortName.Uk, $"{height}px height" },
            };
            // The English description also states that the aspect ratio is kept. All languages
            // except Ru reuse it.
            var imageResize2Height = $"Resize the image while keeping its aspect ratio to measure {height} pixels in height.";
            var description = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, imageResize2Height },
                { LanguageShortName.De, imageResize2Height },
                { LanguageShortName.Es, imageResize2Height },
                { LanguageShortName.Fr, imageResize2Height },
                { LanguageShortName.Nl, imageResize2Height },
                { LanguageShortName.Pt, imageResize2Height },
                { LanguageShortName.Ru, $"Изменить размер изображения до {height}px в высоту, сохряняя пропорции" },
                { LanguageShortName.Uk, imageResize2Height },
            };

            // Appending the height gives each entry a distinct identifier, for example
            // "ImageResize2Height600" for a height of 600.
            string name2 = "ImageResize2Height" + height.ToString();
            string code;

            // The height is passed to the generator along with the identifier, so the generated
            // code carries that specific target.
            object performer = CodeDomManager.CreateCSharpPerformerObjectImageResize2Height(out code, height, name2);

            // The factory returns null when no performer was generated.
            if (performer == null)
            {
                return null;
            }

            // The constructor shape matches the rotation entry, with an image in and an image out.
            return new CopyMenuAction(
                new Bitmap(Resources.resize_height_icon_20x20),
                id,
                name,
                description,
                performer,
                code,
                CodeDomManager.CodeDomProviderLanguages.CSharp,
                new EntryType[] { EntryType.Image },
                disabled,
                CopyMenuActionTypes.Basic,
                false,
                0,
                DateTime.Now,
                name2,
                false,
                CopyMenuActionMission.Undefined)
            {
                // GroupId "ResizeImageGroup" tags the entry. Entries built for different heights
                // all share this group string.
                OutputEntryType = EntryType.Image,
                GroupId = "ResizeImageGroup",
            };
        }

        //CreateCopyMenuActionWatermarkImage

        private static CopyMenuAction CreateCopyMenuActionWatermarkImage(int id, bool disabled, int marginPx)
        {
            // The name uses the same per-culture resource scheme as the split entry, here with the
            // "AddWatermark" key.
            var name = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, VelriNia.Localization.Strings.ResourceManager.GetString("AddWatermark", System.Globalization.CultureInfo.GetCultureInfo("en")) },
                { LanguageShortName.De, VelriNia.Localization.Strings.ResourceManager.GetString("AddWatermark", System.Globalization.CultureInfo.GetCultureInfo("en")) },
                { LanguageShortName.Es, VelriNia.Localization.Strings.ResourceManager.GetString("AddWatermark", new System.Globalization.CultureInfo("es")) },
                { LanguageShortName.Fr, VelriNia.Localization.Strings.ResourceManager.GetString("AddWatermark", new System.Globalization.CultureInfo("fr")) },
                { LanguageShortName.Nl, VelriNia.Localization.Strings.ResourceManager.GetString("AddWatermark", new System.Globalization.CultureInfo("nl")) },
                { LanguageShortName.Pt, VelriNia.Localization.Strings.ResourceManager.GetString("AddWatermark", new System.Globalization.CultureInfo("pt")) },
                { LanguageShortName.Ru, VelriNia.Localization.Strings.ResourceManager.GetString("AddWatermark", new System.Globalization.CultureInfo("ru")) },
                { LanguageShortName.Uk, VelriNia.Localization.Strings.ResourceManager.GetString("AddWatermark", new System.Globalization.CultureInfo("uk")) },
            };
            // The Strings.AddWatermarkDescription property is read for each of the eight keys
            // while this factory runs, so every language gets the text resolved for that
            // property's current culture, not one per language.
            var description = new Dictionary<LanguageShortName, string>()
            {
                { LanguageShortName.En, VelriNia.Localization.Strings.AddWatermarkDescription },
                { LanguageShortName.De, VelriNia.Localization.Strings.AddWatermarkDescription },
                { LanguageShortName.Es, VelriNia.Localization.Strings.AddWatermarkDescription },
                { LanguageShortName.Fr, VelriNia.Localization.Strings.AddWatermarkDescription },
                { LanguageShortName.Nl, VelriNia.Localization.Strings.AddWatermarkDescription },
                { LanguageShortName.Pt, VelriNia.Localization.Strings.AddWatermarkDescription },
                { LanguageShortName.Ru, VelriNia.Localization.Strings.AddWatermarkDescription },
                { LanguageShortName.Uk, VelriNia.Localization.Strings.AddWatermarkDescription },
            };

            // The delegate comes from CreateCopyMenuActionWatermarkImagePerformer, whose name is
            // also the last constructor argument.
            Func<object, object> performer = CopyMenuManager.CreateCopyMenuActionWatermarkImagePerformer();

            // This call has one argument fewer than the split, replace and Bitly entries. It has
            // no boolean between DateTime.Now and the method name.
            return new EmbeddedCopyMenuAction(
                new Bitmap(Resources.watermark_icon_20x20),
                id,
                name,
                description,
                performer,
                CodeDomManager.CodeDomProviderLanguages.CSharp,
                new EntryType[] { EntryType.Image },
                disabled,
                CopyMenuActionTypes.Basic,
                false,
                0,
                DateTime.Now,
                "CreateCopyMenuActionWatermarkImagePerformer")
            {
                // Only OutputEntryType is set in this initializer, declaring an image result. No
                // Mission is assigned here, unlike the other embedded entries.
                OutputEntryType = EntryType.Image,
            };
        }
    }
}
