// Stands in for DevExpress.XtraEditors (DevExpress editors), which is not served here. Only the types and members
// that the project's code uses. ColorPickEdit is a colour box that opens a ColorDialog when clicked;
// TrackBarControl wraps a WinForms TrackBar. Both raise EditValueChanged when their value changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        /// <summary>
        /// The kind is ignored in this stub, whereas DevExpress keeps it as the button's Kind, and
        /// Combo shows a drop-down arrow.
        /// </summary>
        public EditorButton(ButtonPredefines kind)
        {
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class RepositoryItemColorEdit : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Buttons added here are only stored and never drawn in this stub, while DevExpress shows
        /// each one as a button beside the edit box.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemTrackBar : ISupportInitialize
    {
        private readonly TrackBarControl owner;
        private int maximum = 10, minimum;

        internal RepositoryItemTrackBar(TrackBarControl owner)
        {
            this.owner = owner;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Neither appearance is applied to the inner TrackBar in this stub, whereas DevExpress
        /// uses them for the track bar and its labels.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; owner.SyncBar(); }
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; owner.SyncBar(); }
        }
    }

    public class ColorPickEdit : Control
    {
        private object editValue = Color.Empty;

        public ColorPickEdit()
        {
            ResizeRedraw = true;
        }

        public RepositoryItemColorEdit Properties { get; } = new RepositoryItemColorEdit();

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                Invalidate();
                if (EditValueChanged != null)
                    EditValueChanged(this, EventArgs.Empty);
            }
        }

        public Color Color
        {
            get { return editValue is Color ? (Color)editValue : Color.Empty; }
            set { EditValue = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = new Rectangle(2, 2, Math.Max(Height - 4, 1), Math.Max(Height - 4, 1));
            if (!Color.IsEmpty)
                using (Brush brush = new SolidBrush(Color))
                    e.Graphics.FillRectangle(brush, box);
            e.Graphics.DrawRectangle(Pens.Black, box);
            using (Brush text = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Color.IsEmpty ? "" : Color.Name, Font, text, box.Right + 4, 2);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = Color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }
    }

    public class TrackBarControl : Control, ISupportInitialize
    {
        private readonly TrackBar bar = new TrackBar();
        private int value;
        private bool initializing;

        public TrackBarControl()
        {
            Properties = new RepositoryItemTrackBar(this);
            bar.Dock = DockStyle.Fill;
            bar.Minimum = Properties.Minimum;
            bar.Maximum = Properties.Maximum;
            bar.ValueChanged += delegate { Value = bar.Value; };
            Controls.Add(bar);
        }

        public RepositoryItemTrackBar Properties { get; }

        public event EventHandler EditValueChanged;

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            SyncBar();
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToInt32(value); }
        }

        public int Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                SyncBar();
                if (EditValueChanged != null)
                    EditValueChanged(this, EventArgs.Empty);
            }
        }

        // Puts range and value on the TrackBar; the designer sets the value before the range, so this waits for EndInit.
        internal void SyncBar()
        {
            if (initializing || Properties == null || Properties.Minimum > Properties.Maximum)
                return;
            bar.Minimum = Properties.Minimum;
            bar.Maximum = Properties.Maximum;
            bar.Value = Math.Min(Math.Max(value, bar.Minimum), bar.Maximum);
        }
    }
}
