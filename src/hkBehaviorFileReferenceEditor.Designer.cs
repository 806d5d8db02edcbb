using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace LanroRen
{
    partial class hkBehaviorFileReferenceEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hkBehaviorFileReferenceEditor));
            this.label1 = new System.Windows.Forms.Label();
            this.theComboBox = new System.Windows.Forms.ComboBox();
            this.scratchPadBar = new CommonDialogs.hkScratchPadBar();
            this.editButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pickCharPropButton = new System.Windows.Forms.Button();
            this.editCharPropButton = new System.Windows.Forms.Button();
            this.charPropTextBox = new CustomControls.hkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.editCharPropReferencedBehaviorButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Behavior File To Reference:";
            // 
            // theComboBox
            // 
            this.theComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.theComboBox.FormattingEnabled = true;
            this.theComboBox.Location = new System.Drawing.Point(149, 53);
            this.theComboBox.Name = "theComboBox";
            this.theComboBox.Size = new System.Drawing.Size(305, 21);
            this.theComboBox.TabIndex = 3;
            this.theComboBox.SelectionChangeCommitted += new System.EventHandler(this.theComboBox_SelectionChangeCommitted);
            // 
            // scratchPadBar
            // 
            this.scratchPadBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.scratchPadBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.scratchPadBar.Location = new System.Drawing.Point(0, 0);
            this.scratchPadBar.Name = "scratchPadBar";
            this.scratchPadBar.Size = new System.Drawing.Size(730, 45);
            this.scratchPadBar.TabIndex = 0;
            this.scratchPadBar.TitleString = "Behavior File Reference Editor";
            // 
            // editButton
            // 
            this.editButton.FlatAppearance.BorderSize = 0;
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("editButton.Image")));
            this.editButton.Location = new System.Drawing.Point(460, 51);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(24, 24);
            this.editButton.TabIndex = 5;
            this.toolTip1.SetToolTip(this.editButton, "Edit");
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // pickCharPropButton
            // 
            this.pickCharPropButton.FlatAppearance.BorderSize = 0;
            this.pickCharPropButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.pickCharPropButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.pickCharPropButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pickCharPropButton.Image = ((System.Drawing.Image)(resources.GetObject("pickCharPropButton.Image")));
            this.pickCharPropButton.Location = new System.Drawing.Point(460, 90);
            this.pickCharPropButton.Name = "pickCharPropButton";
            this.pickCharPropButton.Size = new System.Drawing.Size(24, 24);
            this.pickCharPropButton.TabIndex = 313;
            this.toolTip1.SetToolTip(this.pickCharPropButton, "Select...");
            this.pickCharPropButton.Click += new System.EventHandler(this.pickCharPropButton_Click);
            // 
            // editCharPropButton
            // 
            this.editCharPropButton.FlatAppearance.BorderSize = 0;
            this.editCharPropButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.editCharPropButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.editCharPropButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editCharPropButton.Image = ((System.Drawing.Image)(resources.GetObject("editCharPropButton.Image")));
            this.editCharPropButton.Location = new System.Drawing.Point(487, 90);
            this.editCharPropButton.Name = "editCharPropButton";
            this.editCharPropButton.Size = new System.Drawing.Size(24, 24);
            this.editCharPropButton.TabIndex = 312;
            this.toolTip1.SetToolTip(this.editCharPropButton, "Edit");
            this.editCharPropButton.Click += new System.EventHandler(this.editCharPropButton_Click);
            // 
            // charPropTextBox
            // 
            this.charPropTextBox.AllowDrop = true;
            this.charPropTextBox.AutoEllipsis = true;
            this.charPropTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(213)))), ((int)(((byte)(217)))));
            this.charPropTextBox.BorderColor = System.Drawing.Color.DarkGray;
            this.charPropTextBox.Location = new System.Drawing.Point(149, 93);
            this.charPropTextBox.Name = "charPropTextBox";
            this.charPropTextBox.Padding = new System.Windows.Forms.Padding(2);
            this.charPropTextBox.Size = new System.Drawing.Size(305, 20);
            this.charPropTextBox.TabIndex = 314;
            this.charPropTextBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.charPropTextBox.DoubleClick += new System.EventHandler(this.charPropTextBox_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 315;
            this.label2.Text = "Character Property:";
            // 
            // editCharPropReferencedBehaviorButton
            // 
            this.editCharPropReferencedBehaviorButton.FlatAppearance.BorderSize = 0;
            this.editCharPropReferencedBehaviorButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.editCharPropReferencedBehaviorButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.editCharPropReferencedBehaviorButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.editCharPropReferencedBehaviorButton.Image = ((System.Drawing.Image)(resources.GetObject("editCharPropReferencedBehaviorButton.Image")));
            this.editCharPropReferencedBehaviorButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.editCharPropReferencedBehaviorButton.Location = new System.Drawing.Point(530, 90);
            this.editCharPropReferencedBehaviorButton.Name = "editCharPropReferencedBehaviorButton";
            this.editCharPropReferencedBehaviorButton.Size = new System.Drawing.Size(163, 24);
            this.editCharPropReferencedBehaviorButton.TabIndex = 316;
            this.editCharPropReferencedBehaviorButton.Text = "Edit Referenced Behavior";
            this.editCharPropReferencedBehaviorButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.editCharPropReferencedBehaviorButton, "Edit");
            this.editCharPropReferencedBehaviorButton.Click += new System.EventHandler(this.editCharPropReferencedBehaviorButton_Click);
            // 
            // hkBehaviorFileReferenceEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.Controls.Add(this.editCharPropReferencedBehaviorButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.charPropTextBox);
            this.Controls.Add(this.pickCharPropButton);
            this.Controls.Add(this.editCharPropButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.theComboBox);
            this.Controls.Add(this.scratchPadBar);
            this.Name = "hkBehaviorFileReferenceEditor";
            this.Size = new System.Drawing.Size(730, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private CommonDialogs.hkScratchPadBar scratchPadBar;
        private Label label1;
        private ComboBox theComboBox;
        private Button editButton;
        private ToolTip toolTip1;
        private CustomControls.hkLabel charPropTextBox;
        private Button pickCharPropButton;
        private Button editCharPropButton;
        private Label label2;
        private Button editCharPropReferencedBehaviorButton;
    }
}
