/*
 * Example host of the controls: the combo box switches the language, and Check shows the
 * messages of the two IValidate controls in a FatalErrorDialog.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Privoza.TEKNOsim.Common;
using Privoza.TEKNOsim.Common.UI;

namespace Privoza.TEKNOsim.Example
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
        }

        private void CmbLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Window has its own Language property, so the switcher is named through its namespace.
            Common.Language.SetCulture(((LanguageItem)this.CmbLanguage.SelectedItem).Culture);
            // The texts were written in the old culture; rewriting them keeps them readable, so
            // Check does not report the controls' own numbers as invalid.
            this.ChkLength.Value = this.ChkLength.Value;
            this.RadWidth.Value = this.RadWidth.Value;
        }

        private void BtnCheck_Click(object sender, RoutedEventArgs e)
        {
            IValidate[] controls = { this.ChkLength, this.RadWidth };
            string message = string.Join("\n", controls.Select(a => a.IsValid).Where(a => !a.IsEmpty()));
            if (!message.IsEmpty())
                new FatalErrorDialog(message) { Owner = WindowHelper.Active }.ShowDialog();
        }
    }
}
