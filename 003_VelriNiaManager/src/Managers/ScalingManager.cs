/*
 * Scales the fonts of WinForms components by an application-wide percentage from 100 to 200 in
 * steps of 10. Components registered with AddControl are kept in a static list, each wrapped in a
 * model that records its default and maximum font size. SetApplicationFontSize moves the
 * percentage, then UpdateFontSize reapplies it to every registered model and the new value is
 * saved through Settings. SetFontSize applies a percentage once to a component without registering
 * it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Managers
{
    public static class ScalingManager
    {
        /// <summary>
        /// Pairs one component with the font-size range it may use; ChangeFontSize maps a
        /// percentage to a size inside that range.
        /// </summary>
        private class ScalingControlModel
        {
            public ScalingControlModel(IComponent component, float maxFontSize, float defaultFontSize)
            {
                this.Component = component;
                // A defaultFontSize of 0 means the component's current font size is taken as its
                // default. NotifyIcon is not a Control, so its size comes from its
                // ContextMenuStrip; without one, DefaultFontSize stays 0.
                if (defaultFontSize == 0)
                {
                    if (component is MenuStrip)
                    {
                        this.DefaultFontSize = ((MenuStrip)component).Font.Size;
                    }
                    else if (component is StatusStrip)
                    {
                        this.DefaultFontSize = ((StatusStrip)component).Font.Size;
                    }
                    else if (component is System.Windows.Forms.Control)
                    {
                        this.DefaultFontSize = ((System.Windows.Forms.Control)component).Font.Size;
                    }
                    else if (component is System.Windows.Forms.NotifyIcon)
                    {
                        var cms = (component as System.Windows.Forms.NotifyIcon).ContextMenuStrip;
                        if (cms != null)
                        {
                            this.DefaultFontSize = cms.Font.Size;
                        }
                    }
                }
                else
                {
                    this.DefaultFontSize = defaultFontSize;
                }
                // Raises the maximum to the default when it is lower, so the clamp in
                // ChangeFontSize always has a valid range; for example max 11 with default 12
                // gives max 12.
                this.MaxFontSize = maxFontSize < this.DefaultFontSize ? this.DefaultFontSize : maxFontSize; 
            }
            private IComponent Component { get; set; }
            private float MaxFontSize { get; set; }
            private float DefaultFontSize { get; set; }
            public void ChangeFontSize(int applicationFontSize)
            {
                float fontSizeIncrement = GetFontSizeIncrement(applicationFontSize);
                // Adds the increment to the default and clamps it between default and maximum.
                // Example: 150% gives an increment of 1.0, so a default of 9 becomes 10; at 200%
                // it becomes 11, and a maximum of 10.5 would cap it there. The lower bound only
                // applies when the increment is negative, which means a percentage below 100.
                float newFontSize = fontSizeIncrement == 0 ? this.DefaultFontSize : ((this.DefaultFontSize + fontSizeIncrement) > this.MaxFontSize ? this.MaxFontSize : ((this.DefaultFontSize + fontSizeIncrement) < this.DefaultFontSize ? this.DefaultFontSize : (this.DefaultFontSize + fontSizeIncrement)));
                if (newFontSize < this.DefaultFontSize || newFontSize > this.MaxFontSize)
                {
                    VelriNia.Common.Log.Log.Warning("ScalingManager.ChangeFontSize() => WARNING: The 'newFontSize' value is incorrect. [newFontSize: " + newFontSize  + "]; [Component: " + Component.ToString() + "]; [applicationFontSize: " + applicationFontSize + "]; [fontSizeIncrement: " + fontSizeIncrement + "]; [DefaultFontSize: " + this.DefaultFontSize + "]; [MaxFontSize: " + this.MaxFontSize + "]", null);
                    newFontSize = this.DefaultFontSize;
                }
                // ContextMenuStrip and the other specific types are all Controls, so they must be
                // tested before the final Control branch; otherwise context menus would lose their
                // ImageScalingSize update. In every branch the font is replaced only when its size
                // differs.
                if (Component is ContextMenuStrip)
                {
                    var cms = (ContextMenuStrip)Component;
                    if(cms.Font.Size != newFontSize)
                    {
                        cms.Font = CreateNewFont(cms.Font, newFontSize);
                        cms.ImageScalingSize = GetImageScalingSize(applicationFontSize);
                    }
                }
                else if (Component is MenuStrip)
                {
                    var ms = (MenuStrip)Component;
                    if(ms.Font.Size != newFontSize)
                    {
                        ms.Font = CreateNewFont(ms.Font, newFontSize);
                    }
                }
                else if (Component is NotifyIcon)
                {
                    var cms = ((NotifyIcon)Component).ContextMenuStrip;
                    if (cms != null && cms.Font.Size != newFontSize)
                    {
                        cms.Font = CreateNewFont(cms.Font, newFontSize);
                        cms.ImageScalingSize = GetImageScalingSize(applicationFontSize);
                    }
                }
                else if(Component is TreeView)
                {
                    var tv = (TreeView) Component;
                    if(tv.Font.Size != newFontSize)
                    {
                        tv.Font = CreateNewFont(tv.Font, newFontSize);
                    }
                }
                else if (Component is ListView)
                {
                    var lv = (ListView)Component;
                    if (lv.Font.Size != newFontSize)
                    {
                        lv.Font = CreateNewFont(lv.Font, newFontSize);
                        foreach(ColumnHeader ch in lv.Columns)
                        {
                            ch.Text = ch.Text;
                        }
                    }
                }
                else if (Component is Control)
                {
                    var cntrl = (Control)Component;
                    if(cntrl.Font.Size != newFontSize)
                    {
                        cntrl.Font = CreateNewFont(cntrl.Font, newFontSize);
                    }
                }
            }
            private float GetFontSizeIncrement(int applicationFontSize)
            {
                // Integer division makes each full 10% step worth 0.2 points. For example, 130
                // gives (130 - 100) / 10 = 3, and 3 * 0.2 = 0.6; 135 also gives 3.
                int displacement = (applicationFontSize - ScalingManager.NormalFontSizeInPercent) / 10;
                if(displacement != 0)
                {
                    return (float)displacement * 0.2f;
                }
                return 0;
            }
            /// <summary>
            /// Maps a percentage to the icon size for context-menu images. Only multiples of 10
            /// from 100 to 200 are accepted; any other value, such as 105 or 0, throws.
            /// </summary>
            private Size GetImageScalingSize(int applicationFontSize)
            {
                switch (applicationFontSize)
                {
                    case 100:
                        return new System.Drawing.Size(16, 16);
                    case 110:
                        return new System.Drawing.Size(16, 16);
                    case 120:
                        return new System.Drawing.Size(17, 17);
                    case 130:
                        return new System.Drawing.Size(17, 17);
                    case 140:
                        return new System.Drawing.Size(18, 18);
                    case 150:
                        return new System.Drawing.Size(18, 18);
                    case 160:
                        return new System.Drawing.Size(19, 19);
                    case 170:
                        return new System.Drawing.Size(19, 19);
                    case 180:
                        return new System.Drawing.Size(20, 20);
                    case 190:
                        return new System.Drawing.Size(20, 20);
                    case 200:
                        return new System.Drawing.Size(20, 20);
                    default:
                        throw new System.ArgumentException("'applicationFontSize' value is incorrect.");
                }
            }
        }
        
        /// <summary>
        /// Every component passed to AddControl, in the order added. Nothing removes entries, so
        /// UpdateFontSize reaches all of them for the life of the process.
        /// </summary>
        private static List<ScalingControlModel> ScalingControlModels { get; set; }

        public const int NormalFontSizeInPercent = 100;
        public const int MaximumFontSizeInPercent = 200;

        public const float SettingsWindowMaxFontSize = 11f;
        public const float ContextMenuMaxFontSize = 11f;
        public const float TextBoxSearchMaxFontSize = 12f;
        public const float TreeViewFilterMaxFontSize = 14f;
        public const float ListViewClipboardDataStoreMaxFontSize = 14f;
        public const float StatusStripMaxFontSize = 10.5f;
        public const float NotifyIconMaxFontSize = 11f;

        /// <summary>
        /// Percentage to display label; the keys are exactly the values GetImageScalingSize
        /// accepts.
        /// </summary>
        public static Dictionary<int, string> UIFontSizesSource = new Dictionary<int, string>{
            { NormalFontSizeInPercent, "100%"},
            { 110, "110%"},
            { 120, "120%"},
            { 130, "130%"},
            { 140, "140%"},
            { 150, "150%"},
            { 160, "160%"},
            { 170, "170%"},
            { 180, "180%"},
            { 190, "190%"},
            { MaximumFontSizeInPercent, "200%"}
        };

        /// <summary>
        /// Holds the current scale percentage. It stays 0 until it is assigned, and
        /// SetApplicationFontSize clamps it into 100–200.
        /// </summary>
        public static int ApplicationFontSize { get; set; }
        
        /// <summary>
        ///  Static constructor
        /// </summary>
        static ScalingManager()
        {
            ScalingControlModels = new List<ScalingControlModel>();
        }
        public static void AddControl(IComponent component, float maxFontSize, float defaultFontSize = 0)
        {
            ScalingControlModels.Add(new ScalingControlModel(component, maxFontSize, defaultFontSize));
        }
        /// <summary>
        /// null resets to 100%; true steps up by 10 and false steps down by 10.
        /// </summary>
        public static void SetApplicationFontSize(bool? increase = null)
        {
            SetApplicationFontSize(increase.HasValue ? (increase.Value ? 10 : -10) : 0);
        }
        private static void SetApplicationFontSize(int displacement)
        {
            // Only these three steps are accepted, so the percentage stays on the 10% grid that
            // GetImageScalingSize requires.
            if(displacement != -10 && displacement != 0 && displacement != 10)
            {
                throw new System.ArgumentException("displacement");
            }
            // Example: at 200 a step of +10 gives 210, which is clamped back to 200. At 100 a step
            // of -10 gives 90, which becomes 100. Starting from 0, a step of +10 gives 10, which
            // is raised to 100.
            int newFontSize = displacement == 0 ? NormalFontSizeInPercent : ApplicationFontSize + displacement;
            if (newFontSize >= MaximumFontSizeInPercent)
            {
                newFontSize = MaximumFontSizeInPercent;
            }
            else if (newFontSize <= NormalFontSizeInPercent)
            {
                newFontSize = NormalFontSizeInPercent;
            }
            // When the clamped value equals the current one, nothing is reapplied or saved, so
            // repeated presses at either limit have no effect.
            if(newFontSize != ApplicationFontSize)
            {
                ApplicationFontSize = newFontSize; // SCALING
                UpdateFontSize();
                VelriNia.Manager.Core.Settings.SaveApplicationFontSize(ScalingManager.ApplicationFontSize);
            }
        }
        public static void UpdateFontSize()
        {
            foreach (ScalingControlModel scalingControlModel in ScalingControlModels)
            {
                scalingControlModel.ChangeFontSize(ApplicationFontSize);
            }
        }

        /// <summary>
        /// Builds a new Font that keeps the family, style, unit, character set and vertical flag of
        /// the old one, changing only the size.
        /// </summary>
        public static Font CreateNewFont(Font oldFont, float newFontSize)
        {
            return new Font(oldFont.FontFamily, newFontSize, oldFont.Style, oldFont.Unit, oldFont.GdiCharSet, oldFont.GdiVerticalFont);
        }
        public static void SetFontSize(IComponent component, float maxFontSize, float defaultFontSize)
        {
            SetFontSize(component, maxFontSize, defaultFontSize, ApplicationFontSize);
        }
        /// <summary>
        /// Uses a temporary model that is never added to the list, so later calls to UpdateFontSize
        /// leave this component untouched.
        /// </summary>
        public static void SetFontSize(IComponent component, float maxFontSize, float defaultFontSize, int applicationFontSize)
        {
            new ScalingControlModel(component, maxFontSize, defaultFontSize).ChangeFontSize(applicationFontSize);
        }
    }
}
