/*
 * Shows a prompt label followed, depending on the chosen layout, by a colon, a formatted number
 * and a units label. Prompt and Units are dependency properties that the XAML binds straight to
 * their labels. Value is pushed into its label by code and formatted with Format at the moment it
 * is set. Type only switches which of the four labels are visible, so it can be set at any time,
 * but Format must be set before Value to take effect.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Privoza.TEKNOsim.Common.UI
{
    public partial class PromptControl : UserControl
    {
        #region Constants

        /// <summary>
        /// Registered as a dependency property so the XAML binding through the enclosing
        /// UserControl picks up changes; the empty default leaves the label blank.
        /// </summary>
        public static readonly DependencyProperty PromptProperty = DependencyProperty.Register("Prompt", typeof(string), typeof(PromptControl), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty UnitsProperty = DependencyProperty.Register("Units", typeof(string), typeof(PromptControl), new PropertyMetadata(string.Empty));

        #endregion

        #region Variables

        /// <summary>
        /// Read only when Value is assigned; changing it later does not reformat the label already
        /// shown.
        /// </summary>
        private string _Format;
        private double _Value;
        private EnumPromptType _Type;

        #endregion

        #region PromptControl()

        public PromptControl()
        {
            this.InitializeComponent();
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

        #region Format(Get,Set)

        public string Format
        {
            get { return this._Format; }
            set { this._Format = value; }
        }

        #endregion

        #region Value(Get,Set)

        public double Value
        {
            get { return this._Value; }
            set
            {
                this._Value = value;
                // A null Format gives the general numeric format, so 2.5 shows as "2.5"; with
                // Format "F1", 2 shows as "2.0".
                this.LblValue.Content = this._Value.ToString(this.Format);
            }
        }

        #endregion

        #region Type(Get,Set)

        public EnumPromptType Type
        {
            get { return this._Type; }
            set
            {
                this._Type = value;

                // Until Type is first set, all four labels keep their XAML default and stay
                // visible; an enum value not handled here also leaves the previous visibility in
                // place.
                switch (this._Type)
                {
                    case EnumPromptType.Prompt:

                        this.LblPrompt.Visibility = Visibility.Visible;
                        this.LblUnit.Visibility = Visibility.Collapsed;
                        this.LblColon.Visibility = Visibility.Visible;
                        this.LblValue.Visibility = Visibility.Collapsed;

                        break;
                    // Units replace the colon here; the colon shows only when a value follows it
                    // or the prompt stands alone.
                    case EnumPromptType.PromptUnit:

                        this.LblPrompt.Visibility = Visibility.Visible;
                        this.LblUnit.Visibility = Visibility.Visible;
                        this.LblColon.Visibility = Visibility.Collapsed;
                        this.LblValue.Visibility = Visibility.Collapsed;

                        break;
                    case EnumPromptType.PromptValue:

                        this.LblPrompt.Visibility = Visibility.Visible;
                        this.LblUnit.Visibility = Visibility.Collapsed;
                        this.LblColon.Visibility = Visibility.Visible;
                        this.LblValue.Visibility = Visibility.Visible;

                        break;
                    case EnumPromptType.PromptUnitValue:

                        this.LblPrompt.Visibility = Visibility.Visible;
                        this.LblUnit.Visibility = Visibility.Visible;
                        this.LblColon.Visibility = Visibility.Visible;
                        this.LblValue.Visibility = Visibility.Visible;

                        break;
                }
            }
        }

        #endregion
    }
}
