/*
 * These xUnit tests drive the real forms by control name. Convert shows a HalfFullConversion
 * without blocking and clicks through it with Use. Start, Tabs and Menu do the same for MainForm.
 * OnDialog covers the modal case, because ShowDialog blocks the calling test until the dialog
 * closes. The constants pair a full-width input with its expected half-width result, plus a
 * half-width input for the reverse direction.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TextKoshou.Tests
{
    public class TextKoshouTests
    {
        const string Full = "ＡＢｃ１２，３．４、５。　（［｛＋＝？｝］）＊／－＜＞：；！＄＃％＆＠＿｜＾～￥かな";
        /// <summary>
        /// In the expected half-width form, "、" and "。" become "," and ".", the ideographic space
        /// becomes one space, "￥" becomes a backslash, and the kana stay as they are.
        /// </summary>
        const string FullAsHalf = "ABc12,3.4,5. ([{+=?}])*/-<>:;!$#%&@_|^~\\かな";
        const string Half = "ABc12,3.4 ([{+=?}])*/-<>:;!$#%&@_|^~\\かな";

        // Clicks buttons, checks radio buttons and toggles check boxes of a shown form, in order.
        static void Use(Form form, params string[] names)
        {
            foreach (string name in names)
            {
                // Find searches nested controls; if the name is missing, [0] throws, so a misspelt
                // name fails the test.
                Control control = form.Controls.Find(name, true)[0];
                if (control is Button) ((Button)control).PerformClick();
                else if (control is RadioButton) ((RadioButton)control).Checked = true;
                else ((CheckBox)control).Checked = !((CheckBox)control).Checked;
            }
        }

        static HalfFullConversion Convert(string text, params string[] names)
        {
            HalfFullConversion dialog = new HalfFullConversion(text);
            // Show is used instead of ShowDialog so that control returns to the test and Use can
            // operate the dialog.
            dialog.Show();
            Use(dialog, names);
            return dialog;
        }

        [Fact]
        public void Full2HalfConvertsSelectedClassesAndPassesKana()
        {
            Assert.Equal(FullAsHalf, Convert(Full, "buttonSelectAll", "buttonGo").Result);
            // The two extra boxes add a space after each converted comma and period, and they also
            // widen the ideographic space, which leaves three spaces before "(".
            Assert.Equal("ABc12, 3. 4, 5.   ([{+=?}])*/-<>:;!$#%&@_|^~\\かな",
                Convert(Full, "buttonSelectAll", "checkBoxOneSpace", "checkBoxSpace12", "buttonGo").Result);
        }

        [Fact]
        public void Half2FullFollowsKutoutenOption()
        {
            // By default "," and "." become "、" and "。". Toggling
            // checkBoxKutoutenConversionAllowed in the next case yields "，" and "．" instead.
            Assert.Equal("ＡＢｃ１２、３。４　（［｛＋＝？｝］）＊／－＜＞：；！＄＃％＆＠＿｜＾～￥かな",
                Convert(Half, "radioButtonHalf2Full", "buttonSelectAll", "buttonGo").Result);
            Assert.Equal("ＡＢｃ１２，３．４　（［｛＋＝？｝］）＊／－＜＞：；！＄＃％＆＠＿｜＾～￥かな",
                Convert(Half, "radioButtonHalf2Full", "buttonSelectAll", "checkBoxKutoutenConversionAllowed", "buttonGo").Result);
        }

        [Fact]
        public void DeselectAllLeavesTextUnchanged()
        {
            HalfFullConversion dialog = Convert(Full, "buttonSelectAll", "buttonDeSelectAll", "buttonGo");
            // Go with no classes selected still counts as accepted and returns the input
            // unchanged.
            Assert.False(dialog.FormCanceled);
            Assert.Equal(Full, dialog.Result);
        }

        [Fact]
        public void CancelKeepsDialogCanceled()
        {
            HalfFullConversion dialog = Convert(Full, "buttonSelectAll", "buttonCancel");
            Assert.True(dialog.FormCanceled);
            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
            // After a cancel, Result must not hold the converted text, even though every class was
            // selected.
            Assert.NotEqual(FullAsHalf, dialog.Result);
        }

        [Fact]
        public void CharSetHoldsEachCharacterOnceSorted()
        {
            // Duplicates are dropped and the remaining characters come back in sorted order.
            Assert.Equal("abc", new TabPageEX(-1, 1, "t", "cabcab").CharSet);
        }

        static MainForm Start(params string[] args)
        {
            MainForm form = new MainForm(args);
            form.Show();
            return form;
        }

        static TabControl Tabs(MainForm form)
        {
            // The field is private, so the control is looked up by its Name.
            return (TabControl)form.Controls.Find("tabControl", true)[0];
        }

        static void Menu(MainForm form, string name)
        {
            ((MenuStrip)form.Controls.Find("menuStrip", true)[0]).Items[name].PerformClick();
        }

        // Uses the modal conversion dialog as soon as the main form opens it.
        static void OnDialog(params string[] names)
        {
            // The handler is first set to null so that the delegate can refer to itself when it
            // unsubscribes.
            EventHandler handler = null;
            handler = delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is HalfFullConversion)
                    {
                        // The handler unsubscribes before acting, so it runs once and leaves any
                        // later dialog to a later OnDialog call.
                        Application.Idle -= handler;
                        Use(form, names);
                        return;
                    }
                }
            };
            // Idle is raised while the modal loop of ShowDialog waits, so the handler must be
            // registered before Menu opens the dialog.
            Application.Idle += handler;
        }

        [Fact]
        public void CharSetMenuAddsDerivedTab()
        {
            MainForm form = Start();
            ((TabPageEX)Tabs(form).SelectedTab).RTB.Text = "cabcab";
            Menu(form, "menuItemCharSet");
            TabPageEX tab = (TabPageEX)Tabs(form).SelectedTab;
            Assert.Equal(2, Tabs(form).TabPages.Count);
            // The new title is built from the new ID, the source ID and the title passed by the
            // menu handler.
            Assert.Equal("2 (←1): 文字集合", tab.Text);
            Assert.Equal("abc", tab.TextContents);
            form.Close();
        }

        [Fact]
        public void HalfFullMenuAddsTabOnlyWhenAccepted()
        {
            MainForm form = Start();
            ((TabPageEX)Tabs(form).SelectedTab).RTB.Text = "ＡＢ１";
            OnDialog("buttonSelectAll", "buttonGo");
            Menu(form, "menuItemHalfFullConversion");
            TabPageEX tab = (TabPageEX)Tabs(form).SelectedTab;
            Assert.Equal("2 (←1): 全角半角変換", tab.Text);
            Assert.Equal("AB1", tab.TextContents);

            OnDialog("buttonSelectAll", "buttonCancel");
            Menu(form, "menuItemHalfFullConversion");
            // The canceled dialog leaves the tab count at the two tabs from the accepted run.
            Assert.Equal(2, Tabs(form).TabPages.Count);
            form.Close();
        }

        [Fact]
        public void FileGivenAtStartFillsFirstTab()
        {
            string path = Path.GetTempFileName();
            // The content mixes full-width letters, kana and a newline, which shows that the file
            // is loaded as is, without conversion.
            File.WriteAllText(path, "ＡＢ かな\n");
            MainForm form = Start(path);
            Assert.Equal("ＡＢ かな\n", ((TabPageEX)Tabs(form).SelectedTab).TextContents);
            form.Close();
            // The file is deleted only after the form is closed.
            File.Delete(path);
        }
    }
}
