/*
 * Renders label text in which <b>...</b> tags mark bold runs. The Text setter strips the tags and
 * records each run as a start index and length in the stripped text. OnPaint then draws that text
 * segment by segment, switching between the label's font and a bold copy, and sets the width to
 * the summed measured widths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelriNia.Manager.Components
{
    public class LabelEx : Label
    {
        private const string BoldStartTag = "<b>";
        private const string BoldEndTag = "</b>";
        /// <summary>
        /// Maps each bold run's start index in the stripped text to its length, filled in tag order
        /// by the Text setter.
        /// </summary>
        private Dictionary<int, int> Bolds = new Dictionary<int, int>();

        override public string Text
        {
            get => base.Text;
            set
            {
                // Cleared first so runs from earlier text never carry over, even when the new
                // value is blank or rejected.
                Bolds.Clear();

                var resultString = value;

                if (!string.IsNullOrWhiteSpace(resultString))
                {
                    // The tags contain no regex metacharacters, so these are plain occurrence
                    // counts.
                    var boldsCount1 = Regex.Matches(resultString, BoldStartTag).Count;
                    var boldsCount2 = Regex.Matches(resultString, BoldEndTag).Count;

                    if (boldsCount1 != boldsCount2)
                    {
                        throw new Exception("The number of the first parts of 'bold' tags is not equal to the number of the second ones.");
                    }

                    var position1 = resultString.IndexOf(BoldStartTag);

                    while (position1 != -1)
                    {
                        // Removing the start tag shifts the rest left, so the end tag's index
                        // found next is already in stripped-text terms. Example: "a<b>bc</b>d"
                        // gives start 1, then end 3 in "abc</b>d", so Bolds gets 1→2 and the text
                        // becomes "abcd".
                        resultString = resultString.Remove(position1, BoldStartTag.Length);

                        var position2 = resultString.IndexOf(BoldEndTag);

                        if (position2 == -1)
                        {
                            throw new Exception("The ending tag is missing.");
                        }

                        resultString = resultString.Remove(position2, BoldEndTag.Length);

                        Bolds.Add(position1, position2 - position1);

                        position1 = resultString.IndexOf(BoldStartTag);
                    }
                }

                base.Text = resultString;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Without bold runs the whole text is drawn once at the origin in the regular font.
            if (Bolds.Count == 0)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, new System.Drawing.Point(0, 0), ForeColor);
                return;
            }

            // Turned off so the width assigned at the end is not replaced by automatic sizing.
            AutoSize = false;

            var font1 = Font;
            var font2 = new System.Drawing.Font(font1, System.Drawing.FontStyle.Bold);
            var rectangle = System.Drawing.Rectangle.Empty;
            string text;
            System.Drawing.Size textSize;
            int width = 0;

            var position = Bolds.Keys.First();

            if (position > 0)
            {
                text = Text.Substring(0, position);

                textSize = TextRenderer.MeasureText(text, font1);

                rectangle = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), textSize);

                width += textSize.Width;

                TextRenderer.DrawText(e.Graphics, text, font1, rectangle, ForeColor);
            }

            for (var i = 0; i < Bolds.Keys.Count; i++)
            {
                var kv = Bolds.ElementAt(i);

                text = Text.Substring(kv.Key, kv.Value);

                textSize = TextRenderer.MeasureText(text, font2);

                // Each segment starts six pixels left of the previous segment's right edge,
                // pulling adjacent runs together.
                rectangle = new System.Drawing.Rectangle(rectangle.Right - 6, rectangle.Top, textSize.Width, textSize.Height);

                width += textSize.Width;

                TextRenderer.DrawText(e.Graphics, text, font2, rectangle, ForeColor);

                position = kv.Key + kv.Value;

                // The regular text after a run reaches to the next run's start, or to the end of
                // the text for the last run.
                if (position < Text.Length)
                {
                    if (i + 1 == Bolds.Count)
                    {
                        text = Text.Substring(position);
                    }
                    else
                    {
                        var kv2 = Bolds.ElementAt(i + 1);

                        text = Text.Substring(position, kv2.Key - position);
                    }

                    textSize = TextRenderer.MeasureText(text, font1);

                    rectangle = new System.Drawing.Rectangle(rectangle.Right - 6, rectangle.Top, textSize.Width, textSize.Height);

                    width += textSize.Width;

                    TextRenderer.DrawText(e.Graphics, text, font1, rectangle, ForeColor);
                }
            }

            Width = width;
        }
    }
}
