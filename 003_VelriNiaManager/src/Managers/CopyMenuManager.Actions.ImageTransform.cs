/*
 * Builds the image-related copy-menu actions. One method returns a watermark performer delegate.
 * That delegate closes any open watermark window, then opens a new one modally on a copy of the
 * incoming image. Each of the other methods is a factory that builds one CopyMenuAction for
 * margins, resizing, scaling, rotating or flipping. Each factory first fills per-language names
 * and descriptions. It then asks CodeDomManager for a performer object and its readable C# source,
 * and wraps them with an icon, Image as both input and output type, and a group id. A factory
 * returns null when no performer comes back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Forms;
using VelriNia.Manager;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Properties;
using VelriNia.Scintilla;
using Microsoft.WindowsAPICodePack.Dialogs;
using Svg;
using Newtonsoft.Json;
using Point = System.Drawing.Point;
using Stopwatch = System.Diagnostics.Stopwatch;

namespace VelriNia.Manager.Managers
{
    public static partial class CopyMenuManager
    {
        /// <summary>
        /// Returns a delegate rather than doing the work itself; the delegate is the performer that
        /// receives the menu's data as object and hands back an object. The attribute's Name holds
        /// the label "Add watermark".
        /// </summary>
        [EmbeddedActionCreatior(Name = "Add watermark")]
        public static Func<object, object> CreateCopyMenuActionWatermarkImagePerformer()
        {
            // The lambda captures nothing from the factory, so a single delegate can be invoked
            // any number of times and each call runs on its own.
            return data =>
            {
                // data2 is only declared and returned, never assigned, so every exit from the
                // delegate returns null. This holds for non-image input, a finished dialog and a
                // caught exception alike.
                Image data2 = null;
                // The as cast yields null instead of throwing when data is not an Image, and also
                // when data itself is null.
                Image newImage = data as Image;
                // Non-image input leaves here before any window is looked up or opened.
                if (newImage == null) return data2;

                // One try covers both the closing of old windows and the showing of the new one,
                // so a failure in either lands in the same log call below.
                try
                {
                    // Shuts every watermark window that is already open before a new one is shown.
                    // ToList copies the matching forms first, because closing a form removes it
                    // from Application.OpenForms, and changing that collection while it is being
                    // enumerated lazily would throw.
                    foreach (
                        var openedWatermarkViewerWindowForm in
                            Application.OpenForms.Cast<Form>()
                                .Where(
                                    i =>
                                        i.GetType() != typeof(ManagerWindow) &&
                                        i.GetType() == typeof(WatermarksWindow))
                                .Select(i => (WatermarksWindow)i).ToList())
                    {
                        // A form has to be closed on the thread that created it. When the caller
                        // is on another thread, Invoke runs Close there and waits for it to
                        // finish; otherwise Close runs directly.
                        if (openedWatermarkViewerWindowForm.InvokeRequired)
                            openedWatermarkViewerWindowForm.Invoke(new System.Action(() =>
                            {
                                // Runs on the form's own thread through the Invoke call above.
                                openedWatermarkViewerWindowForm.Close();
                            }));
                        else
                            openedWatermarkViewerWindowForm.Close();
                    }

                    // The window receives new Bitmap(newImage), a separate bitmap drawn from the
                    // input, so it works on its own pixels rather than on the caller's Image
                    // object. The initializer sets the application icon and makes the window show
                    // in the taskbar.
                    using (var watermarkViewerWindowForm = new WatermarksWindow(new Bitmap(newImage))
                    {
                        Icon = global::VelriNia.Manager.Properties.Resources.VelriNia,
                        ShowIcon = true,
                        ShowInTaskbar = true
                    })
                    {
                        // ShowDialog blocks the delegate until the user closes the window; the
                        // using block then disposes the window before the delegate returns.
                        watermarkViewerWindowForm.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from closing or showing is logged with its message and the
                    // exception object, then swallowed; the caller still gets null.
                    Log.Error("CopyMenuManager.CreateCopyMenuActionWatermarkImage().actionFunc ==> Error: " + ex.Message, ex);
                }
                // Reached after the dialog closes or after an exception was logged; in both cases
                // the value is null.
                return data2;
            };
        }

        /// <summary>
        /// Factory for an "add a fixed pixel margin" action. For marginPx = 10 the label is "10px",
        /// the description reads "Add a 10px margin to all sides of the image" (in Russian for Ru),
        /// and the action name is "ImageResize2MarginPx10".
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageResize2MarginPx(int id, bool disabled, int marginPx)
        {
            // Every language key gets the identical "{0}px" text, Russian included, since the
            // label is only a number and a unit.
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, String.Format("{0}px", marginPx)},
                {LanguageShortName.De, String.Format("{0}px", marginPx)},
                {LanguageShortName.En, String.Format("{0}px", marginPx)},
                {LanguageShortName.Es, String.Format("{0}px", marginPx)},
                {LanguageShortName.Fr, String.Format("{0}px", marginPx)},
                {LanguageShortName.Pt, String.Format("{0}px", marginPx)},
                {LanguageShortName.Ru, String.Format("{0}px", marginPx)},
                {LanguageShortName.Uk, String.Format("{0}px", marginPx)}
            };
            // The same eight language keys as names; only the Russian entry is translated, and the
            // others carry the English sentence.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {
                    LanguageShortName.Nl,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.De,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.En,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.Es,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.Fr,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.Pt,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.Ru,
                    String.Format("Добавить {0}px границу ко всем сторонам изображения", marginPx)
                },
                {
                    LanguageShortName.Uk,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                }
            };
            // Appending the margin gives a different name per size, e.g. 20 gives
            // "ImageResize2MarginPx20". The same string goes to both the generator and the action,
            // so the two share one identifier.
            var name = "ImageResize2MarginPx" + marginPx;
            // Filled by the generator through out; it is the human-readable C# source passed to
            // the action next to the compiled performer.
            string sourceCodeHumanView;
            // The generator receives marginPx directly; this method does no image arithmetic
            // itself.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageResize2MarginPx(out sourceCodeHumanView,  marginPx, name);

            // A null performer means no action is built, so callers of this factory must be ready
            // for a null result.
            if (copyMenuActionPerformerObj == null) return null;

            // The icon is a new bitmap copied from the shared resource, and the input types array
            // holds only EntryType.Image. Among the constructor arguments, the source is labelled
            // as C# and the name is repeated as the last argument.
            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.border_icon_20x20), id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // Both input and output are images. The "AddMarginsGroup" id is shared only with
                // the percent-margin factory in this file.
                OutputEntryType = EntryType.Image,
                GroupId = "AddMarginsGroup"
            };
        }

        /// <summary>
        /// Factory for a margin given as a percentage. For marginPercent = 5 the label is "5%
        /// margin" ("5% отступ" for Ru) and the action name is "ImageResize2MarginPercent5".
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageResize2MarginPercent(int id, bool disabled,
            int marginPercent)
        {
            // Russian is the only entry that differs here, because its word for margin is
            // translated.
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.De, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.En, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.Es, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.Fr, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.Pt, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.Ru, String.Format("{0}% отступ", marginPercent)},
                {LanguageShortName.Uk, String.Format("{0}% margin", marginPercent)}
            };
            // The description text says the margin is computed from the short edge. This method
            // does not compute it; it only passes marginPercent on to the generator below.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {
                    LanguageShortName.Nl,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.De,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.En,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.Es,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.Fr,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.Pt,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.Ru,
                    String.Format(
                        "Добавить {0}% границу ко всем сторонам изображения, вычисленную по величине короткой стороны",
                        marginPercent)
                },
                {
                    LanguageShortName.Uk,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                }
            };
            // The percentage is appended to the name, so 5 and 10 produce
            // "ImageResize2MarginPercent5" and "ImageResize2MarginPercent10".
            var name = "ImageResize2MarginPercent" + marginPercent;
            string sourceCodeHumanView;
            // The generator takes the out source string first, then the percentage and name, the
            // same argument order as the pixel-margin generator.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageResize2MarginPercent(out sourceCodeHumanView,
                    marginPercent, name);

            // As with the pixel margin, a missing performer stops construction and null is
            // returned.
            if (copyMenuActionPerformerObj == null) return null;

            // Reuses the same border icon resource as the pixel-margin action, so both margin
            // entries look alike.
            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.border_icon_20x20), id, names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // Shares "AddMarginsGroup" with the pixel-margin factory, which places the two
                // margin kinds under one group id.
                OutputEntryType = EntryType.Image,
                GroupId = "AddMarginsGroup"
            };
        }

        /// <summary>
        /// Factory for resizing to a fixed width. For width = 800 the label is "800px width"
        /// ("800px в ширину" for Ru) and the action name is "ImageResize2Width800".
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageResize2Width(int id, bool disabled, int width)
        {
            // Only the Russian label differs, using its own phrase for "in width".
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, String.Format("{0}px width", width)},
                {LanguageShortName.De, String.Format("{0}px width", width)},
                {LanguageShortName.En, String.Format("{0}px width", width)},
                {LanguageShortName.Es, String.Format("{0}px width", width)},
                {LanguageShortName.Fr, String.Format("{0}px width", width)},
                {LanguageShortName.Pt, String.Format("{0}px width", width)},
                {LanguageShortName.Ru, String.Format("{0}px в ширину", width)},
                {LanguageShortName.Uk, String.Format("{0}px width", width)}
            };
            // The text promises the aspect ratio is kept; the target height is not computed here,
            // since only the width is sent to the generator.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {
                    LanguageShortName.Nl,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.De,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.En,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.Es,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.Fr,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.Pt,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.Ru,
                    String.Format(
                        "Изменить размер изображения до {0}px в ширину, сохряняя пропорции",
                        width)
                },
                {
                    LanguageShortName.Uk,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                }
            };
            // The width suffix keeps names distinct per size, e.g. 1024 gives
            // "ImageResize2Width1024".
            var name = "ImageResize2Width" + width;
            string sourceCodeHumanView;
            // Only width and name parametrize the generated performer.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageResize2Width(
                    out sourceCodeHumanView, width, name);
            // A null performer yields a null action, the same contract as the other factories.
            if (copyMenuActionPerformerObj == null) return null;

            // Uses the resize-width icon, unlike the margin factories.
            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.resize_width_icon_20x20)
                , id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // "ResizeImageGroup" is shared with the scale factory below, so width and
                // percentage resizing share one group id.
                OutputEntryType = EntryType.Image,
                GroupId = "ResizeImageGroup"
            };
        }

        /// <summary>
        /// Factory for scaling by a percentage. For scaleRatio = 50 the label is "to 50%" ("до 50%"
        /// for Ru) and the action name is "ImageScale50".
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageScale(int id, bool disabled, int scaleRatio)
        {
            // The label shows only the target percentage; Russian replaces "to" with its own
            // preposition.
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.De, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.En, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.Es, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.Fr, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.Pt, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.Ru, String.Format("до {0}%", scaleRatio)},
                {LanguageShortName.Uk, String.Format("to {0}%", scaleRatio)}
            };
            // The descriptions describe the result as a percent of the original while keeping
            // proportions; the value itself goes unchanged to the generator.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {
                    LanguageShortName.Nl,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.De,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.En,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.Es,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.Fr,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.Pt,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.Ru,
                    String.Format(
                        "Изменить размер изображения до {0}% от оригинала, сохраняя пропорции",
                        scaleRatio)
                },
                {
                    LanguageShortName.Uk,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                }
            };
            // The name is "ImageScale" followed by the ratio, so different ratios give different
            // names.
            var name = "ImageScale" + scaleRatio;
            string sourceCodeHumanView;
            // scaleRatio is passed as the same int the labels show, with no conversion to a
            // fraction here.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageScale(
                    out sourceCodeHumanView, scaleRatio, name);
            // No performer means no action, so null is returned.
            if (copyMenuActionPerformerObj == null) return null;

            // Uses the general resize icon, which differs from the width-resize icon.
            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.resize_icon_20x20), id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // Same group id as the width resize above.
                OutputEntryType = EntryType.Image,
                GroupId = "ResizeImageGroup"
            };
        }

        /// <summary>
        /// Factory for a left turn, taking no size parameter, so it always yields the name
        /// "ImageRotateLeft90".
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageRotateLeft90(int id, bool disabled)
        {
            // The label gives only the angle and direction; Russian is translated.
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, "90 counter-clockwise"},
                {LanguageShortName.De, "90 counter-clockwise"},
                {LanguageShortName.En, "90 counter-clockwise"},
                {LanguageShortName.Es, "90 counter-clockwise"},
                {LanguageShortName.Fr, "90 counter-clockwise"},
                {LanguageShortName.Pt, "90 counter-clockwise"},
                {LanguageShortName.Ru, "90 против часовой стрелки"},
                {LanguageShortName.Uk, "90 counter-clockwise"}
            };
            // Describes the turn as "to the left", matching the counter-clockwise label.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, "Rotate 90 degrees to the left"},
                {LanguageShortName.De, "Rotate 90 degrees to the left"},
                {LanguageShortName.En, "Rotate 90 degrees to the left"},
                {LanguageShortName.Es, "Rotate 90 degrees to the left"},
                {LanguageShortName.Fr, "Rotate 90 degrees to the left"},
                {LanguageShortName.Pt, "Rotate 90 degrees to the left"},
                {LanguageShortName.Ru, "Повернуть на 90 градусов влево"},
                {LanguageShortName.Uk, "Rotate 90 degrees to the left"}
            };
            // A fixed name, because this action has no parameter to vary it.
            var name = "ImageRotateLeft90";
            string sourceCodeHumanView;
            // Rotate270FlipNone turns the image 270 degrees clockwise, which is the same as 90
            // degrees counter-clockwise. All four rotate/flip factories call this one generator
            // and differ only in the RotateFlipType value and the name.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(
                    out sourceCodeHumanView, RotateFlipType.Rotate270FlipNone, name);
            // The shared generator may also yield null, which gives a null action here.
            if (copyMenuActionPerformerObj == null) return null;

            // The left-rotate icon distinguishes this entry from the right turn.
            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.rotate_left_icon_20x20)
                , id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // "RotateGroup" is shared only with the right-rotate factory.
                OutputEntryType = EntryType.Image,
                GroupId = "RotateGroup"
            };
        }

        /// <summary>
        /// Factory for a right turn with the fixed name "ImageRotateRight90".
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageRotateRight90(int id, bool disabled)
        {
            // The labels mirror the left-turn factory, with "clockwise" in place of
            // "counter-clockwise".
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, "90 clockwise"},
                {LanguageShortName.De, "90 clockwise"},
                {LanguageShortName.En, "90 clockwise"},
                {LanguageShortName.Es, "90 clockwise"},
                {LanguageShortName.Fr, "90 clockwise"},
                {LanguageShortName.Pt, "90 clockwise"},
                {LanguageShortName.Ru, "90 по часовой стрелке"},
                {LanguageShortName.Uk, "90 clockwise"}
            };
            // Only Russian is translated.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, "Rotate 90 degrees to the right"},
                {LanguageShortName.De, "Rotate 90 degrees to the right"},
                {LanguageShortName.En, "Rotate 90 degrees to the right"},
                {LanguageShortName.Es, "Rotate 90 degrees to the right"},
                {LanguageShortName.Fr, "Rotate 90 degrees to the right"},
                {LanguageShortName.Pt, "Rotate 90 degrees to the right"},
                {LanguageShortName.Ru, "Повернуть на 90 градусов в право"},
                {LanguageShortName.Uk, "Rotate 90 degrees to the right"}
            };
            // A fixed name, just like the left turn.
            var name = "ImageRotateRight90";
            string sourceCodeHumanView;
            // Rotate90FlipNone turns the image 90 degrees clockwise, the direction the labels
            // state.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(
                    out sourceCodeHumanView, RotateFlipType.Rotate90FlipNone, name);
            // Null handling is the same as for the left turn.
            if (copyMenuActionPerformerObj == null) return null;

            // The arguments match the left-turn action apart from the icon and the name.
            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.rotate_right_icon_20x20)
                , id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0, DateTime.Now,
                name)
            {
                // Same group id as the left turn, so both directions share one group.
                OutputEntryType = EntryType.Image,
                GroupId = "RotateGroup"
            };
        }

        /// <summary>
        /// Factory for a top-to-bottom mirror, with the fixed name "ImageFlipVertical".
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageFlipVertical(int id, bool disabled)
        {
            // The label is just the axis word; Russian uses its own word.
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, "Vertical"},
                {LanguageShortName.De, "Vertical"},
                {LanguageShortName.En, "Vertical"},
                {LanguageShortName.Es, "Vertical"},
                {LanguageShortName.Fr, "Vertical"},
                {LanguageShortName.Pt, "Vertical"},
                {LanguageShortName.Ru, "Вертикально"},
                {LanguageShortName.Uk, "Vertical"}
            };
            // Descriptions pair with the "Vertical" label.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, "Flip image vertical"},
                {LanguageShortName.De, "Flip image vertical"},
                {LanguageShortName.En, "Flip image vertical"},
                {LanguageShortName.Es, "Flip image vertical"},
                {LanguageShortName.Fr, "Flip image vertical"},
                {LanguageShortName.Pt, "Flip image vertical"},
                {LanguageShortName.Ru, "Отразить изображение вертикально"},
                {LanguageShortName.Uk, "Flip image vertical"}
            };
            // A fixed name, since there is no parameter.
            var name = "ImageFlipVertical";
            string sourceCodeHumanView;
            // Rotate180FlipX first turns the image 180 degrees and then mirrors it left to right.
            // Together these steps leave the image mirrored top to bottom, which is the vertical
            // flip.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(
                    out sourceCodeHumanView, RotateFlipType.Rotate180FlipX, name);
            // A null performer again leads to a null action.
            if (copyMenuActionPerformerObj == null) return null;

            // Uses the vertical-flip icon.
            return new CopyMenuAction(
                new Bitmap(global::VelriNia.Manager.Properties.Resources.flip_vertical_icon_20x20), id, names,
                descriptions, copyMenuActionPerformerObj,
                sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp, new[] {EntryType.Image}, disabled,
                CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // "FlipImageGroup" is shared only with the horizontal flip.
                OutputEntryType = EntryType.Image,
                GroupId = "FlipImageGroup"
            };
        }

        /// <summary>
        /// Factory for a left-to-right mirror, with the fixed name "ImageFlipHorizontal".
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageFlipHorizontal(int id, bool disabled)
        {
            // The label names the axis; Russian is translated.
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, "Horizontal"},
                {LanguageShortName.De, "Horizontal"},
                {LanguageShortName.En, "Horizontal"},
                {LanguageShortName.Es, "Horizontal"},
                {LanguageShortName.Fr, "Horizontal"},
                {LanguageShortName.Pt, "Horizontal"},
                {LanguageShortName.Ru, "Горизонтально"},
                {LanguageShortName.Uk, "Horizontal"}
            };
            // Descriptions pair with the "Horizontal" label.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Nl, "Flip image horizontal"},
                {LanguageShortName.De, "Flip image horizontal"},
                {LanguageShortName.En, "Flip image horizontal"},
                {LanguageShortName.Es, "Flip image horizontal"},
                {LanguageShortName.Fr, "Flip image horizontal"},
                {LanguageShortName.Pt, "Flip image horizontal"},
                {LanguageShortName.Ru, "Отразить изображение горизонтально"},
                {LanguageShortName.Uk, "Flip image horizontal"}
            };
            // A fixed name, like the other rotate and flip actions.
            var name = "ImageFlipHorizontal";
            string sourceCodeHumanView;
            // RotateNoneFlipX leaves the orientation unchanged and only mirrors left to right.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(
                    out sourceCodeHumanView, RotateFlipType.RotateNoneFlipX, name);
            // Null from the generator gives a null action.
            if (copyMenuActionPerformerObj == null) return null;

            // Uses the horizontal-flip icon; the remaining arguments match the vertical flip.
            return new CopyMenuAction(
                new Bitmap(global::VelriNia.Manager.Properties.Resources.flip_horizontal_icon_20x20), id, names, descriptions,
                copyMenuActionPerformerObj,
                sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp, new[] {EntryType.Image}, disabled,
                CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // Same group id as the vertical flip, so both mirror directions share one group.
                OutputEntryType = EntryType.Image,
                GroupId = "FlipImageGroup"
            };
        }
    }
}
