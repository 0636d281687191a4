using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using VelriNia.Common.DataStruct;
using VelriNia.Common.Helpers;
using VelriNia.Common.Localization;
using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.Common.WindowProcess;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Forms;
using VelriNia.Manager;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Properties;
using VelriNia.Scintilla;
using VelriNia.Scintilla.Helpers;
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
        /// Builds the performer for the watermark action. Unlike the other factories in this file,
        /// it opens a window instead of returning a changed image.
        /// </summary>
        [EmbeddedActionCreatior(Name = "Add watermark")]
        public static Func<object, object> CreateCopyMenuActionWatermarkImagePerformer()
        {
            // The delegate returns null in every path, including when the input is an image and
            // the viewer was shown. Callers get no image back from this action.
            return data =>
            {
                Image data2 = null;
                Image newImage = data as Image;
                // Input that is not an Image, including null, is ignored and no window opens.
                if (newImage == null) return data2;

                try
                {
                    // ToList takes a snapshot before any form is closed. Closing a form removes it
                    // from Application.OpenForms, and doing that while still enumerating the live
                    // collection would throw. Closing earlier viewers first means only this new
                    // one stays open.
                    foreach (
                        var openedWatermarkViewerWindowForm in
                            Application.OpenForms.Cast<Form>()
                                .Where(
                                    i =>
                                        i.GetType() != typeof(ManagerWindow) &&
                                        i.GetType() == typeof(WatermarkViewerWindow))
                                .Select(i => (WatermarkViewerWindow)i).ToList())
                    {
                        // A viewer that belongs to another UI thread must be closed on that
                        // thread, so the call is marshalled through Invoke. Invoke blocks until
                        // the close has run.
                        if (openedWatermarkViewerWindowForm.InvokeRequired)
                            openedWatermarkViewerWindowForm.Invoke(new System.Action(() =>
                            {
                                openedWatermarkViewerWindowForm.Close();
                            }));
                        else
                            openedWatermarkViewerWindowForm.Close();
                    }

                    // The viewer gets its own Bitmap built from the input, so the caller's Image
                    // is not the object the window draws on or disposes. The using block disposes
                    // the form once the dialog returns.
                    using (var watermarkViewerWindowForm = new WatermarkViewerWindow(new Bitmap(newImage))
                    {
                        Icon = global::VelriNia.Manager.Properties.Resources.VelriNia,
                        ShowIcon = true,
                        ShowInTaskbar = true
                    })
                    {
                        // ShowDialog is modal and blocks the calling thread until the user closes
                        // the viewer, so the delegate does not return while the window is open.
                        watermarkViewerWindowForm.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while closing old viewers or showing the new one is logged and
                    // swallowed. The delegate then falls through to return null like the normal
                    // path.
                    Log.Error("CopyMenuManager.CreateCopyMenuActionWatermarkImage().actionFunc ==> Error: " + ex.Message, ex);
                }
                return data2;
            };
        }

        /// <summary>
        /// Builds the "add margin in pixels" action for one fixed pixel value. Every factory in
        /// this file returns null when the generated performer could not be created, and callers
        /// must expect that.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageResize2MarginPx(int id, bool disabled, int marginPx)
        {
            // Menu labels keyed by language. Every language gets the same "{0}px" text, for
            // example 10 gives "10px".
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, String.Format("{0}px", marginPx)},
                {LanguageShortName.Deu, String.Format("{0}px", marginPx)},
                {LanguageShortName.English, String.Format("{0}px", marginPx)},
                {LanguageShortName.Spa, String.Format("{0}px", marginPx)},
                {LanguageShortName.French, String.Format("{0}px", marginPx)},
                {LanguageShortName.Korean, String.Format("{0}px", marginPx)},
                {LanguageShortName.Russian, String.Format("{0}px", marginPx)},
                {LanguageShortName.ShimpliedChinese, String.Format("{0}px", marginPx)}
            };
            // Only the Russian entry is translated. The other seven languages reuse the English
            // sentence.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {
                    LanguageShortName.Arabic,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.Deu,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.English,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.Spa,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.French,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.Korean,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                },
                {
                    LanguageShortName.Russian,
                    String.Format("Добавить {0}px границу ко всем сторонам изображения", marginPx)
                },
                {
                    LanguageShortName.ShimpliedChinese,
                    String.Format("Add a {0}px margin to all sides of the image", marginPx)
                }
            };
            // The name carries the parameter, so each margin value gets its own action name. For
            // example 10 gives "ImageResize2MarginPx10". The same string is passed to the code
            // generator and to the action.
            var name = "ImageResize2MarginPx" + marginPx;
            string sourceCodeHumanView;
            // CodeDomManager produces both the runnable performer and the C# text shown to the
            // user through the out parameter. Both come from the same marginPx and name.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCopyMenuActionImageResize2MarginPx(out sourceCodeHumanView,  marginPx, name);

            // Without a performer there is nothing to run, so no action is registered for this
            // value.
            if (copyMenuActionPerformerObj == null) return null;

            // The icon is copied into a new Bitmap, so each action owns its own image rather than
            // sharing the resource instance. The action accepts only Image entries.
            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.border_icon_20x20), id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // The output is declared as an image. The pixel and percent margin actions share
                // one group id so they are listed together.
                OutputEntryType = EntryType.Image,
                GroupId = "AddMarginsGroup"
            };
        }

        /// <summary>
        /// Builds the "add margin in percent" action for one fixed percentage.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageResize2MarginPercent(int id, bool disabled,
            int marginPercent)
        {
            // The labels are English except Russian. For example 5 gives "5% margin".
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.Deu, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.English, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.Spa, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.French, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.Korean, String.Format("{0}% margin", marginPercent)},
                {LanguageShortName.Russian, String.Format("{0}% отступ", marginPercent)},
                {LanguageShortName.ShimpliedChinese, String.Format("{0}% margin", marginPercent)}
            };
            // The descriptions say the margin is measured from the short edge of the image. The
            // arithmetic itself happens in the generated performer.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {
                    LanguageShortName.Arabic,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.Deu,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.English,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.Spa,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.French,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.Korean,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                },
                {
                    LanguageShortName.Russian,
                    String.Format(
                        "Добавить {0}% границу ко всем сторонам изображения, вычисленную по величине короткой стороны",
                        marginPercent)
                },
                {
                    LanguageShortName.ShimpliedChinese,
                    String.Format("Add {0}% margin to all sides of the image calculated based on the short edge",
                        marginPercent)
                }
            };
            // Like the pixel variant, the percentage is part of the name, so 5 gives
            // "ImageResize2MarginPercent5".
            var name = "ImageResize2MarginPercent" + marginPercent;
            string sourceCodeHumanView;
            // This uses a different generator than the pixel margin. Both outputs are bound to the
            // same percentage and name.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageResize2MarginPercent(out sourceCodeHumanView,
                    marginPercent, name);

            // When generation fails, this percentage yields no action.
            if (copyMenuActionPerformerObj == null) return null;

            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.border_icon_20x20), id, names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // This shares "AddMarginsGroup" with the pixel margins.
                OutputEntryType = EntryType.Image,
                GroupId = "AddMarginsGroup"
            };
        }

        /// <summary>
        /// Builds the "resize to a target width" action for one fixed width in pixels.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageResize2Width(int id, bool disabled, int width)
        {
            // For example 800 gives "800px width".
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, String.Format("{0}px width", width)},
                {LanguageShortName.Deu, String.Format("{0}px width", width)},
                {LanguageShortName.English, String.Format("{0}px width", width)},
                {LanguageShortName.Spa, String.Format("{0}px width", width)},
                {LanguageShortName.French, String.Format("{0}px width", width)},
                {LanguageShortName.Korean, String.Format("{0}px width", width)},
                {LanguageShortName.Russian, String.Format("{0}px в ширину", width)},
                {LanguageShortName.ShimpliedChinese, String.Format("{0}px width", width)}
            };
            // The descriptions promise that the aspect ratio is kept, so the height follows from
            // the width. The computation lives in the generated performer.
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {
                    LanguageShortName.Arabic,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.Deu,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.English,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.Spa,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.French,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.Korean,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                },
                {
                    LanguageShortName.Russian,
                    String.Format(
                        "Изменить размер изображения до {0}px в ширину, сохряняя пропорции",
                        width)
                },
                {
                    LanguageShortName.ShimpliedChinese,
                    String.Format("Resize the image while keeping its aspect ratio to measure {0} pixels in width.",
                        width)
                }
            };
            // The width is part of the name, so 800 gives "ImageResize2Width800".
            var name = "ImageResize2Width" + width;
            string sourceCodeHumanView;
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageResize2Width(
                    out sourceCodeHumanView, width, name);
            // A null performer means no action is created for this width.
            if (copyMenuActionPerformerObj == null) return null;

            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.resize_width_icon_20x20)
                , id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // The width and scale actions share "ResizeImageGroup".
                OutputEntryType = EntryType.Image,
                GroupId = "ResizeImageGroup"
            };
        }

        /// <summary>
        /// Builds the "scale by percent" action. scaleRatio is a whole percentage, not a fraction,
        /// so 50 means half size and the label reads "to 50%".
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageScale(int id, bool disabled, int scaleRatio)
        {
            // Labels are English except Russian.
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.Deu, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.English, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.Spa, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.French, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.Korean, String.Format("to {0}%", scaleRatio)},
                {LanguageShortName.Russian, String.Format("до {0}%", scaleRatio)},
                {LanguageShortName.ShimpliedChinese, String.Format("to {0}%", scaleRatio)}
            };
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {
                    LanguageShortName.Arabic,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.Deu,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.English,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.Spa,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.French,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.Korean,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                },
                {
                    LanguageShortName.Russian,
                    String.Format(
                        "Изменить размер изображения до {0}% от оригинала, сохраняя пропорции",
                        scaleRatio)
                },
                {
                    LanguageShortName.ShimpliedChinese,
                    String.Format("Resize the image while keeping its aspect ratio to {0}% of the original",
                        scaleRatio)
                }
            };
            // The percentage is part of the name, so 50 gives "ImageScale50".
            var name = "ImageScale" + scaleRatio;
            string sourceCodeHumanView;
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageScale(
                    out sourceCodeHumanView, scaleRatio, name);
            // A null performer means no action is created for this ratio.
            if (copyMenuActionPerformerObj == null) return null;

            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.resize_icon_20x20), id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // This shares "ResizeImageGroup" with the width resize.
                OutputEntryType = EntryType.Image,
                GroupId = "ResizeImageGroup"
            };
        }

        /// <summary>
        /// Builds the action that rotates a quarter turn counter-clockwise. The name takes no
        /// parameter, so only one such action exists.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageRotateLeft90(int id, bool disabled)
        {
            // Labels are English except Russian.
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, "90 counter-clockwise"},
                {LanguageShortName.Deu, "90 counter-clockwise"},
                {LanguageShortName.English, "90 counter-clockwise"},
                {LanguageShortName.Spa, "90 counter-clockwise"},
                {LanguageShortName.French, "90 counter-clockwise"},
                {LanguageShortName.Korean, "90 counter-clockwise"},
                {LanguageShortName.Russian, "90 против часовой стрелки"},
                {LanguageShortName.ShimpliedChinese, "90 counter-clockwise"}
            };
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, "Rotate 90 degrees to the left"},
                {LanguageShortName.Deu, "Rotate 90 degrees to the left"},
                {LanguageShortName.English, "Rotate 90 degrees to the left"},
                {LanguageShortName.Spa, "Rotate 90 degrees to the left"},
                {LanguageShortName.French, "Rotate 90 degrees to the left"},
                {LanguageShortName.Korean, "Rotate 90 degrees to the left"},
                {LanguageShortName.Russian, "Повернуть на 90 градусов влево"},
                {LanguageShortName.ShimpliedChinese, "Rotate 90 degrees to the left"}
            };
            // This name is fixed, unlike the parameterised factories above.
            var name = "ImageRotateLeft90";
            string sourceCodeHumanView;
            // GDI+ RotateFlipType angles run clockwise, so a quarter turn to the left is
            // Rotate270FlipNone.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(
                    out sourceCodeHumanView, RotateFlipType.Rotate270FlipNone, name);
            // A null performer means no action is created.
            if (copyMenuActionPerformerObj == null) return null;

            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.rotate_left_icon_20x20)
                , id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // The left and right rotations share "RotateGroup".
                OutputEntryType = EntryType.Image,
                GroupId = "RotateGroup"
            };
        }

        /// <summary>
        /// Builds the action that rotates a quarter turn clockwise.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageRotateRight90(int id, bool disabled)
        {
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, "90 clockwise"},
                {LanguageShortName.Deu, "90 clockwise"},
                {LanguageShortName.English, "90 clockwise"},
                {LanguageShortName.Spa, "90 clockwise"},
                {LanguageShortName.French, "90 clockwise"},
                {LanguageShortName.Korean, "90 clockwise"},
                {LanguageShortName.Russian, "90 по часовой стрелке"},
                {LanguageShortName.ShimpliedChinese, "90 clockwise"}
            };
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, "Rotate 90 degrees to the right"},
                {LanguageShortName.Deu, "Rotate 90 degrees to the right"},
                {LanguageShortName.English, "Rotate 90 degrees to the right"},
                {LanguageShortName.Spa, "Rotate 90 degrees to the right"},
                {LanguageShortName.French, "Rotate 90 degrees to the right"},
                {LanguageShortName.Korean, "Rotate 90 degrees to the right"},
                {LanguageShortName.Russian, "Повернуть на 90 градусов в право"},
                {LanguageShortName.ShimpliedChinese, "Rotate 90 degrees to the right"}
            };
            // This name is fixed.
            var name = "ImageRotateRight90";
            string sourceCodeHumanView;
            // Rotate90FlipNone is a clockwise quarter turn in GDI+.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(
                    out sourceCodeHumanView, RotateFlipType.Rotate90FlipNone, name);
            // A null performer means no action is created.
            if (copyMenuActionPerformerObj == null) return null;

            return new CopyMenuAction(new Bitmap(global::VelriNia.Manager.Properties.Resources.rotate_right_icon_20x20)
                , id,
                names, descriptions,
                copyMenuActionPerformerObj, sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp,
                new[] {EntryType.Image}, disabled, CopyMenuActionTypes.Basic, false, 0, DateTime.Now,
                name)
            {
                // This shares "RotateGroup" with the left rotation.
                OutputEntryType = EntryType.Image,
                GroupId = "RotateGroup"
            };
        }

        /// <summary>
        /// Builds the action that flips an image upside down, mirroring it top to bottom.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageFlipVertical(int id, bool disabled)
        {
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, "Vertical"},
                {LanguageShortName.Deu, "Vertical"},
                {LanguageShortName.English, "Vertical"},
                {LanguageShortName.Spa, "Vertical"},
                {LanguageShortName.French, "Vertical"},
                {LanguageShortName.Korean, "Vertical"},
                {LanguageShortName.Russian, "Вертикально"},
                {LanguageShortName.ShimpliedChinese, "Vertical"}
            };
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, "Flip image vertical"},
                {LanguageShortName.Deu, "Flip image vertical"},
                {LanguageShortName.English, "Flip image vertical"},
                {LanguageShortName.Spa, "Flip image vertical"},
                {LanguageShortName.French, "Flip image vertical"},
                {LanguageShortName.Korean, "Flip image vertical"},
                {LanguageShortName.Russian, "Отразить изображение вертикально"},
                {LanguageShortName.ShimpliedChinese, "Flip image vertical"}
            };
            // This name is fixed.
            var name = "ImageFlipVertical";
            string sourceCodeHumanView;
            // Rotating 180 degrees and then mirroring along X gives the same result as a
            // top-to-bottom mirror. In GDI+, Rotate180FlipX is the same value as RotateNoneFlipY.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(
                    out sourceCodeHumanView, RotateFlipType.Rotate180FlipX, name);
            // A null performer means no action is created.
            if (copyMenuActionPerformerObj == null) return null;

            return new CopyMenuAction(
                new Bitmap(global::VelriNia.Manager.Properties.Resources.flip_vertical_icon_20x20), id, names,
                descriptions, copyMenuActionPerformerObj,
                sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp, new[] {EntryType.Image}, disabled,
                CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // The vertical and horizontal flips share "FlipImageGroup".
                OutputEntryType = EntryType.Image,
                GroupId = "FlipImageGroup"
            };
        }

        /// <summary>
        /// Builds the action that mirrors an image left to right.
        /// </summary>
        private static CopyMenuAction CreateCopyMenuActionImageFlipHorizontal(int id, bool disabled)
        {
            var names = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, "Horizontal"},
                {LanguageShortName.Deu, "Horizontal"},
                {LanguageShortName.English, "Horizontal"},
                {LanguageShortName.Spa, "Horizontal"},
                {LanguageShortName.French, "Horizontal"},
                {LanguageShortName.Korean, "Horizontal"},
                {LanguageShortName.Russian, "Горизонтально"},
                {LanguageShortName.ShimpliedChinese, "Horizontal"}
            };
            var descriptions = new Dictionary<LanguageShortName, string>
            {
                {LanguageShortName.Arabic, "Flip image horizontal"},
                {LanguageShortName.Deu, "Flip image horizontal"},
                {LanguageShortName.English, "Flip image horizontal"},
                {LanguageShortName.Spa, "Flip image horizontal"},
                {LanguageShortName.French, "Flip image horizontal"},
                {LanguageShortName.Korean, "Flip image horizontal"},
                {LanguageShortName.Russian, "Отразить изображение горизонтально"},
                {LanguageShortName.ShimpliedChinese, "Flip image horizontal"}
            };
            // This name is fixed.
            var name = "ImageFlipHorizontal";
            string sourceCodeHumanView;
            // RotateNoneFlipX only mirrors along the horizontal axis and does not rotate.
            var copyMenuActionPerformerObj =
                CodeDomManager.CreateCSharpPerformerObjectImageAffineTransformations(
                    out sourceCodeHumanView, RotateFlipType.RotateNoneFlipX, name);
            // A null performer means no action is created.
            if (copyMenuActionPerformerObj == null) return null;

            return new CopyMenuAction(
                new Bitmap(global::VelriNia.Manager.Properties.Resources.flip_horizontal_icon_20x20), id, names, descriptions,
                copyMenuActionPerformerObj,
                sourceCodeHumanView, CodeDomManager.CodeDomProviderLanguages.CSharp, new[] {EntryType.Image}, disabled,
                CopyMenuActionTypes.Basic, false, 0,
                DateTime.Now, name)
            {
                // This shares "FlipImageGroup" with the vertical flip.
                OutputEntryType = EntryType.Image,
                GroupId = "FlipImageGroup"
            };
        }
    }
}
