using System;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;
using VelriNia.Common.Log;
using VelriNia.Manager.Core;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Reads a clip's text aloud with the system's speech synthesizer; the dialog's Stop ends the
    /// speech and closing the dialog stops it too. autoClose closes the dialog when the text ends.
    /// </summary>
    public class Text2SpeechPlayer : Form
    {
        private readonly bool _autoClose;
        private SpeechSynthesizer _speechSynthesizer;

        public Text2SpeechPlayer(bool autoClose)
        {
            _autoClose = autoClose;

            Text = Settings.FullProductName;
            Size = new Size(300, 110);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;

            var buttonStop = new Button { Text = "Stop", Dock = DockStyle.Fill };
            buttonStop.Click += (s, e) => Close();
            Controls.Add(buttonStop);
        }

        public void PlayText(string text)
        {
            try
            {
                _speechSynthesizer = new SpeechSynthesizer();
                _speechSynthesizer.SetOutputToDefaultAudioDevice();
                _speechSynthesizer.SpeakCompleted += (s, e) =>
                {
                    if (_autoClose && !IsDisposed)
                    {
                        BeginInvoke(new Action(Close));
                    }
                };
                _speechSynthesizer.SpeakAsync(text);
            }
            catch (Exception ex)
            {
                // No speech engine (or none for this system): the dialog only offers Stop.
                Log.Error($"{nameof(Text2SpeechPlayer)}.{nameof(PlayText)}() ==> Error: {ex.Message}", ex);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            _speechSynthesizer?.SpeakAsyncCancelAll();
            _speechSynthesizer?.Dispose();
            _speechSynthesizer = null;
            base.OnFormClosing(e);
        }
    }
}
