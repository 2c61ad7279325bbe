/*
 * Shows a modal options dialog that converts a caller-supplied string between full-width and
 * half-width forms, one character at a time, under the control of per-category check boxes. The
 * caller passes the text to the constructor, shows the form, and reads Result or OutputString
 * after it closes. FormCanceled and DialogResult stay at their cancel values unless a conversion
 * finishes. The Go button picks Full2Half or Half2Full from the radio buttons; each walks the
 * input, appends either a mapped replacement or the original character to a StringBuilder, and
 * stores the outcome in the shared output field. Letters and digits go through four lookup
 * dictionaries built in the constructor, while symbols, brackets, spaces and punctuation are
 * handled by explicit switch cases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TextKoshou
{
    /// <summary>
    /// The form holds all of the conversion state: the input text, the result, the check boxes read
    /// during conversion and the lookup dictionaries. Each conversion overwrites output with a
    /// freshly built string.
    /// </summary>
    public class HalfFullConversion : Form
    {
        #region 初期化と廃棄
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The null guard lets Dispose run when the components container is null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs whether or not components existed, so the form's own controls and
            // window handle are released either way.
            base.Dispose(disposing);
        }

        #region デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonFull2Half = new System.Windows.Forms.RadioButton();
            this.radioButtonHalf2Full = new System.Windows.Forms.RadioButton();
            this.groupBoxChars = new System.Windows.Forms.GroupBox();
            this.groupBoxSPsymbol = new System.Windows.Forms.GroupBox();
            this.checkBoxVerticalBar = new System.Windows.Forms.CheckBox();
            this.checkBoxUnderscore = new System.Windows.Forms.CheckBox();
            this.checkBoxAtmark = new System.Windows.Forms.CheckBox();
            this.checkBoxAnd = new System.Windows.Forms.CheckBox();
            this.checkBoxPercent = new System.Windows.Forms.CheckBox();
            this.checkBoxSharp = new System.Windows.Forms.CheckBox();
            this.checkBoxTilda = new System.Windows.Forms.CheckBox();
            this.checkBoxHat = new System.Windows.Forms.CheckBox();
            this.checkBoxQuestion = new System.Windows.Forms.CheckBox();
            this.checkBoxExclamation = new System.Windows.Forms.CheckBox();
            this.checkBoxdollar = new System.Windows.Forms.CheckBox();
            this.checkBoxYen = new System.Windows.Forms.CheckBox();
            this.checkBoxLarger = new System.Windows.Forms.CheckBox();
            this.checkBoxEqual = new System.Windows.Forms.CheckBox();
            this.checkBoxSmaller = new System.Windows.Forms.CheckBox();
            this.checkBoxSemiColon = new System.Windows.Forms.CheckBox();
            this.checkBoxColon = new System.Windows.Forms.CheckBox();
            this.checkBoxSlash = new System.Windows.Forms.CheckBox();
            this.checkBoxStar = new System.Windows.Forms.CheckBox();
            this.checkBoxMinus = new System.Windows.Forms.CheckBox();
            this.checkBoxPlus = new System.Windows.Forms.CheckBox();
            this.groupBoxParen = new System.Windows.Forms.GroupBox();
            this.checkBoxBracket = new System.Windows.Forms.CheckBox();
            this.checkBoxBrace = new System.Windows.Forms.CheckBox();
            this.checkBoxParen = new System.Windows.Forms.CheckBox();
            this.groupBoxAlphabet = new System.Windows.Forms.GroupBox();
            this.checkBoxNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxAlphabet = new System.Windows.Forms.CheckBox();
            this.groupBoxSpace = new System.Windows.Forms.GroupBox();
            this.checkBoxSpace12 = new System.Windows.Forms.CheckBox();
            this.checkBoxSpace = new System.Windows.Forms.CheckBox();
            this.groupBoxCommaPerios = new System.Windows.Forms.GroupBox();
            this.checkBoxOneSpace = new System.Windows.Forms.CheckBox();
            this.checkBoxPeriod = new System.Windows.Forms.CheckBox();
            this.checkBoxComma = new System.Windows.Forms.CheckBox();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonDeSelectAll = new System.Windows.Forms.Button();
            this.buttonGo = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxKutoutenConversionAllowed = new System.Windows.Forms.CheckBox();
            this.groupBoxChars.SuspendLayout();
            this.groupBoxSPsymbol.SuspendLayout();
            this.groupBoxParen.SuspendLayout();
            this.groupBoxAlphabet.SuspendLayout();
            this.groupBoxSpace.SuspendLayout();
            this.groupBoxCommaPerios.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonFull2Half
            // 
            this.radioButtonFull2Half.AutoSize = true;
            this.radioButtonFull2Half.Checked = true;
            this.radioButtonFull2Half.Location = new System.Drawing.Point(12, 12);
            this.radioButtonFull2Half.Name = "radioButtonFull2Half";
            this.radioButtonFull2Half.Size = new System.Drawing.Size(83, 16);
            this.radioButtonFull2Half.TabIndex = 0;
            this.radioButtonFull2Half.TabStop = true;
            this.radioButtonFull2Half.Text = "全角→半角";
            this.radioButtonFull2Half.UseVisualStyleBackColor = true;
            // 
            // radioButtonHalf2Full
            // 
            this.radioButtonHalf2Full.AutoSize = true;
            this.radioButtonHalf2Full.Location = new System.Drawing.Point(152, 12);
            this.radioButtonHalf2Full.Name = "radioButtonHalf2Full";
            this.radioButtonHalf2Full.Size = new System.Drawing.Size(83, 16);
            this.radioButtonHalf2Full.TabIndex = 1;
            this.radioButtonHalf2Full.Text = "半角→全角";
            this.radioButtonHalf2Full.UseVisualStyleBackColor = true;
            // 
            // groupBoxChars
            // 
            this.groupBoxChars.Controls.Add(this.groupBoxSPsymbol);
            this.groupBoxChars.Controls.Add(this.groupBoxParen);
            this.groupBoxChars.Controls.Add(this.groupBoxAlphabet);
            this.groupBoxChars.Controls.Add(this.groupBoxSpace);
            this.groupBoxChars.Controls.Add(this.groupBoxCommaPerios);
            this.groupBoxChars.Location = new System.Drawing.Point(12, 34);
            this.groupBoxChars.Name = "groupBoxChars";
            this.groupBoxChars.Size = new System.Drawing.Size(461, 371);
            this.groupBoxChars.TabIndex = 2;
            this.groupBoxChars.TabStop = false;
            this.groupBoxChars.Text = "文字種";
            // 
            // groupBoxSPsymbol
            // 
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxVerticalBar);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxUnderscore);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxAtmark);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxAnd);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxPercent);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxSharp);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxTilda);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxHat);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxQuestion);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxExclamation);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxdollar);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxYen);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxLarger);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxEqual);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxSmaller);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxSemiColon);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxColon);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxSlash);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxStar);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxMinus);
            this.groupBoxSPsymbol.Controls.Add(this.checkBoxPlus);
            this.groupBoxSPsymbol.Location = new System.Drawing.Point(6, 284);
            this.groupBoxSPsymbol.Name = "groupBoxSPsymbol";
            this.groupBoxSPsymbol.Size = new System.Drawing.Size(449, 73);
            this.groupBoxSPsymbol.TabIndex = 5;
            this.groupBoxSPsymbol.TabStop = false;
            this.groupBoxSPsymbol.Text = "記号を変換する";
            // 
            // checkBoxVerticalBar
            // 
            this.checkBoxVerticalBar.AutoSize = true;
            this.checkBoxVerticalBar.Location = new System.Drawing.Point(250, 43);
            this.checkBoxVerticalBar.Name = "checkBoxVerticalBar";
            this.checkBoxVerticalBar.Size = new System.Drawing.Size(27, 16);
            this.checkBoxVerticalBar.TabIndex = 22;
            this.checkBoxVerticalBar.Text = "|";
            this.checkBoxVerticalBar.UseVisualStyleBackColor = true;
            // 
            // checkBoxUnderscore
            // 
            this.checkBoxUnderscore.AutoSize = true;
            this.checkBoxUnderscore.Location = new System.Drawing.Point(214, 43);
            this.checkBoxUnderscore.Name = "checkBoxUnderscore";
            this.checkBoxUnderscore.Size = new System.Drawing.Size(28, 16);
            this.checkBoxUnderscore.TabIndex = 21;
            this.checkBoxUnderscore.Text = "_";
            this.checkBoxUnderscore.UseVisualStyleBackColor = true;
            // 
            // checkBoxAtmark
            // 
            this.checkBoxAtmark.AutoSize = true;
            this.checkBoxAtmark.Location = new System.Drawing.Point(181, 43);
            this.checkBoxAtmark.Name = "checkBoxAtmark";
            this.checkBoxAtmark.Size = new System.Drawing.Size(32, 16);
            this.checkBoxAtmark.TabIndex = 20;
            this.checkBoxAtmark.Text = "@";
            this.checkBoxAtmark.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnd
            // 
            this.checkBoxAnd.AutoSize = true;
            this.checkBoxAnd.Location = new System.Drawing.Point(148, 43);
            this.checkBoxAnd.Name = "checkBoxAnd";
            this.checkBoxAnd.Size = new System.Drawing.Size(36, 16);
            this.checkBoxAnd.TabIndex = 19;
            this.checkBoxAnd.Text = "＆";
            this.checkBoxAnd.UseVisualStyleBackColor = true;
            // 
            // checkBoxPercent
            // 
            this.checkBoxPercent.AutoSize = true;
            this.checkBoxPercent.Location = new System.Drawing.Point(112, 43);
            this.checkBoxPercent.Name = "checkBoxPercent";
            this.checkBoxPercent.Size = new System.Drawing.Size(30, 16);
            this.checkBoxPercent.TabIndex = 18;
            this.checkBoxPercent.Text = "%";
            this.checkBoxPercent.UseVisualStyleBackColor = true;
            // 
            // checkBoxSharp
            // 
            this.checkBoxSharp.AutoSize = true;
            this.checkBoxSharp.Location = new System.Drawing.Point(76, 43);
            this.checkBoxSharp.Name = "checkBoxSharp";
            this.checkBoxSharp.Size = new System.Drawing.Size(30, 16);
            this.checkBoxSharp.TabIndex = 17;
            this.checkBoxSharp.Text = "#";
            this.checkBoxSharp.UseVisualStyleBackColor = true;
            // 
            // checkBoxTilda
            // 
            this.checkBoxTilda.AutoSize = true;
            this.checkBoxTilda.Location = new System.Drawing.Point(335, 43);
            this.checkBoxTilda.Name = "checkBoxTilda";
            this.checkBoxTilda.Size = new System.Drawing.Size(29, 16);
            this.checkBoxTilda.TabIndex = 16;
            this.checkBoxTilda.Text = "~";
            this.checkBoxTilda.UseVisualStyleBackColor = true;
            // 
            // checkBoxHat
            // 
            this.checkBoxHat.AutoSize = true;
            this.checkBoxHat.Location = new System.Drawing.Point(300, 43);
            this.checkBoxHat.Name = "checkBoxHat";
            this.checkBoxHat.Size = new System.Drawing.Size(29, 16);
            this.checkBoxHat.TabIndex = 15;
            this.checkBoxHat.Text = "^";
            this.checkBoxHat.UseVisualStyleBackColor = true;
            // 
            // checkBoxQuestion
            // 
            this.checkBoxQuestion.AutoSize = true;
            this.checkBoxQuestion.Location = new System.Drawing.Point(400, 19);
            this.checkBoxQuestion.Name = "checkBoxQuestion";
            this.checkBoxQuestion.Size = new System.Drawing.Size(29, 16);
            this.checkBoxQuestion.TabIndex = 12;
            this.checkBoxQuestion.Text = "?";
            this.checkBoxQuestion.UseVisualStyleBackColor = true;
            // 
            // checkBoxExclamation
            // 
            this.checkBoxExclamation.AutoSize = true;
            this.checkBoxExclamation.Location = new System.Drawing.Point(366, 19);
            this.checkBoxExclamation.Name = "checkBoxExclamation";
            this.checkBoxExclamation.Size = new System.Drawing.Size(27, 16);
            this.checkBoxExclamation.TabIndex = 11;
            this.checkBoxExclamation.Text = "!";
            this.checkBoxExclamation.UseVisualStyleBackColor = true;
            // 
            // checkBoxdollar
            // 
            this.checkBoxdollar.AutoSize = true;
            this.checkBoxdollar.Location = new System.Drawing.Point(45, 43);
            this.checkBoxdollar.Name = "checkBoxdollar";
            this.checkBoxdollar.Size = new System.Drawing.Size(30, 16);
            this.checkBoxdollar.TabIndex = 10;
            this.checkBoxdollar.Text = "$";
            this.checkBoxdollar.UseVisualStyleBackColor = true;
            // 
            // checkBoxYen
            // 
            this.checkBoxYen.AutoSize = true;
            this.checkBoxYen.Location = new System.Drawing.Point(11, 43);
            this.checkBoxYen.Name = "checkBoxYen";
            this.checkBoxYen.Size = new System.Drawing.Size(30, 16);
            this.checkBoxYen.TabIndex = 9;
            this.checkBoxYen.Text = "\\";
            this.checkBoxYen.UseVisualStyleBackColor = true;
            // 
            // checkBoxLarger
            // 
            this.checkBoxLarger.AutoSize = true;
            this.checkBoxLarger.Location = new System.Drawing.Point(250, 21);
            this.checkBoxLarger.Name = "checkBoxLarger";
            this.checkBoxLarger.Size = new System.Drawing.Size(30, 16);
            this.checkBoxLarger.TabIndex = 8;
            this.checkBoxLarger.Text = ">";
            this.checkBoxLarger.UseVisualStyleBackColor = true;
            // 
            // checkBoxEqual
            // 
            this.checkBoxEqual.AutoSize = true;
            this.checkBoxEqual.Location = new System.Drawing.Point(214, 21);
            this.checkBoxEqual.Name = "checkBoxEqual";
            this.checkBoxEqual.Size = new System.Drawing.Size(30, 16);
            this.checkBoxEqual.TabIndex = 7;
            this.checkBoxEqual.Text = "=";
            this.checkBoxEqual.UseVisualStyleBackColor = true;
            // 
            // checkBoxSmaller
            // 
            this.checkBoxSmaller.AutoSize = true;
            this.checkBoxSmaller.Location = new System.Drawing.Point(181, 21);
            this.checkBoxSmaller.Name = "checkBoxSmaller";
            this.checkBoxSmaller.Size = new System.Drawing.Size(30, 16);
            this.checkBoxSmaller.TabIndex = 6;
            this.checkBoxSmaller.Text = "<";
            this.checkBoxSmaller.UseVisualStyleBackColor = true;
            // 
            // checkBoxSemiColon
            // 
            this.checkBoxSemiColon.AutoSize = true;
            this.checkBoxSemiColon.Location = new System.Drawing.Point(333, 19);
            this.checkBoxSemiColon.Name = "checkBoxSemiColon";
            this.checkBoxSemiColon.Size = new System.Drawing.Size(26, 16);
            this.checkBoxSemiColon.TabIndex = 5;
            this.checkBoxSemiColon.Text = ";";
            this.checkBoxSemiColon.UseVisualStyleBackColor = true;
            // 
            // checkBoxColon
            // 
            this.checkBoxColon.AutoSize = true;
            this.checkBoxColon.Location = new System.Drawing.Point(300, 19);
            this.checkBoxColon.Name = "checkBoxColon";
            this.checkBoxColon.Size = new System.Drawing.Size(26, 16);
            this.checkBoxColon.TabIndex = 4;
            this.checkBoxColon.Text = ":";
            this.checkBoxColon.UseVisualStyleBackColor = true;
            // 
            // checkBoxSlash
            // 
            this.checkBoxSlash.AutoSize = true;
            this.checkBoxSlash.Location = new System.Drawing.Point(112, 21);
            this.checkBoxSlash.Name = "checkBoxSlash";
            this.checkBoxSlash.Size = new System.Drawing.Size(30, 16);
            this.checkBoxSlash.TabIndex = 3;
            this.checkBoxSlash.Text = "/";
            this.checkBoxSlash.UseVisualStyleBackColor = true;
            // 
            // checkBoxStar
            // 
            this.checkBoxStar.AutoSize = true;
            this.checkBoxStar.Location = new System.Drawing.Point(76, 21);
            this.checkBoxStar.Name = "checkBoxStar";
            this.checkBoxStar.Size = new System.Drawing.Size(30, 16);
            this.checkBoxStar.TabIndex = 2;
            this.checkBoxStar.Text = "*";
            this.checkBoxStar.UseVisualStyleBackColor = true;
            // 
            // checkBoxMinus
            // 
            this.checkBoxMinus.AutoSize = true;
            this.checkBoxMinus.Location = new System.Drawing.Point(45, 21);
            this.checkBoxMinus.Name = "checkBoxMinus";
            this.checkBoxMinus.Size = new System.Drawing.Size(30, 16);
            this.checkBoxMinus.TabIndex = 1;
            this.checkBoxMinus.Text = "-";
            this.checkBoxMinus.UseVisualStyleBackColor = true;
            // 
            // checkBoxPlus
            // 
            this.checkBoxPlus.AutoSize = true;
            this.checkBoxPlus.Location = new System.Drawing.Point(11, 21);
            this.checkBoxPlus.Name = "checkBoxPlus";
            this.checkBoxPlus.Size = new System.Drawing.Size(30, 16);
            this.checkBoxPlus.TabIndex = 0;
            this.checkBoxPlus.Text = "+";
            this.checkBoxPlus.UseVisualStyleBackColor = true;
            // 
            // groupBoxParen
            // 
            this.groupBoxParen.Controls.Add(this.checkBoxBracket);
            this.groupBoxParen.Controls.Add(this.checkBoxBrace);
            this.groupBoxParen.Controls.Add(this.checkBoxParen);
            this.groupBoxParen.Location = new System.Drawing.Point(6, 228);
            this.groupBoxParen.Name = "groupBoxParen";
            this.groupBoxParen.Size = new System.Drawing.Size(449, 50);
            this.groupBoxParen.TabIndex = 4;
            this.groupBoxParen.TabStop = false;
            this.groupBoxParen.Text = "括弧を変換する";
            // 
            // checkBoxBracket
            // 
            this.checkBoxBracket.AutoSize = true;
            this.checkBoxBracket.Location = new System.Drawing.Point(140, 21);
            this.checkBoxBracket.Name = "checkBoxBracket";
            this.checkBoxBracket.Size = new System.Drawing.Size(40, 16);
            this.checkBoxBracket.TabIndex = 2;
            this.checkBoxBracket.Text = "[ ] ";
            this.checkBoxBracket.UseVisualStyleBackColor = true;
            // 
            // checkBoxBrace
            // 
            this.checkBoxBrace.AutoSize = true;
            this.checkBoxBrace.Location = new System.Drawing.Point(76, 21);
            this.checkBoxBrace.Name = "checkBoxBrace";
            this.checkBoxBrace.Size = new System.Drawing.Size(38, 16);
            this.checkBoxBrace.TabIndex = 1;
            this.checkBoxBrace.Text = "{ } ";
            this.checkBoxBrace.UseVisualStyleBackColor = true;
            // 
            // checkBoxParen
            // 
            this.checkBoxParen.AutoSize = true;
            this.checkBoxParen.Location = new System.Drawing.Point(11, 21);
            this.checkBoxParen.Name = "checkBoxParen";
            this.checkBoxParen.Size = new System.Drawing.Size(40, 16);
            this.checkBoxParen.TabIndex = 0;
            this.checkBoxParen.Text = "( ) ";
            this.checkBoxParen.UseVisualStyleBackColor = true;
            // 
            // groupBoxAlphabet
            // 
            this.groupBoxAlphabet.Controls.Add(this.checkBoxNumbers);
            this.groupBoxAlphabet.Controls.Add(this.checkBoxAlphabet);
            this.groupBoxAlphabet.Location = new System.Drawing.Point(6, 171);
            this.groupBoxAlphabet.Name = "groupBoxAlphabet";
            this.groupBoxAlphabet.Size = new System.Drawing.Size(449, 51);
            this.groupBoxAlphabet.TabIndex = 3;
            this.groupBoxAlphabet.TabStop = false;
            this.groupBoxAlphabet.Text = "英数字";
            // 
            // checkBoxNumbers
            // 
            this.checkBoxNumbers.AutoSize = true;
            this.checkBoxNumbers.Location = new System.Drawing.Point(196, 21);
            this.checkBoxNumbers.Name = "checkBoxNumbers";
            this.checkBoxNumbers.Size = new System.Drawing.Size(104, 16);
            this.checkBoxNumbers.TabIndex = 1;
            this.checkBoxNumbers.Text = "数字を変換する";
            this.checkBoxNumbers.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlphabet
            // 
            this.checkBoxAlphabet.AutoSize = true;
            this.checkBoxAlphabet.Location = new System.Drawing.Point(11, 21);
            this.checkBoxAlphabet.Name = "checkBoxAlphabet";
            this.checkBoxAlphabet.Size = new System.Drawing.Size(150, 16);
            this.checkBoxAlphabet.TabIndex = 0;
            this.checkBoxAlphabet.Text = "アルファベットを変換する";
            this.checkBoxAlphabet.UseVisualStyleBackColor = true;
            // 
            // groupBoxSpace
            // 
            this.groupBoxSpace.Controls.Add(this.checkBoxSpace12);
            this.groupBoxSpace.Controls.Add(this.checkBoxSpace);
            this.groupBoxSpace.Location = new System.Drawing.Point(6, 121);
            this.groupBoxSpace.Name = "groupBoxSpace";
            this.groupBoxSpace.Size = new System.Drawing.Size(449, 44);
            this.groupBoxSpace.TabIndex = 1;
            this.groupBoxSpace.TabStop = false;
            this.groupBoxSpace.Text = "空白";
            // 
            // checkBoxSpace12
            // 
            this.checkBoxSpace12.AutoSize = true;
            this.checkBoxSpace12.Location = new System.Drawing.Point(196, 20);
            this.checkBoxSpace12.Name = "checkBoxSpace12";
            this.checkBoxSpace12.Size = new System.Drawing.Size(221, 16);
            this.checkBoxSpace12.TabIndex = 1;
            this.checkBoxSpace12.Text = "全角スペースを半角スペース2個とする";
            this.checkBoxSpace12.UseVisualStyleBackColor = true;
            // 
            // checkBoxSpace
            // 
            this.checkBoxSpace.AutoSize = true;
            this.checkBoxSpace.Location = new System.Drawing.Point(11, 20);
            this.checkBoxSpace.Name = "checkBoxSpace";
            this.checkBoxSpace.Size = new System.Drawing.Size(104, 16);
            this.checkBoxSpace.TabIndex = 0;
            this.checkBoxSpace.Text = "空白を変換する";
            this.checkBoxSpace.UseVisualStyleBackColor = true;
            // 
            // groupBoxCommaPerios
            // 
            this.groupBoxCommaPerios.Controls.Add(this.checkBoxKutoutenConversionAllowed);
            this.groupBoxCommaPerios.Controls.Add(this.checkBoxOneSpace);
            this.groupBoxCommaPerios.Controls.Add(this.checkBoxPeriod);
            this.groupBoxCommaPerios.Controls.Add(this.checkBoxComma);
            this.groupBoxCommaPerios.Location = new System.Drawing.Point(6, 21);
            this.groupBoxCommaPerios.Name = "groupBoxCommaPerios";
            this.groupBoxCommaPerios.Size = new System.Drawing.Size(449, 94);
            this.groupBoxCommaPerios.TabIndex = 0;
            this.groupBoxCommaPerios.TabStop = false;
            this.groupBoxCommaPerios.Text = "カンマ・ピリオド・句読点";
            // 
            // checkBoxOneSpace
            // 
            this.checkBoxOneSpace.AutoSize = true;
            this.checkBoxOneSpace.Location = new System.Drawing.Point(11, 43);
            this.checkBoxOneSpace.Name = "checkBoxOneSpace";
            this.checkBoxOneSpace.Size = new System.Drawing.Size(297, 16);
            this.checkBoxOneSpace.TabIndex = 4;
            this.checkBoxOneSpace.Text = "半角カンマ・ピリオドへの変換時には半角空白を加える";
            this.checkBoxOneSpace.UseVisualStyleBackColor = true;
            // 
            // checkBoxPeriod
            // 
            this.checkBoxPeriod.AutoSize = true;
            this.checkBoxPeriod.Location = new System.Drawing.Point(196, 21);
            this.checkBoxPeriod.Name = "checkBoxPeriod";
            this.checkBoxPeriod.Size = new System.Drawing.Size(132, 16);
            this.checkBoxPeriod.TabIndex = 3;
            this.checkBoxPeriod.Text = "ピリオド(.) を変換する";
            this.checkBoxPeriod.UseVisualStyleBackColor = true;
            // 
            // checkBoxComma
            // 
            this.checkBoxComma.AutoSize = true;
            this.checkBoxComma.Location = new System.Drawing.Point(11, 21);
            this.checkBoxComma.Name = "checkBoxComma";
            this.checkBoxComma.Size = new System.Drawing.Size(125, 16);
            this.checkBoxComma.TabIndex = 0;
            this.checkBoxComma.Text = "カンマ(,) を変換する";
            this.checkBoxComma.UseVisualStyleBackColor = true;
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(12, 411);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectAll.TabIndex = 1;
            this.buttonSelectAll.Text = "全変換選択";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonDeSelectAll
            // 
            this.buttonDeSelectAll.Location = new System.Drawing.Point(94, 411);
            this.buttonDeSelectAll.Name = "buttonDeSelectAll";
            this.buttonDeSelectAll.Size = new System.Drawing.Size(75, 23);
            this.buttonDeSelectAll.TabIndex = 2;
            this.buttonDeSelectAll.Text = "全解除";
            this.buttonDeSelectAll.UseVisualStyleBackColor = true;
            this.buttonDeSelectAll.Click += new System.EventHandler(this.buttonDeSelectAll_Click);
            // 
            // buttonGo
            // 
            this.buttonGo.Location = new System.Drawing.Point(303, 411);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 23);
            this.buttonGo.TabIndex = 3;
            this.buttonGo.Text = "変換開始";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(384, 411);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxKutoutenConversionAllowed
            // 
            this.checkBoxKutoutenConversionAllowed.AutoSize = true;
            this.checkBoxKutoutenConversionAllowed.Location = new System.Drawing.Point(11, 65);
            this.checkBoxKutoutenConversionAllowed.Name = "checkBoxKutoutenConversionAllowed";
            this.checkBoxKutoutenConversionAllowed.Size = new System.Drawing.Size(394, 16);
            this.checkBoxKutoutenConversionAllowed.TabIndex = 5;
            this.checkBoxKutoutenConversionAllowed.Text = "全角句読点カンマ・ピリオド→半角カンマピリオド→全角句読点変換を許す";
            this.checkBoxKutoutenConversionAllowed.UseVisualStyleBackColor = true;
            // 
            // HalfFullConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 445);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonGo);
            this.Controls.Add(this.groupBoxChars);
            this.Controls.Add(this.radioButtonHalf2Full);
            this.Controls.Add(this.radioButtonFull2Half);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.buttonDeSelectAll);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "HalfFullConversion";
            this.Text = "全角半角変換";
            this.groupBoxChars.ResumeLayout(false);
            this.groupBoxSPsymbol.ResumeLayout(false);
            this.groupBoxSPsymbol.PerformLayout();
            this.groupBoxParen.ResumeLayout(false);
            this.groupBoxParen.PerformLayout();
            this.groupBoxAlphabet.ResumeLayout(false);
            this.groupBoxAlphabet.PerformLayout();
            this.groupBoxSpace.ResumeLayout(false);
            this.groupBoxSpace.PerformLayout();
            this.groupBoxCommaPerios.ResumeLayout(false);
            this.groupBoxCommaPerios.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        /// <summary>
        /// Container for designer-created components; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Checked at design time, so full-to-half is the selected direction when the dialog opens.
        /// </summary>
        private RadioButton radioButtonFull2Half;
        private RadioButton radioButtonHalf2Full;
        private GroupBox groupBoxChars;
        private GroupBox groupBoxCommaPerios;
        /// <summary>
        /// Enables comma conversion in both directions: '，' to ',' in Full2Half, and ',' to '，' or
        /// '、' in Half2Full.
        /// </summary>
        private CheckBox checkBoxComma;
        /// <summary>
        /// Read only by Full2Half. When checked, every comma or period that Full2Half converts,
        /// including those from '、' and '。', is followed by one half-width space. It is not in
        /// conversionList, so the select-all and clear-all buttons leave it as it is.
        /// </summary>
        private CheckBox checkBoxOneSpace;
        /// <summary>
        /// Enables period conversion both ways: '．' to '.' in Full2Half, and '.' to '．' or '。' in
        /// Half2Full.
        /// </summary>
        private CheckBox checkBoxPeriod;
        private Button buttonDeSelectAll;
        private Button buttonSelectAll;
        private GroupBox groupBoxSpace;
        /// <summary>
        /// Read only by Full2Half, and only when checkBoxSpace is also checked: an ideographic
        /// space then becomes two half-width spaces instead of one. Half2Full ignores it, and
        /// conversionList omits it.
        /// </summary>
        private CheckBox checkBoxSpace12;
        /// <summary>
        /// Gates space conversion in both directions; Half2Full always maps one half-width space to
        /// one ideographic space.
        /// </summary>
        private CheckBox checkBoxSpace;
        private GroupBox groupBoxAlphabet;
        /// <summary>
        /// Digits are not switch cases; this box is read after the switch, together with the digit
        /// dictionaries.
        /// </summary>
        private CheckBox checkBoxNumbers;
        /// <summary>
        /// Letters are looked up in the alphabet dictionaries after the switch, in both conversion
        /// methods, and only when this box is checked.
        /// </summary>
        private CheckBox checkBoxAlphabet;
        private GroupBox groupBoxParen;
        /// <summary>
        /// One box covers both the opening and closing parenthesis, so a pair is always converted
        /// together.
        /// </summary>
        private CheckBox checkBoxParen;
        private GroupBox groupBoxSPsymbol;
        /// <summary>
        /// Each symbol check box gates one character pair in both directions; for example,
        /// checkBoxPlus maps '＋' to '+' in Full2Half and '+' to '＋' in Half2Full.
        /// </summary>
        private CheckBox checkBoxPlus;
        private CheckBox checkBoxBracket;
        private CheckBox checkBoxBrace;
        private CheckBox checkBoxQuestion;
        private CheckBox checkBoxExclamation;
        private CheckBox checkBoxdollar;
        /// <summary>
        /// Its label is a backslash; it pairs the full-width yen sign with a backslash in both
        /// directions.
        /// </summary>
        private CheckBox checkBoxYen;
        private CheckBox checkBoxLarger;
        private CheckBox checkBoxEqual;
        private CheckBox checkBoxSmaller;
        private CheckBox checkBoxSemiColon;
        private CheckBox checkBoxColon;
        private CheckBox checkBoxSlash;
        private CheckBox checkBoxStar;
        private CheckBox checkBoxMinus;
        private CheckBox checkBoxUnderscore;
        private CheckBox checkBoxAtmark;
        private CheckBox checkBoxAnd;
        private CheckBox checkBoxPercent;
        private CheckBox checkBoxSharp;
        private CheckBox checkBoxTilda;
        private CheckBox checkBoxHat;
        private CheckBox checkBoxVerticalBar;
        private Button buttonGo;
        private Button buttonCancel;
        /// <summary>
        /// When checked, Full2Half also turns '、' and '。' into ',' and '.', independently of the
        /// comma and period boxes. Half2Full then writes '、' and '。' instead of '，' and '．' for the
        /// commas and periods it converts.
        /// </summary>
        private CheckBox checkBoxKutoutenConversionAllowed;
        /// <summary>
        /// Set to true in the constructor and changed to false only when Full2Half or Half2Full
        /// completes, so a caller can tell a finished conversion from a cancelled or closed dialog.
        /// </summary>
        public bool FormCanceled;

        /// <summary>
        /// Paired by index with alphabetW: the character at position i in one string is the
        /// counterpart of the character at the same position in the other, so both strings must
        /// keep the same length and order. For example, index 0 pairs 'a' with 'ａ' and index 26
        /// pairs 'A' with 'Ａ'.
        /// </summary>
        private string alphabet = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private string alphabetW = "ａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ";
        /// <summary>
        /// Paired by index with numbersW in the same way; for example, '7' at index 7 pairs with
        /// '７'.
        /// </summary>
        private string numbers = "0123456789";
        private string numbersW = "０１２３４５６７８９";

        /// <summary>
        /// Filled once in the constructor. The Full2Half tables are keyed by full-width characters
        /// and the Half2Full ones by half-width characters. Dictionary.Add would throw if a source
        /// string held the same character twice.
        /// </summary>
        private Dictionary<char, char> dicAlphabetFull2Half = new Dictionary<char, char>();
        private Dictionary<char, char> dicNumbersFull2Half = new Dictionary<char, char>();
        private Dictionary<char, char> dicAlphabetHalf2Full = new Dictionary<char, char>();
        private Dictionary<char, char> dicNumbersHalf2Full = new Dictionary<char, char>();

        /// <summary>
        /// The check boxes switched together by the select-all and clear-all buttons;
        /// checkBoxOneSpace and checkBoxSpace12 are not in it.
        /// </summary>
        private List<CheckBox> conversionList = new List<CheckBox>();

        /// <summary>
        /// Text to convert; the constructor that takes a string replaces this initial value.
        /// </summary>
        string originalText = "originalText";
        /// <summary>
        /// Holds the conversion result. Result and OutputString return this initial value if
        /// neither conversion method has run.
        /// </summary>
        string output = "resultingText";

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls, conversionList and
        /// dictionaries exist before the input is stored. A null input is stored as is and makes
        /// either conversion throw when it reads Length.
        /// </summary>
        public HalfFullConversion(string input)
            : this()
        {
            this.originalText = input;
        }

        /// <summary>
        /// Builds the controls, sets the cancel defaults, registers the check boxes toggled in
        /// bulk, and fills the four lookup dictionaries.
        /// </summary>
        public HalfFullConversion()
        {
            InitializeComponent();

            // Cancel is the default outcome; only a completed conversion changes these two values.
            this.FormCanceled = true;
            this.DialogResult = DialogResult.Cancel;

            // The order of this list has no effect; it is only iterated to set Checked on every
            // entry.
            this.conversionList.AddRange(new CheckBox[] {checkBoxSemiColon,
                checkBoxAlphabet,
                checkBoxAnd,
                checkBoxAtmark,
                checkBoxBrace,
                checkBoxBracket,
                checkBoxColon,
                checkBoxComma,
                checkBoxdollar,
                checkBoxEqual,
                checkBoxExclamation,
                checkBoxHat,
                checkBoxSpace,
                checkBoxLarger,
                checkBoxMinus,
                checkBoxNumbers,
                checkBoxParen,
                checkBoxPercent,
                checkBoxPeriod,
                checkBoxPlus,
                checkBoxQuestion,
                checkBoxStar,
                checkBoxSlash,
                checkBoxSmaller,
                checkBoxSharp,
                checkBoxYen,
                checkBoxUnderscore,
                checkBoxVerticalBar,
                checkBoxTilda,
                checkBoxKutoutenConversionAllowed
            });

            // The full-to-half tables are built by walking the full-width string and reading the
            // half-width character at the same index. If alphabet were shorter than alphabetW,
            // this indexing would throw IndexOutOfRangeException.
            for (int i = 0; i < this.alphabetW.Length; i++)
            {
                this.dicAlphabetFull2Half.Add(this.alphabetW[i], this.alphabet[i]);
            }
            for (int i = 0; i < this.numbersW.Length; i++)
            {
                this.dicNumbersFull2Half.Add(this.numbersW[i], this.numbers[i]);
            }

            // The half-to-full tables are the inverse mappings, built from the same index pairing.
            for (int i = 0; i < this.alphabet.Length; i++)
            {
                this.dicAlphabetHalf2Full.Add(this.alphabet[i], this.alphabetW[i]);
            }
            for (int i = 0; i < this.numbers.Length; i++)
            {
                this.dicNumbersHalf2Full.Add(this.numbers[i], this.numbersW[i]);
            }
        }

        /// <summary>
        /// Same value as OutputString; both only read output and never run a conversion.
        /// </summary>
        public string Result
        {
            get
            {
                return this.output;
            }
        }

        /// <summary>
        /// Checks every box in conversionList: all per-character categories and the kutouten
        /// option, but not the two space-formatting options.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (var item in this.conversionList)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Clears the same set of boxes; checkBoxOneSpace and checkBoxSpace12 keep their state.
        /// </summary>
        private void buttonDeSelectAll_Click(object sender, EventArgs e)
        {
            foreach (var item in this.conversionList)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Runs the conversion for the selected direction and closes the form. The conversion
        /// method sets DialogResult to OK before Close runs, so a modal caller sees OK. The
        /// message-box branch is reached only when neither radio button is checked, and the form
        /// then stays open.
        /// </summary>
        private void buttonGo_Click(object sender, EventArgs e)
        {
            if (this.radioButtonFull2Half.Checked)
            {
                Full2Half();

                this.Close();
            }
            else if (this.radioButtonHalf2Full.Checked)
            {
                Half2Full();

                this.Close();
            }
            else
            {
                MessageBox.Show("変換の種類を選択してください");
            }
        }

        /// <summary>
        /// Builds the half-width version of originalText into output. Each character passes first
        /// through the switch (punctuation, spaces, brackets and symbols), then through the letter
        /// and digit dictionaries. The switch cases and the dictionary keys share no character, so
        /// at most one branch appends for a given character. With Alphabet, Numbers, Comma and
        /// OneSpace checked, "ＡＢ，１" becomes "AB, 1".
        /// </summary>
        private void Full2Half()
        {
            StringBuilder sb = new StringBuilder();

            char ch;
            // Records whether the current character has already been written to the builder.
            bool converted = false;

            // An empty input skips the loop and yields an empty output, which still counts as a
            // completed conversion.
            for (int i = 0; i < this.originalText.Length; i++)
            {
                // Reset for each character, so an earlier match never suppresses copying of a
                // later character.
                converted = false;
                ch = this.originalText[i];
                switch (ch)
                {
                    case '，':
                        if (this.checkBoxComma.Checked)
                        {
                            // The space is added after the comma, so one full-width character
                            // becomes two output characters.
                            if (this.checkBoxOneSpace.Checked)
                            {
                                sb.Append(", ");
                                converted = true;
                            }
                            else
                            {
                                sb.Append(",");
                                converted = true;
                            }
                        }
                        break;
                    case '．':
                        if (this.checkBoxPeriod.Checked)
                        {
                            if (this.checkBoxOneSpace.Checked)
                            {
                                sb.Append(". ");
                                converted = true;
                            }
                            else
                            {
                                sb.Append(".");
                                converted = true;
                            }
                        }
                        break;
                    // '。' is governed by the kutouten box, not by checkBoxPeriod, yet it still
                    // honours checkBoxOneSpace; with both boxes checked, "a。b" becomes "a. b".
                    case '。':
                        if (this.checkBoxKutoutenConversionAllowed.Checked)
                        {
                            if (this.checkBoxOneSpace.Checked)
                            {
                                sb.Append(". ");
                                converted = true;
                            }
                            else
                            {
                                sb.Append(".");
                                converted = true;
                            }
                        }
                        break;
                    // '、' and '，' both end up as ',', so a later Half2Full cannot tell which one
                    // the text held; it picks one by the kutouten box.
                    case '、':
                        if (this.checkBoxKutoutenConversionAllowed.Checked)
                        {
                            if (this.checkBoxOneSpace.Checked)
                            {
                                sb.Append(", ");
                                converted = true;
                            }
                            else
                            {
                                sb.Append(",");
                                converted = true;
                            }
                        }
                        break;
                    // The ideographic space becomes one or two half-width spaces depending on
                    // checkBoxSpace12. With checkBoxSpace unchecked it is copied unchanged,
                    // whatever checkBoxSpace12 says.
                    case '　':
                        if (this.checkBoxSpace.Checked)
                        {
                            if (this.checkBoxSpace12.Checked)
                            {
                                sb.Append("  ");
                                converted = true;
                            }
                            else
                            {
                                sb.Append(" ");
                                converted = true;
                            }
                        }
                        break;

                    case '（':
                        if (this.checkBoxParen.Checked)
                        {
                            sb.Append("(");
                            converted = true;
                        }
                        break;
                    case '）':
                        if (this.checkBoxParen.Checked)
                        {
                            sb.Append(")");
                            converted = true;
                        }
                        break;

                    case '｛':
                        if (this.checkBoxBrace.Checked)
                        {
                            sb.Append("{");
                            converted = true;
                        }
                        break;
                    case '｝':
                        if (this.checkBoxBrace.Checked)
                        {
                            sb.Append("}");
                            converted = true;
                        }
                        break;

                    case '［':
                        if (this.checkBoxBracket.Checked)
                        {
                            sb.Append("[");
                            converted = true;
                        }
                        break;
                    case '］':
                        if (this.checkBoxBracket.Checked)
                        {
                            sb.Append("]");
                            converted = true;
                        }
                        break;

                    case '＋':
                        if (this.checkBoxPlus.Checked)
                        {
                            sb.Append("+");
                            converted = true;
                        }
                        break;
                    case '－':
                        if (this.checkBoxMinus.Checked)
                        {
                            sb.Append("-");
                            converted = true;
                        }
                        break;
                    case '＊':
                        if (this.checkBoxStar.Checked)
                        {
                            sb.Append("*");
                            converted = true;
                        }
                        break;
                    case '／':
                        if (this.checkBoxSlash.Checked)
                        {
                            sb.Append("/");
                            converted = true;
                        }
                        break;
                    case '＜':
                        if (this.checkBoxSmaller.Checked)
                        {
                            sb.Append("<");
                            converted = true;
                        }
                        break;
                    case '＝':
                        if (this.checkBoxEqual.Checked)
                        {
                            sb.Append("=");
                            converted = true;
                        }
                        break;
                    case '＞':
                        if (this.checkBoxLarger.Checked)
                        {
                            sb.Append(">");
                            converted = true;
                        }
                        break;
                    case '：':
                        if (this.checkBoxColon.Checked)
                        {
                            sb.Append(":");
                            converted = true;
                        }
                        break;
                    case '；':
                        if (this.checkBoxSemiColon.Checked)
                        {
                            sb.Append(";");
                            converted = true;
                        }
                        break;
                    case '！':
                        if (this.checkBoxExclamation.Checked)
                        {
                            sb.Append("!");
                            converted = true;
                        }
                        break;
                    case '？':
                        if (this.checkBoxQuestion.Checked)
                        {
                            sb.Append("?");
                            converted = true;
                        }
                        break;
                    // The verbatim string is a single backslash, matching the label of
                    // checkBoxYen.
                    case '￥':
                        if (this.checkBoxYen.Checked)
                        {
                            sb.Append(@"\");
                            converted = true;
                        }
                        break;
                    case '＄':
                        if (this.checkBoxdollar.Checked)
                        {
                            sb.Append("$");
                            converted = true;
                        }
                        break;
                    case '＃':
                        if (this.checkBoxSharp.Checked)
                        {
                            sb.Append("#");
                            converted = true;
                        }
                        break;
                    case '％':
                        if (this.checkBoxPercent.Checked)
                        {
                            sb.Append("%");
                            converted = true;
                        }
                        break;
                    case '＆':
                        if (this.checkBoxAnd.Checked)
                        {
                            sb.Append("&");
                            converted = true;
                        }
                        break;
                    case '＠':
                        if (this.checkBoxAtmark.Checked)
                        {
                            sb.Append("@");
                            converted = true;
                        }
                        break;
                    case '＿':
                        if (this.checkBoxUnderscore.Checked)
                        {
                            sb.Append("_");
                            converted = true;
                        }
                        break;
                    case '｜':
                        if (this.checkBoxVerticalBar.Checked)
                        {
                            sb.Append("|");
                            converted = true;
                        }
                        break;
                    case '＾':
                        if (this.checkBoxHat.Checked)
                        {
                            sb.Append("^");
                            converted = true;
                        }
                        break;
                    case '～':
                        if (this.checkBoxTilda.Checked)
                        {
                            sb.Append("~");
                            converted = true;
                        }
                        break;
                }

                // The dictionary lookups run after the switch for every character; ContainsKey
                // keeps characters outside the tables away from the indexer, which would throw
                // KeyNotFoundException.
                if (this.checkBoxAlphabet.Checked && this.dicAlphabetFull2Half.ContainsKey(ch))
                {
                    sb.Append(this.dicAlphabetFull2Half[ch]);
                    converted = true;
                }
                if (this.checkBoxNumbers.Checked && this.dicNumbersFull2Half.ContainsKey(ch))
                {
                    sb.Append(this.dicNumbersFull2Half[ch]);
                    converted = true;
                }

                // Characters that matched nothing, or whose category box is unchecked, are copied
                // unchanged.
                if (!converted)
                {
                    sb.Append(ch);
                }
            }

            // The result is published and the cancel defaults are cleared only after the whole
            // input has been processed.
            this.output = sb.ToString();
            this.FormCanceled = false;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Alias of Result over the same output field.
        /// </summary>
        public string OutputString
        {
            get
            {
                return this.output;
            }
        }

        /// <summary>
        /// Widens characters in the same way Full2Half narrows them: the switch runs first, then
        /// the dictionaries, over disjoint character sets, and anything unconverted is copied
        /// through. With Alphabet and Period checked and the kutouten box clear, "a.b" becomes
        /// "ａ．ｂ"; with the kutouten box checked it becomes "ａ。ｂ". checkBoxOneSpace and
        /// checkBoxSpace12 play no part here.
        /// </summary>
        private void Half2Full()
        {
            StringBuilder sb = new StringBuilder();

            char ch;
            bool converted = false;

            for (int i = 0; i < this.originalText.Length; i++)
            {
                converted = false;
                ch = this.originalText[i];

                switch (ch)
                {
                    // A comma needs checkBoxComma; the kutouten box then only chooses between '、'
                    // and '，'.
                    case ',':
                        if (this.checkBoxComma.Checked)
                        {
                            if (this.checkBoxKutoutenConversionAllowed.Checked)
                            {
                                sb.Append("、");
                                converted = true;
                            }
                            else
                            {
                                sb.Append("，");
                                converted = true;
                            }
                        }
                        break;
                    case '.':
                        if (this.checkBoxPeriod.Checked)
                        {
                            if (this.checkBoxKutoutenConversionAllowed.Checked)
                            {
                                sb.Append("。");
                                converted = true;
                            }
                            else
                            {
                                sb.Append("．");
                                converted = true;
                            }
                        }
                        break;
                    // Each half-width space becomes one ideographic space, so two spaces in a row
                    // become two full-width spaces.
                    case ' ':
                        if (this.checkBoxSpace.Checked)
                        {
                            sb.Append("　");
                            converted = true;
                        }
                        break;
                    case '(':
                        if (this.checkBoxParen.Checked)
                        {
                            sb.Append("（");
                            converted = true;
                        }
                        break;
                    case ')':
                        if (this.checkBoxParen.Checked)
                        {
                            sb.Append("）");
                            converted = true;
                        }
                        break;
                    case '{':
                        if (this.checkBoxBrace.Checked)
                        {
                            sb.Append("｛");
                            converted = true;
                        }
                        break;
                    case '}':
                        if (this.checkBoxBrace.Checked)
                        {
                            sb.Append("｝");
                            converted = true;
                        }
                        break;
                    case '[':
                        if (this.checkBoxBracket.Checked)
                        {
                            sb.Append("［");
                            converted = true;
                        }
                        break;
                    case ']':
                        if (this.checkBoxBracket.Checked)
                        {
                            sb.Append("］");
                            converted = true;
                        }
                        break;
                    case '+':
                        if (this.checkBoxPlus.Checked)
                        {
                            sb.Append("＋");
                            converted = true;
                        }
                        break;
                    case '-':
                        if (this.checkBoxMinus.Checked)
                        {
                            sb.Append("－");
                            converted = true;
                        }
                        break;
                    case '*':
                        if (this.checkBoxStar.Checked)
                        {
                            sb.Append("＊");
                            converted = true;
                        }
                        break;
                    case '/':
                        if (this.checkBoxSlash.Checked)
                        {
                            sb.Append("／");
                            converted = true;
                        }
                        break;
                    case '<':
                        if (this.checkBoxSmaller.Checked)
                        {
                            sb.Append("＜");
                            converted = true;
                        }
                        break;
                    case '=':
                        if (this.checkBoxEqual.Checked)
                        {
                            sb.Append("＝");
                            converted = true;
                        }
                        break;
                    case '>':
                        if (this.checkBoxLarger.Checked)
                        {
                            sb.Append("＞");
                            converted = true;
                        }
                        break;
                    case ':':
                        if (this.checkBoxColon.Checked)
                        {
                            sb.Append("：");
                            converted = true;
                        }
                        break;
                    case ';':
                        if (this.checkBoxSemiColon.Checked)
                        {
                            sb.Append("；");
                            converted = true;
                        }
                        break;
                    case '!':
                        if (this.checkBoxExclamation.Checked)
                        {
                            sb.Append("！");
                            converted = true;
                        }
                        break;
                    case '?':
                        if (this.checkBoxQuestion.Checked)
                        {
                            sb.Append("？");
                            converted = true;
                        }
                        break;
                    // A backslash is written out as the full-width yen sign, the inverse of the
                    // Full2Half case.
                    case '\\':
                        if (this.checkBoxYen.Checked)
                        {
                            sb.Append("￥");
                            converted = true;
                        }
                        break;
                    case '$':
                        if (this.checkBoxdollar.Checked)
                        {
                            sb.Append("＄");
                            converted = true;
                        }
                        break;
                    case '#':
                        if (this.checkBoxSharp.Checked)
                        {
                            sb.Append("＃");
                            converted = true;
                        }
                        break;
                    case '%':
                        if (this.checkBoxPercent.Checked)
                        {
                            sb.Append("％");
                            converted = true;
                        }
                        break;
                    case '&':
                        if (this.checkBoxAnd.Checked)
                        {
                            sb.Append("＆");
                            converted = true;
                        }
                        break;
                    case '@':
                        if (this.checkBoxAtmark.Checked)
                        {
                            sb.Append("＠");
                            converted = true;
                        }
                        break;
                    case '_':
                        if (this.checkBoxUnderscore.Checked)
                        {
                            sb.Append("＿");
                            converted = true;
                        }
                        break;
                    case '|':
                        if (this.checkBoxVerticalBar.Checked)
                        {
                            sb.Append("｜");
                            converted = true;
                        }
                        break;
                    case '^':
                        if (this.checkBoxHat.Checked)
                        {
                            sb.Append("＾");
                            converted = true;
                        }
                        break;
                    case '~':
                        if (this.checkBoxTilda.Checked)
                        {
                            sb.Append("～");
                            converted = true;
                        }
                        break;
                }
                // The half-to-full keys are only ASCII letters and digits, so no symbol handled by
                // the switch can also match here.
                if (this.checkBoxAlphabet.Checked && this.dicAlphabetHalf2Full.ContainsKey(ch))
                {
                    sb.Append(this.dicAlphabetHalf2Full[ch]);
                    converted = true;
                }
                if (this.checkBoxNumbers.Checked && this.dicNumbersHalf2Full.ContainsKey(ch))
                {
                    sb.Append(this.dicNumbersHalf2Full[ch]);
                    converted = true;
                }

                // Anything not converted above, including non-ASCII text, is copied unchanged.
                if (!converted)
                {
                    sb.Append(ch);
                }
            }

            // As in Full2Half, output, FormCanceled and DialogResult change only after every
            // character has been processed.
            this.output = sb.ToString();
            this.FormCanceled = false;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Overload that applies the pattern to the current output instead of a caller-supplied
        /// text.
        /// </summary>
        private string Replace(string beforeRegex, string after)
        {
            return Replace(this.output, beforeRegex, after);
        }

        /// <summary>
        /// Compiles beforeRegex on every call and replaces all of its matches in textContents with
        /// after, which may use Regex substitution syntax such as $1. An invalid pattern makes the
        /// Regex constructor throw ArgumentException.
        /// </summary>
        private string Replace(string textContents, string beforeRegex, string after)
        {
            Regex r = new Regex(beforeRegex);

            return r.Replace(textContents, after);
        }

        /// <summary>
        /// Does not touch output or FormCanceled; it only sets the modal result to Cancel before
        /// closing.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }
    }
}
