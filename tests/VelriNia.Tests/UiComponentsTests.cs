/*
 * Drives the program's dialogs and custom controls inside a real message loop. Dialog tests go
 * through ShowModal: it starts a WinForms timer and opens the dialog through the given show
 * delegate. On each tick while a form is visible, it runs the next step. Afterwards it rethrows
 * the first failure and checks that every step ran. Find, All and ClickOpenDialogButton locate
 * controls by name, by walking the whole control tree, or by button text. The control tests create
 * the text box, combo box, tree view and tab control directly and check their state without a
 * modal loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Dialogs;
using VelriNia.Manager.Forms;
using Xunit;

namespace VelriNia.Tests
{
    /// <summary>
    /// WinForms under Mono runs one message queue per thread over one X connection, so these
    /// dialogs are not shown while another test class shows its own windows on another thread.
    /// </summary>
    [CollectionDefinition(nameof(UiComponentsTests), DisableParallelization = true)]
    public class UiComponentsTestsCollection
    {
    }

    /// <summary>
    /// The dialogs and controls the windows are built from, shown under Xvfb. A dialog is driven
    /// from a WinForms timer that runs in its modal loop: each tick performs the next step (typing,
    /// clicking a button) while the dialog is open.
    /// </summary>
    [Collection(nameof(UiComponentsTests))]
    public class UiComponentsTests
    {
        [Fact]
        public void ConfirmationWindowReturnsYesAndRemembersTheTickedChoice()
        {
            // The third argument is the text of the remember check box; with it given, ticking the
            // box is expected to set RememberAction once Yes closes the dialog.
            using (var window = new ConfirmationWindow(Strings.Confirmation, "Delete the clip?", Strings.RememberAction))
            {
                // The first step runs on the first tick that finds the dialog visible, and the
                // click on Yes runs on a later tick.
                var result = ShowModal(window, () => window.ShowDialog(),
                    () =>
                    {
                        Assert.Equal(Strings.Yes, window.ButtonYes.Text);
                        Assert.Equal(Strings.No, window.ButtonNo.Text);
                        Find<CheckBox>(window, "checkBoxRememberAction").Checked = true;
                    },
                    () => window.ButtonYes.PerformClick());

                Assert.Equal(DialogResult.Yes, result);
                Assert.True(window.RememberAction);
            }
        }

        [Fact]
        public void ConfirmationWindowReturnsNoAndRemembersNothingWithoutARememberText()
        {
            // Without a remember text, ticking the box is still possible here, but RememberAction
            // must stay false after No.
            using (var window = new ConfirmationWindow(Strings.Confirmation, "Close all tabs?", null))
            {
                var result = ShowModal(window, () => window.ShowDialog(),
                    () => Find<CheckBox>(window, "checkBoxRememberAction").Checked = true,
                    () => window.ButtonNo.PerformClick());

                Assert.Equal(DialogResult.No, result);
                Assert.False(window.RememberAction);
            }
        }

        [Fact]
        public void FolderPasswordWindowRefusesAnEmptyPasswordAndReturnsTheEnteredOne()
        {
            // The one-argument constructor opens a protected folder.
            using (var window = new FolderPasswordWindow("Protected"))
            {
                var password = Find<TextBox>(window, "textBoxZipFolderPassword");
                var ok = Find<Button>(window, "btnOk");
                var message = Find<Label>(window, "lblMessage");

                var result = ShowModal(window, () => window.ShowDialog(null, null),
                    () =>
                    {
                        Assert.Equal(Strings.Ok, ok.Text);
                        // A password of spaces only counts as empty, so the dialog must stay open
                        // and show the error message.
                        password.Text = "   ";
                        ok.PerformClick();
                    },
                    () =>
                    {
                        // This step only runs if the first click left the dialog visible, which is
                        // how the refusal is detected.
                        Assert.True(window.Visible);
                        Assert.Equal(Strings.EnteredPasswordErrorMessage, message.Text);
                        // The surrounding spaces are expected to be trimmed from the returned
                        // Password.
                        password.Text = " secret ";
                        ok.PerformClick();
                    });

                // An accepted password closes the dialog with Yes, not OK.
                Assert.Equal(DialogResult.Yes, result);
                Assert.Equal("secret", window.Password);
            }
        }

        [Fact]
        public void FolderPasswordWindowTakesANewPasswordOnlyWhenLongEnoughAndRepeated()
        {
            // With true as the second argument the dialog takes a new password, and the steps test
            // both refusals in turn: four characters are too short, five that differ are refused,
            // five that match are accepted.
            using (var window = new FolderPasswordWindow("Folder", true))
            {
                var password = Find<TextBox>(window, "textBoxZipFolderPassword");
                var password2 = Find<TextBox>(window, "textBoxZipFolderPassword2");
                var ok = Find<Button>(window, "btnOk");
                var message = Find<Label>(window, "lblMessage");

                var result = ShowModal(window, () => window.ShowDialog(null, null),
                    () =>
                    {
                        password.Text = "abcd";
                        password2.Text = "abcd";
                        ok.PerformClick();
                    },
                    () =>
                    {
                        Assert.Equal(Strings.EnteredPasswordErrorMessage, message.Text);
                        password.Text = "abcde";
                        password2.Text = "abcdf";
                        ok.PerformClick();
                    },
                    () =>
                    {
                        Assert.Equal(Strings.PasswordsDoNotMatch, message.Text);
                        password.Text = "abcde";
                        password2.Text = "abcde";
                        ok.PerformClick();
                    });

                Assert.Equal(DialogResult.Yes, result);
                Assert.Equal("abcde", window.Password);
            }
        }

        [Fact]
        public void FolderPasswordWindowCancelledLeavesNoPassword()
        {
            using (var window = new FolderPasswordWindow("Protected"))
            {
                var result = ShowModal(window, () => window.ShowDialog(null, false),
                    () =>
                    {
                        // A previous wrong password is reported when the dialog opens again.
                        Assert.Equal(Strings.EnteredPasswordErrorMessage, Find<Label>(window, "lblMessage").Text);
                        Find<TextBox>(window, "textBoxZipFolderPassword").Text = "secret";
                        Find<Button>(window, "btnCancel").PerformClick();
                    });

                // Cancel gives No and discards the typed text, leaving Password empty rather than
                // null.
                Assert.Equal(DialogResult.No, result);
                Assert.Equal(string.Empty, window.Password);
            }
        }

        [Fact]
        public void SelectFolderDialogReturnsTheChosenFolder()
        {
            // A real, uniquely named folder is needed as the start folder, which the dialog is
            // expected to return on OK.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "VelriNiaUiTests-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var dialog = new SelectFolderDialog(Strings.SelectSavedFolder, folder, true);

                // No form is passed, so ShowModal takes the last open form on each tick; the
                // boolean result is mapped to a DialogResult only so that ShowModal can be reused.
                var chosen = ShowModal(null, () => dialog.ShowDialog(IntPtr.Zero) ? DialogResult.OK : DialogResult.Cancel,
                    () => ClickOpenDialogButton(Strings.Ok));

                Assert.Equal(DialogResult.OK, chosen);
                // Trailing separators are trimmed on both sides so that the comparison does not
                // depend on one being present.
                Assert.Equal(folder.TrimEnd(Path.DirectorySeparatorChar), dialog.FileName.TrimEnd(Path.DirectorySeparatorChar));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SelectFolderDialogCancelledChoosesNothing()
        {
            var dialog = new SelectFolderDialog(Strings.SelectSavedFolder, null, true);

            var chosen = ShowModal(null, () => dialog.ShowDialog(IntPtr.Zero) ? DialogResult.OK : DialogResult.Cancel,
                () => ClickOpenDialogButton(Strings.Cancel));

            Assert.Equal(DialogResult.Cancel, chosen);
            // With no start folder given and Cancel clicked, FileName stays null.
            Assert.Null(dialog.FileName);
        }

        [Fact]
        public void WarningsWindowListsEachMessageWithItsData()
        {
            var messages = new List<VelriNiaMessage>
            {
                new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Warning, Strings.FolderDoesNotExist, "/missing/folder"),
                null,
                new VelriNiaMessage(VelriNiaMessage.VelriNiaMessageType.Error, "Ctrl+Alt+V is taken", "Ctrl+Alt+V", VelriNiaMessage.TextType.RegisterHotKey)
            };

            using (var window = new WarningsWindow(messages))
            {
                var list = Find<ListView>(window, "listViewMessages");

                var result = ShowModal(window, () => window.ShowDialog(),
                    () => Find<Button>(window, "buttonClose").PerformClick());

                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(Strings.Warning, window.Text);
                // Each row's text is the message, and its data goes into the second column.
                Assert.Equal(new[] { Strings.FolderDoesNotExist, "Ctrl+Alt+V is taken" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
                Assert.Equal("/missing/folder", list.Items[0].SubItems[1].Text);
                // The data is added to the full text only when the message does not name it.
                Assert.Equal(Strings.FolderDoesNotExist + Environment.NewLine + "/missing/folder", messages[0].FullMessage);
                Assert.Equal("Ctrl+Alt+V is taken", messages[2].FullMessage);
            }
        }

        [Fact]
        public void LinkedMessageBoxReturnsTheClickedButtonAndLinksTheAddresses()
        {
            string[] buttonTexts = null;
            string[] links = null;

            // Show blocks in its own modal loop, so the box is looked up among the open forms
            // inside the step rather than passed in.
            var result = ShowModal(null, () => LinkedMessageBox.Show("See https://clips.example/help now.", "Caption", MessageBoxButtons.YesNo, MessageBoxIcon.Question),
                () =>
                {
                    var box = Application.OpenForms.OfType<VelriNiaMessageBox>().Single();
                    // The button texts are sorted before comparing, so the check does not depend
                    // on the order of the buttons in the box.
                    buttonTexts = All(box).OfType<Button>().Select(button => button.Text).OrderBy(text => text).ToArray();
                    // LinkData holds the address found in the message text; exactly one is
                    // expected, without the words around it.
                    links = All(box).OfType<LinkLabelEx>().SelectMany(label => label.Links.Cast<LinkLabel.Link>()).Select(link => (string)link.LinkData).ToArray();
                    All(box).OfType<Button>().Single(button => button.Text == Strings.No).PerformClick();
                });

            Assert.Equal(DialogResult.No, result);
            Assert.Equal(new[] { Strings.No, Strings.Yes }.OrderBy(text => text), buttonTexts);
            Assert.Equal(new[] { "https://clips.example/help" }, links);
        }

        [Fact]
        public void WaterMarkTextBoxShowsItsHintOnlyWhileEmptyAndNeverAsText()
        {
            using (var textBox = new WaterMarkTextBox())
            {
                var changes = new List<string>();
                // Text is recorded on each TextChanged, so the test can tell real edits from the
                // hint being shown or removed.
                textBox.TextChanged += (s, e) => changes.Add(textBox.Text);

                Assert.True(textBox.IsDefaultState);
                Assert.Equal(string.Empty, textBox.Text);

                textBox.Text = "clip";
                Assert.False(textBox.IsDefaultState);
                Assert.Equal("clip", textBox.Text);

                textBox.Clear();
                Assert.True(textBox.IsDefaultState);
                Assert.Equal(string.Empty, textBox.Text);

                // Only the real changes were reported, not the hint coming and going.
                Assert.Equal(new[] { "clip", string.Empty }, changes);
            }
        }

        [Fact]
        public void ComboBoxExShowsTheTickedItemsAndGivesThemBack()
        {
            // ValueSeparator joins the texts of the ticked items, in item order, into Text.
            using (var comboBox = new ComboBoxEx { ValueSeparator = ", " })
            {
                comboBox.Items.Add(new ComboBoxExItem(".txt", 1));
                comboBox.Items.Add(new ComboBoxExItem(".rtf", 2));
                comboBox.Items.Add(new ComboBoxExItem(".html", 3));

                comboBox.SetItemChecked(0, true);
                comboBox.SetItemChecked(2, true);

                Assert.Equal(".txt, .html", comboBox.Text);
                // GetCheckedItems returns the items, whose Value is the second constructor
                // argument: items 0 and 2 give 1 and 3.
                Assert.Equal(new[] { 1, 3 }, comboBox.GetCheckedItems().Select(item => item.Value));
                Assert.Equal(new[] { ".txt", ".html" }, comboBox.GetCheckedItemsTexts());
            }
        }

        [Fact]
        public void TreeViewExOpensARebuiltTreeAsItWasExpanded()
        {
            using (var form = new Form())
            using (var treeView = new TreeViewEx())
            {
                form.Controls.Add(treeView);
                form.Show();

                // Build clears the tree and adds new node objects with the same Names each time,
                // each top node with a child that has a leaf of its own.
                void Build()
                {
                    treeView.Nodes.Clear();
                    foreach (var name in new[] { "Latest", "Saved", "Shared" })
                    {
                        var node = new TreeNode(name + " (" + treeView.Nodes.Count + ")") { Name = name };
                        node.Nodes.Add(new TreeNode("Sub") { Name = name + "Sub" });
                        node.Nodes[0].Nodes.Add(new TreeNode("Leaf"));
                        treeView.Nodes.Add(node);
                    }
                }

                Build();
                treeView.Nodes["Saved"].Expand();
                treeView.Nodes["Saved"].Nodes[0].Expand();

                // The expanded nodes are recorded before Build replaces them; after the rebuild
                // only Saved and its child are expected to open again.
                treeView.KeepLastNodeStates();
                Build();
                treeView.RestoreNodeStates();

                Assert.Equal(new[] { false, true, false }, treeView.Nodes.Cast<TreeNode>().Select(node => node.IsExpanded));
                Assert.True(treeView.Nodes["Saved"].Nodes[0].IsExpanded);
                form.Close();
            }
        }

        [Fact]
        public void TabControlExSharesItsWidthAndLeavesClosingToItsOwner()
        {
            // A client width of 700 fits two tabs of 300 but not four, which the narrowing below
            // relies on.
            using (var form = new Form { ClientSize = new System.Drawing.Size(700, 300) })
            using (var tabControl = new VelriNia.Manager.Components.TabControlEx.TabControlEx
            {
                Dock = DockStyle.Fill,
                DrawMode = TabDrawMode.OwnerDrawFixed,
                SizeMode = TabSizeMode.Fixed,
                ItemSize = new System.Drawing.Size(300, 28)
            })
            {
                tabControl.DisplayStyleProvider.ShowTabCloser = true;
                form.Controls.Add(tabControl);
                form.Show();

                // CalculateItemSize is called before each AddTabPage; with a single page the
                // designer width of 300 is kept.
                tabControl.CalculateItemSize(1);
                tabControl.AddTabPage(new TabPage("First"));
                Assert.Equal(300, tabControl.ItemSize.Width);

                // Four tabs no longer fit at 300 pixels: they narrow to share the width with the
                // "+" icon, and widen again, at most to the designer's width, when tabs go.
                for (var i = 0; i < 3; i++)
                {
                    tabControl.CalculateItemSize(1);
                    tabControl.AddTabPage(new TabPage("Tab " + i));
                }
                // Four tabs at 300 would need 1200 pixels; the check only requires their total to
                // fit within the client width and the last added page to be selected.
                Assert.InRange(tabControl.ItemSize.Width * 4, 1, tabControl.ClientSize.Width);
                Assert.Same(tabControl.TabPages[3], tabControl.SelectedTab);

                tabControl.TabPages.RemoveAt(3);
                tabControl.TabPages.RemoveAt(2);
                // After two removals the width is recalculated and is expected to be back at 300,
                // with the "+" icon right of the second tab.
                tabControl.CalculateItemSize();
                Assert.Equal(300, tabControl.ItemSize.Width);
                Assert.True(tabControl.AddNewTabIconRectangle.Left >= tabControl.GetTabRect(1).Right);

                // Closing only asks: the page stays until the owner removes it.
                var closing = new List<TabControlCancelEventArgs>();
                tabControl.TabClosing += (s, e) => closing.Add(e);
                // CloseTabPageEx raises TabClosing with the Deselecting action and index 1, and
                // leaves the page in place, so the count stays 2.
                tabControl.CloseTabPageEx(tabControl.TabPages[1]);
                Assert.Equal(2, tabControl.TabCount);
                Assert.Equal(TabControlAction.Deselecting, closing.Single().Action);
                Assert.Equal(1, closing.Single().TabPageIndex);

                Application.DoEvents();
                form.Close();
            }
        }

        [Fact]
        public void LinkLabelExLinksEveryWebAddress()
        {
            using (var label = new LinkLabelEx())
            {
                LinkLabelEx.InitializeLinks(label, "Read www.clips.example/a, then https://clips.example/b.");

                Assert.Equal("Read www.clips.example/a, then https://clips.example/b.", label.Text);
                Assert.Equal(new[] { "http://www.clips.example/a", "https://clips.example/b" }, label.Links.Cast<LinkLabel.Link>().Select(link => (string)link.LinkData));

                // A second call on the same label replaces the earlier links, leaving none when
                // the text has no address.
                LinkLabelEx.InitializeLinks(label, "No address here.");
                Assert.Empty(label.Links);
            }
        }

        /// <summary>
        /// Shows a dialog and performs one step per timer tick while it is open. A step that fails
        /// closes the dialog and its exception is thrown here; a dialog still open well after the
        /// last step is closed and the test fails.
        /// </summary>
        private static DialogResult ShowModal(Form form, Func<DialogResult> show, params Action[] steps)
        {
            // index is the next step to run; ticks counts every tick, including those before the
            // dialog appears, and bounds how long the dialog may stay open.
            var index = 0;
            var ticks = 0;
            ExceptionDispatchInfo error = null;

            // The WinForms timer fires on the UI thread inside the modal loop, so steps can touch
            // controls directly; 150 ms lets each step take effect before the next.
            using (var timer = new Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    ticks++;
                    // Without a given form, the last open form is used, which covers dialogs
                    // created inside show.
                    var dialog = form ?? Application.OpenForms.Cast<Form>().LastOrDefault();
                    // Ticks before the dialog is visible or after it has closed do nothing, but
                    // they still count toward the limit.
                    if (dialog == null || !dialog.Visible) return;

                    try
                    {
                        if (index < steps.Length)
                        {
                            steps[index++]();
                        }
                        else if (ticks > steps.Length + 40)
                        {
                            timer.Stop();
                            dialog.Close();
                            throw new InvalidOperationException("The dialog stayed open after the last step.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the first failure is kept, with its original stack; closing the
                        // dialog lets show return so the test cannot hang.
                        error = error ?? ExceptionDispatchInfo.Capture(ex);
                        timer.Stop();
                        dialog.Close();
                    }
                };

                timer.Start();
                // show blocks in the modal loop until a step or the timeout closes the dialog.
                var result = show();
                timer.Stop();

                error?.Throw();
                // This fails if the dialog closed before every step ran, for example when an input
                // that should have been refused was accepted.
                Assert.Equal(steps.Length, index);
                return result;
            }
        }

        private static void ClickOpenDialogButton(string text)
        {
            var dialog = Application.OpenForms.Cast<Form>().Last();
            // The first button with the given text is clicked; All searches nested containers for
            // it as well.
            All(dialog).OfType<Button>().First(button => button.Text == text).PerformClick();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Passing true searches all nested children, and Single fails the test if the name is
            // missing or appears twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // A depth-first walk that yields each control before its children.
            foreach (Control child in parent.Controls)
            {
                yield return child;

                foreach (var grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
