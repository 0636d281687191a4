/*
 * Turns a borderless, see-through form into an overlay that walks the user through numbered panels
 * laid over the manager window. On load it copies the manager window's bounds from the layout
 * model and sizes each step panel to fill the form. It then places each step's demo area and
 * description relative to the recorded panel and search box bounds, and shows the current step.
 * ReplaceWalkthroughStep moves forward or back with wraparound. Each shown step cuts its demo area
 * out of the form's region and raises Monitor with the resulting region data so a listener can
 * apply the same cut-out.
 */
using VelriNia.Common.Types;
using VelriNia.Manager.Components.Walkthroughs;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Models;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public partial class WalkthroughStepsWindow : Form
    {
        private int _firstWalkthroughStepNumber = 1;
        /// <summary>
        /// The background is painted in the transparency key colour, so every part of the form not
        /// covered by a step control is see-through.
        /// </summary>
        private Color _transparencyKey = Color.FromArgb(99, 99, 99);
        /// <summary>
        /// Supplies the window, split-container panel and search box bounds that all demo areas and
        /// descriptions are computed from.
        /// </summary>
        private ManagerWindowLayoutModel _managerWindowTemplateModel;
        /// <summary>
        /// One-based index of the visible step, kept between _firstWalkthroughStepNumber and
        /// _numberOfWalkthroughSteps by ReplaceWalkthroughStep.
        /// </summary>
        private int _currentWalkthroughStep;
        /// <summary>
        /// Upper bound for _currentWalkthroughStep, taken from the number of child controls that
        /// implement IWalkthroughStep.
        /// </summary>
        private int _numberOfWalkthroughSteps;

        /// <summary>
        /// InitializeRegion invokes this event directly, so a handler must be attached before the
        /// form loads and before any step change.
        /// </summary>
        public event EventHandler<ActionCommandEventArgs> Monitor;

        public WalkthroughStepsWindow(ManagerWindowLayoutModel managerWindowTemplateModel)
        {
            // Must run before InitializeMembers, because the step count is read from the Controls
            // collection that InitializeComponent fills.
            InitializeComponent();

            InitializeControls();
            InitializeMembers(managerWindowTemplateModel);
        }

        private void InitializeControls()
        {
            FormHelper.InitializeFontFamily(this);

            //------------------------------------------
            // Background
            //------------------------------------------
            BackColor = _transparencyKey;
            TransparencyKey = _transparencyKey;
        }

        private void InitializeMembers(ManagerWindowLayoutModel managerWindowTemplateModel)
        {
            _managerWindowTemplateModel = managerWindowTemplateModel;
            _currentWalkthroughStep = _firstWalkthroughStepNumber;
            // If no control implements IWalkthroughStep the count is 0, and ShowWalkthroughStep
            // then throws on step 1 because 1 > 0.
            _numberOfWalkthroughSteps = Controls.OfType<IWalkthroughStep>().Count();
        }

        private void ShowWalkthroughStep()
        {
            if (_currentWalkthroughStep < _firstWalkthroughStepNumber || _currentWalkthroughStep > _numberOfWalkthroughSteps)
            {
                throw new IndexOutOfRangeException("_currentWalkthroughStep == " + _currentWalkthroughStep);
            }

            ShowWalkthroughStep(_currentWalkthroughStep);

            // Steps 1 to 5 exclude that step's DemoArea from the form. Step 6 passes a null params
            // array, which InitializeRegion treats as "no areas" and answers with an unclipped
            // region.
            switch (_currentWalkthroughStep)
            {
                case 1:
                    InitializeRegion(true, walkthroughStep1.DemoArea);
                    break;
                case 2:
                    InitializeRegion(true, walkthroughStep2.DemoArea);
                    break;
                case 3:
                    InitializeRegion(true, walkthroughStep3.DemoArea);
                    break;
                case 4:
                    InitializeRegion(true, walkthroughStep4.DemoArea);
                    break;
                case 5:
                    InitializeRegion(true, walkthroughStep5.DemoArea);
                    break;
                case 6:
                    InitializeRegion(true, null);
                    break;
                default:
                    break;
            }
        }

        private void ShowWalkthroughStep(int currentWalkthroughStep)
        {
            void ShowWalkthroughStep(UserControl walkthroughStep, int step)
            {
                // This panel's Name ends in a letter rather than a digit, so it is matched by type
                // and shown only at step 6.
                if (walkthroughStep.GetType() == typeof(WalkthroughStepAdvancedFunctions))
                {
                    walkthroughStep.Visible = step == 6;
                }
                else
                {
                    string name = walkthroughStep.Name;
                    // Reads only the last character of the control Name as one digit, so
                    // "walkthroughStep3" gives 3. A Name that does not end in a digit makes
                    // int.Parse throw.
                    int stepNumber = int.Parse(name[name.Length - 1].ToString());
                    walkthroughStep.Visible = stepNumber == step;
                }
            }

            ShowWalkthroughStep(walkthroughStep1, currentWalkthroughStep);
            ShowWalkthroughStep(walkthroughStep2, currentWalkthroughStep);
            ShowWalkthroughStep(walkthroughStep3, currentWalkthroughStep);
            ShowWalkthroughStep(walkthroughStep4, currentWalkthroughStep);
            ShowWalkthroughStep(walkthroughStep5, currentWalkthroughStep);
            ShowWalkthroughStep(walkthroughStepAdvancedFunctions, currentWalkthroughStep);
        }

        /// <summary>
        /// Wraps at both ends. With 6 steps, next from 6 goes to 1, and previous from 1 goes to 6.
        /// With a single step both directions stay at 1.
        /// </summary>
        public void ReplaceWalkthroughStep(bool next)
        {
            int lastWalkthroughStep = _currentWalkthroughStep;

            if (next)
            {
                if (_currentWalkthroughStep < _numberOfWalkthroughSteps)
                {
                    _currentWalkthroughStep++;
                }
                else
                {
                    _currentWalkthroughStep = _firstWalkthroughStepNumber;
                }
            }
            else
            {
                if (_currentWalkthroughStep > _firstWalkthroughStepNumber)
                {
                    _currentWalkthroughStep--;
                }
                else
                {
                    _currentWalkthroughStep = _numberOfWalkthroughSteps;
                }
            }

            // The panels and region are only rebuilt when the index actually changed.
            if (lastWalkthroughStep != _currentWalkthroughStep)
            {
                ShowWalkthroughStep();
            }
        }

        /// <summary>
        /// Puts the overlay exactly over the manager window, so the bounds from the model line up
        /// with the form's own coordinates.
        /// </summary>
        private void InitializeMainWindow()
        {
            Width = _managerWindowTemplateModel.WindowBounds.Width;
            Height = _managerWindowTemplateModel.WindowBounds.Height;
            Left = _managerWindowTemplateModel.WindowBounds.Left;
            Top = _managerWindowTemplateModel.WindowBounds.Top;
        }

        /// <summary>
        /// Reads the form's Width and Height, so InitializeMainWindow must have run first.
        /// </summary>
        private void InitializeWalkthroughStep(WalkthroughStepBase walkthroughStep, int currentWalkthroughStep, int numberOfWalkthroughSteps)
        {
            walkthroughStep.Location = new Point(0, 0);
            walkthroughStep.Size = new Size(Width, Height);
            walkthroughStep.SetCurrentWalkthroughStep(currentWalkthroughStep, numberOfWalkthroughSteps);
        }

        /// <summary>
        /// Returns the form's full rectangle minus every given area. Each pass rebuilds a Region
        /// from the previous pass's data, excludes the next area and keeps only the data, disposing
        /// the Region. With no areas the method returns null.
        /// </summary>
        private RegionData CreateRegionData(params Rectangle[] areas)
        {
            RegionData regionData = null;

            for (int i = 0; i < areas.Length; i++)
            {
                Region region = i == 0 ? new Region(new Rectangle(Point.Empty, Size)) : new Region(regionData);
                region.Exclude(areas[i]);
                regionData = region.GetRegionData();
                region.Dispose();
            }

            return regionData;
        }

        /// <summary>
        /// With useRegion false the form stays unclipped, but the computed region data is still
        /// sent through Monitor.
        /// </summary>
        private void InitializeRegion(bool useRegion, params Rectangle[] areas)
        {
            RegionData regionData = null;

            if (areas == null || areas.Length == 0)
            {
                // A parameterless Region is infinite, so nothing on the form is clipped, and
                // regionData stays null for the Monitor call.
                Region = new Region();
            }
            else
            {
                regionData = CreateRegionData(areas);
                Region = useRegion ? new Region(regionData) : new Region();
            }

            Monitor(this, new ActionCommandEventArgs(ActionCommand.InitializeRegion, parameter: regionData));
        }

        private void InitializeWalkthroughStep1()
        {
            InitializeWalkthroughStep(walkthroughStep1, 1, _numberOfWalkthroughSteps);

            // Marks a 24-pixel strip at the top of panel 1, inset by 2. For example, panel 1 at
            // X=0, Y=30, Width=200 gives an area at (2, 28) that is 198 wide.
            walkthroughStep1.InitializeDemoArea(
                x: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.X + 2,
                y: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.Y - 2,
                width: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.Width - 2,
                height: 24);

            walkthroughStep1.InitializeDemoDescription(
                x: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.X + 10,
                y: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.Y - 20,
                width: 0);
        }

        private void InitializeWalkthroughStep2()
        {
            InitializeWalkthroughStep(walkthroughStep2, 2, _numberOfWalkthroughSteps);

            walkthroughStep2.InitializeDemoArea(
                x: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.X + 2,
                y: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.Y - 6,
                width: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.Width + 4,
                height: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.Height + 4);

            walkthroughStep2.InitializeDemoDescription(
                x: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.X,
                y: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.Y + 40,
                width: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.Width - 2);
        }

        private void InitializeWalkthroughStep3()
        {
            InitializeWalkthroughStep(walkthroughStep3, 3, _numberOfWalkthroughSteps);

            // This is the 24-pixel strip directly below step 1's strip, starting 24 pixels lower
            // (Y+22 instead of Y-2).
            walkthroughStep3.InitializeDemoArea(
                x: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.X + 2,
                y: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.Y + 22,
                width: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.Width - 2,
                height: 24);

            walkthroughStep3.InitializeDemoDescription(
                x: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.X + 8,
                y: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.Y - 8,
                width: 260);
        }

        private void InitializeWalkthroughStep4()
        {
            InitializeWalkthroughStep(walkthroughStep4, 4, _numberOfWalkthroughSteps);

            // Starts 26 pixels below step 3's strip and is 120 pixels tall.
            walkthroughStep4.InitializeDemoArea(
                x: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.X + 2,
                y: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.Y + 48,
                width: _managerWindowTemplateModel.SplitContainerMainPanel1Bounds.Width - 2,
                height: 120);

            walkthroughStep4.InitializeDemoDescription(
                x: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.X + 8,
                y: _managerWindowTemplateModel.SplitContainerMainPanel2Bounds.Y + 60,
                width: 260);
        }

        private void InitializeWalkthroughStep5()
        {
            InitializeWalkthroughStep(walkthroughStep5, 5, _numberOfWalkthroughSteps);

            // Pads the search box by 2 pixels on each side horizontally, giving a width of Width +
            // 4.
            walkthroughStep5.InitializeDemoArea(
                x: _managerWindowTemplateModel.SearchBoxBounds.X - 2,
                y: _managerWindowTemplateModel.SearchBoxBounds.Y - 6,
                width: _managerWindowTemplateModel.SearchBoxBounds.Width + 4,
                height: _managerWindowTemplateModel.SearchBoxBounds.Height + 4);

            // Right-aligns the 260-pixel description with the demo area's right edge (X - 2 +
            // Width + 4). For a search box at X=500 with Width=200 the edge is 702, so the
            // description starts at 442, 20 pixels below the box.
            walkthroughStep5.InitializeDemoDescription(
                x: _managerWindowTemplateModel.SearchBoxBounds.X - 2 + _managerWindowTemplateModel.SearchBoxBounds.Width + 4 - 260,
                y: _managerWindowTemplateModel.SearchBoxBounds.Y + _managerWindowTemplateModel.SearchBoxBounds.Height + 20,
                width: 260);
        }

        /// <summary>
        /// This panel only fills the form. It gets no demo area or step numbering, and its step
        /// clears the region instead of cutting one out.
        /// </summary>
        private void InitializeWalkthroughStepAdvancedFunctions()
        {
            walkthroughStepAdvancedFunctions.Location = new Point(0, 0);
            walkthroughStepAdvancedFunctions.Size = new Size(Width, Height);
        }

        //---------------------------------------------------
        // EVENTS
        //---------------------------------------------------
        private void WalkthroughStepsWindow_Load(object sender, EventArgs e)
        {
            // The order matters: the window bounds come first because the step sizes use Width and
            // Height. ShowWalkthroughStep comes last because it reads each step's DemoArea, which
            // has to be set up before it.
            SuspendLayout();

            InitializeMainWindow();
            InitializeWalkthroughStep1();
            InitializeWalkthroughStep2();
            InitializeWalkthroughStep3();
            InitializeWalkthroughStep4();
            InitializeWalkthroughStep5();
            InitializeWalkthroughStepAdvancedFunctions();

            ShowWalkthroughStep();

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
