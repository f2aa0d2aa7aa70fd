namespace LiLA
{
    /// <summary>
    /// Asks what a due date other than the usual one applies to: the usual loan period, today's
    /// loans, or this loan only.
    /// </summary>
    internal partial class SpecifyRentLength : LocalizationForm
    {
        internal SpecifyRentLength()
        {
            InitializeComponent();
            Localization.ApplyLocalization(this);
        }

        internal bool ChangeRentLength => radioButtonChange.Checked;

        internal bool JustToday => radioButtonJustToday.Checked;
    }
}
