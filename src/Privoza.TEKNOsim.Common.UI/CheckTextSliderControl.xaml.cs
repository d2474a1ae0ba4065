/*
 * Pairs a checkbox with a text box and a slider that edit one bounded number, and keeps the text
 * and the slider showing the same value. Typing parses the text and moves the slider only when the
 * number is within Minimum and Maximum; dragging the slider writes the number back as text using
 * Format. Either path ends by raising OnValueChanged. Each path detaches both change handlers
 * during its own update so that update is not echoed back. The checkbox state is bound two-way to
 * IsChecked and reported through OnCheckChanged.
 */
using System.Windows;
using System.Windows.Controls;

namespace Privoza.TEKNOsim.Common.UI
{
    public partial class CheckTextSliderControl : UserControl, IValidate
    {
        #region Constants

        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(CheckTextSliderControl), new PropertyMetadata(false));
        public static readonly DependencyProperty PromptProperty = DependencyProperty.Register("Prompt", typeof(string), typeof(CheckTextSliderControl), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty UnitsProperty = DependencyProperty.Register("Units", typeof(string), typeof(CheckTextSliderControl), new PropertyMetadata(string.Empty));

        #endregion

        #region Delegates

        #region CheckChangedHandler

        public event CheckChangedHandler OnCheckChanged;
        public delegate void CheckChangedHandler(object sender, bool isChecked);

        #endregion

        #region ValueChangedHandler

        public event ValueChangedHandler OnValueChanged;
        public delegate void ValueChangedHandler(object sender, double value);

        #endregion

        #endregion

        #region Variables

        /// <summary>
        /// Records whether the two change handlers are attached, so repeated calls to ResumeEvents
        /// never subscribe them twice.
        /// </summary>
        private bool _HasEvents;

        #endregion

        #region CheckTextSliderControl()

        public CheckTextSliderControl()
        {
            this.InitializeComponent();
            this.SetDefaults();
        }

        private void SetDefaults()
        {
            // Subscribing here, rather than in XAML, is what allows SuspendEvents to remove the
            // handlers later.
            this.ResumeEvents();
        }

        #endregion

        #region IsChecked(Get,Set)

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        #endregion

        #region Prompt(Get,Set)

        public string Prompt
        {
            get { return (string)GetValue(PromptProperty); }
            set { SetValue(PromptProperty, value); }
        }

        #endregion

        #region Units(Get,Set)

        public string Units
        {
            get { return (string)GetValue(UnitsProperty); }
            set { SetValue(UnitsProperty, value); }
        }

        #endregion

        #region Minimum(Get,Set)

        /// <summary>
        /// Stored on the slider itself, whose WPF defaults are 0 and 10 until this is set.
        /// </summary>
        public double Minimum
        {
            get { return this.SldValue.Minimum; }
            set { this.SldValue.Minimum = value; }
        }

        #endregion

        #region Maximum(Get,Set)

        public double Maximum
        {
            get { return this.SldValue.Maximum; }
            set { this.SldValue.Maximum = value; }
        }

        #endregion

        #region Value(Get,Set)

        public double Value
        {
            get { return this.SldValue.Value; }
            // Only the text is written; the slider follows through TxtValue_TextChanged and
            // ignores numbers outside the current limits. With limits 0 to 10, assigning 15 leaves
            // the getter returning the previous value.
            set { this.TxtValue.Text = value.ToString(this.Format); }
        }

        #endregion

        #region SmallChange(Get,Set)

        public double SmallChange
        {
            get { return this.SldValue.SmallChange; }
            set { this.SldValue.SmallChange = value; }
        }

        #endregion

        #region LargeChange(Get,Set)

        public double LargeChange
        {
            get { return this.SldValue.LargeChange; }
            set { this.SldValue.LargeChange = value; }
        }

        #endregion

        #region TickFrequency(Get,Set)

        public double TickFrequency
        {
            get { return this.SldValue.TickFrequency; }
            set { this.SldValue.TickFrequency = value; }
        }

        #endregion

        #region Format(Get,Set)

        /// <summary>
        /// When left null, values are written in the general numeric format; "F2" would turn 3 into
        /// "3.00".
        /// </summary>
        public string Format { get; set; }

        #endregion

        #region ChkPrompt_Checked()

        private void ChkPrompt_Checked(object sender, RoutedEventArgs e)
        {
            // Handles both Checked and Unchecked, passing the new state to listeners in either
            // case.
            if (this.OnCheckChanged != null)
                this.OnCheckChanged(this, this.ChkPrompt.IsChecked.Value);
        }

        #endregion

        #region SldValue_ValueChanged()

        private void SldValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Detaching first keeps the text update from firing TxtValue_TextChanged, which would
            // set the slider again and report the value twice.
            SuspendEvents();
            this.TxtValue.Text = this.SldValue.Value.ToString(this.Format);
            ResumeEvents();

            if (this.OnValueChanged != null)
                this.OnValueChanged(this, this.SldValue.Value);
        }

        #endregion

        #region TxtValue_TextChanged()

        private void TxtValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            double value = 0;
            // A failed parse leaves value at 0, so clearing the box moves the slider to 0 when 0
            // is inside the limits.
            double.TryParse(this.TxtValue.Text, out value);

            // Numbers outside the limits are kept as typed text but are never sent to the slider,
            // which would clamp them.
            if (value < this.Minimum || value > this.Maximum)
                return;

            // Keeps SldValue_ValueChanged from reformatting the box while the user is still
            // editing it.
            SuspendEvents();
            this.SldValue.Value = value;
            ResumeEvents();

            if (this.OnValueChanged != null)
                this.OnValueChanged(this, this.SldValue.Value);
        }

        #endregion

        #region Resume/Suspend Events

        private void ResumeEvents()
        {
            if (this._HasEvents)
                return;

            this.TxtValue.TextChanged += new TextChangedEventHandler(TxtValue_TextChanged);
            this.SldValue.ValueChanged += new RoutedPropertyChangedEventHandler<double>(SldValue_ValueChanged);

            this._HasEvents = true;
        }

        private void SuspendEvents()
        {
            if (!this._HasEvents)
                return;

            // A fresh delegate removes the earlier subscription because delegate equality compares
            // target and method.
            this.TxtValue.TextChanged -= new TextChangedEventHandler(TxtValue_TextChanged);
            this.SldValue.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(SldValue_ValueChanged);

            this._HasEvents = false;
        }

        #endregion

        #region IsValid

        public string IsValid
        {
            // Validates the text box contents, not the slider, against the slider's own limits.
            get { return TxtValue.IsValidDouble(Minimum, Maximum); }
        }

        #endregion
    }
}
