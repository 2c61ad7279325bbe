/*
 * Shows a window with a menu and a tab control whose pages are TabPageEX instances. The
 * constructor builds the controls and then adds a first tab, filling it from the file named by
 * args[0] if one is given. Each menu action reads the selected tab and adds a new tab holding a
 * derived text. The new tab gets the next ID from nextID and also records the ID of the tab it
 * came from, which is -1 for the first tab.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TextKoshou
{
    public class MainForm : Form
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuItemHalfFullConversion;
        private ToolStripMenuItem menuItemCharSet;
        private TabControl tabControl;
        /// <summary>
        /// Post-incremented for every tab created, so the first tab is 1 and the next is 2; the
        /// tests expect a tab derived from tab 1 to be titled "2 (←1): …".
        /// </summary>
        private int nextID = 1;

        public MainForm(string[] args)
        {
            this.menuStrip = new MenuStrip();
            this.menuStrip.Name = "menuStrip";
            this.menuItemHalfFullConversion = new ToolStripMenuItem("全角半角変換", null, this.menuItemHalfFullConversion_Click, "menuItemHalfFullConversion");
            this.menuItemCharSet = new ToolStripMenuItem("文字集合", null, this.menuItemCharSet_Click, "menuItemCharSet");
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuItemHalfFullConversion, this.menuItemCharSet });
            this.tabControl = new TabControl();
            this.tabControl.Name = "tabControl";
            this.tabControl.Dock = DockStyle.Fill;
            // The fill-docked tab control is added before the menu strip so that the menu is
            // docked first and keeps its top edge, leaving the tabs the remaining area.
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Text = "TextKoshou";

            // File.ReadAllText throws if the path cannot be read, and the exception propagates out
            // of the constructor.
            TabPageEX first = new TabPageEX(-1, this.nextID++, args.Length > 0 ? Path.GetFileName(args[0]) : "無題");
            if (args.Length > 0)
            {
                first.AppendTextContents(File.ReadAllText(args[0]));
            }
            this.AddTab(first);
        }

        private TabPageEX SelectedTab
        {
            // The cast relies on AddTab being the only way pages are added, so every page is a
            // TabPageEX.
            get { return (TabPageEX)this.tabControl.SelectedTab; }
        }

        private void AddTab(TabPageEX tab)
        {
            this.tabControl.TabPages.Add(tab);
            // Selecting the new tab makes it the source for the next menu action.
            this.tabControl.SelectedTab = tab;
            tab.FocusRTB();
        }

        private void menuItemHalfFullConversion_Click(object sender, EventArgs e)
        {
            TabPageEX tab = this.SelectedTab;
            using (HalfFullConversion dialog = new HalfFullConversion(tab.TextContents))
            {
                dialog.ShowDialog(this);
                // On cancel no tab is added and nextID is not consumed.
                if (!dialog.FormCanceled)
                {
                    this.AddTab(new TabPageEX(tab.ID, this.nextID++, "全角半角変換", dialog.Result));
                }
            }
        }

        private void menuItemCharSet_Click(object sender, EventArgs e)
        {
            TabPageEX tab = this.SelectedTab;
            this.AddTab(new TabPageEX(tab.ID, this.nextID++, "文字集合", tab.CharSet));
        }
    }
}
