/*
 * A tab page that wraps a docked RichTextBox, titles itself with numeric IDs, and reports the
 * distinct characters in its text. CharSet concatenates CharList, which recomputes from the box's
 * current text on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TextKoshou
{
	class TabPageEX : TabPage
	{
		public RichTextBox RTB;
		public int ID = 4649;

		public TabPageEX(int oldID, int newID, string tabName)
			: base(tabName)
		{
			RTB = new RichTextBox();
			this.Controls.Add(RTB);
			RTB.Dock = DockStyle.Fill;
			RTB.AcceptsTab = true;
			RTB.LanguageOption = RichTextBoxLanguageOptions.DualFont;
			ID = newID;
			// An oldID of -1 means there is no earlier ID, so IDs 3 and 5 give "5 (←3): name".
			if (oldID == -1) 
			{
				this.Text = newID + ": " + tabName;
			}
			else 
			{
				this.Text = newID + " (←" + oldID + "): " + tabName;
			}
		}
		public TabPageEX(int oldID, int newID, string tabName, string textContents)
			: this(oldID, newID, tabName)
		{
			RTB.Text = textContents;
		}

		public void AppendTextContents(string textContents) 
		{
			RTB.AppendText(textContents);
		}

		public void FocusRTB()
		{
			RTB.Focus();
		}

		public string TextContents
		{
			get { return RTB.Text; }
		}
		public string CharSet
		{
			get 
			{ 
				List<char> charList = CharList;
				StringBuilder charSB = new StringBuilder();
				foreach (char item in charList)
				{
					charSB.Append(item);
				}
				return charSB.ToString();
			}
		}
		public List<char> CharList
		{
			get
			{
				string contents = TextContents;
				// The keys act as a set, so repeated characters collapse and empty text yields an
				// empty list.
				Dictionary<char, int> dic = new Dictionary<char, int>();
				foreach (char item in contents)
				{
					dic[item] = 0;
				}
				List<char> list = new List<char>(dic.Keys);
				// Characters are sorted by UTF-16 code unit value.
				list.Sort();
				return list;
			}
		}
	}
}
