/*
 * Builds a fixed-size dialog with one sign-in button per AuthMethod value and a result label at
 * the bottom. Each button passes its method to SignIn, which asks the LicenseManager singleton and
 * writes the outcome into the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VelriNia.Common.Log;
using VelriNia.Manager.Core;
using VelriNia.Manager.License;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Version menu, Activate VelriNia Plus: signs in (e-mail, Google or Facebook) through the
    /// licence manager and tells the result: the plan of a valid subscription, or why there is none.
    /// </summary>
    public class ActivationWindow : Form
    {
        private readonly Label _labelResult = new Label { Dock = DockStyle.Bottom, Height = 40, TextAlign = ContentAlignment.MiddleCenter };

        public ActivationWindow()
        {
            Text = Settings.FullProductName;
            ClientSize = new Size(360, 200);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(20) };
            // Enum.GetValues makes one button per value, so a new AuthMethod gets a button without
            // changes here.
            foreach (AuthMethod authMethod in Enum.GetValues(typeof(AuthMethod)))
            {
                var button = new Button { Text = authMethod.ToString(), Width = 300 };
                // Each foreach iteration has its own authMethod variable, so each button's lambda
                // keeps its own method.
                button.Click += (s, e) => SignIn(authMethod);
                panel.Controls.Add(button);
            }

            Controls.Add(panel);
            // Added after the Fill panel, so the label docks to the bottom first and the panel
            // fills the rest.
            Controls.Add(_labelResult);
        }

        private void SignIn(AuthMethod authMethod)
        {
            try
            {
                (SigInResults result, SubscriptionPlans plan) = LicenseManager.Instance.SignIn(authMethod);
                // Only an Ok result shows the plan; any other result shows its own name and the
                // plan is ignored.
                _labelResult.Text = result == SigInResults.Ok ? plan.ToString() : result.ToString();
            }
            catch (Exception ex)
            {
                // A failing sign-in is logged and its message shown, so the exception does not
                // leave the click handler.
                Log.Error($"{nameof(ActivationWindow)}.{nameof(SignIn)}({authMethod}) ==> Error: {ex.Message}", ex);
                _labelResult.Text = ex.Message;
            }
        }
    }
}
