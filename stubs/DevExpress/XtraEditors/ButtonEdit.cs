// Stand-in for DevExpress (XtraEditors): a text editor with buttons at its right (Properties.Buttons);
// a press raises ButtonClick. With TextEditStyle DisableTextEditor the text can't be typed.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel();
        private int buttonsShown = -1;

        public ButtonEdit()
        {
            buttonsPanel.Dock = DockStyle.Right;
            buttonsPanel.AutoSize = true;
            buttonsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonsPanel.WrapContents = false;
            buttonsPanel.Margin = new Padding(0);
            buttonsPanel.Padding = new Padding(0);
            Controls.Add(buttonsPanel);
            buttonsPanel.SendToBack();
            Box.BringToFront();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)RepositoryItem; } }

        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>
        /// Los botones que se dibujan: los de Properties.Buttons.
        /// </summary>
        protected virtual EditorButton[] DisplayedButtons()
        {
            return Properties.Buttons.ToArray();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            // Any style but Standard only makes the text read-only here; DevExpress hides the text
            // box altogether for HideTextEditor.
            if (Properties.TextEditStyle != TextEditStyles.Standard)
                Box.ReadOnly = true;
            Box.BackColor = SystemColors.Window;
            EditorButton[] buttons = DisplayedButtons();
            if (buttons.Length == buttonsShown)
                return;
            buttonsShown = buttons.Length;
            while (buttonsPanel.Controls.Count > 0)
                buttonsPanel.Controls[0].Dispose();
            foreach (EditorButton button in buttons)
            {
                if (!button.Visible)
                    continue;
                EditorButton pressed = button;
                // Each button is a fixed 22 pixels wide here, so a longer Caption is cut off;
                // DevExpress widens a button to fit its caption.
                var view = new Button { Text = button.DisplayText, Width = 22, Height = Math.Max(18, Height), Margin = new Padding(0), FlatStyle = FlatStyle.Flat, Enabled = button.Enabled, TabStop = false };
                view.Click += (sender, e) => OnButtonPressed(pressed);
                buttonsPanel.Controls.Add(view);
            }
        }

        protected virtual void OnButtonPressed(EditorButton Button)
        {
            if (Properties.ReadOnly)
                return;
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(Button));
        }

        public void PerformClick(EditorButton Button)
        {
            OnButtonPressed(Button);
        }
    }
}
