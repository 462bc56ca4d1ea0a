// Stand-in for DevExpress's validation provider: it really validates its controls against their
// rules, marks each failure with an error icon and raises the succeeded and failed events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ConditionOperator { None, IsBlank, IsNotBlank }

    public abstract class ValidationRule
    {
        public string ErrorText { get; set; }

        public abstract bool Validate(Control control);
    }

    public class ConditionValidationRule : ValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }

        public override bool Validate(Control control)
        {
            var blank = string.IsNullOrWhiteSpace(control.Text);
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank: return blank;
                case ConditionOperator.IsNotBlank: return !blank;
                default: return true;
            }
        }
    }

    public class ValidationSucceededEventArgs : EventArgs
    {
        public ValidationSucceededEventArgs(Control control) => InvalidControl = control;

        public Control InvalidControl { get; }
    }

    public class ValidationFailedEventArgs : EventArgs
    {
        public ValidationFailedEventArgs(Control control, string errorText)
        {
            InvalidControl = control;
            ErrorText = errorText;
        }

        public Control InvalidControl { get; }
        public string ErrorText { get; }
    }

    public delegate void ValidationSucceededEventHandler(object sender, ValidationSucceededEventArgs e);

    public delegate void ValidationFailedEventHandler(object sender, ValidationFailedEventArgs e);

    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRule> rules = new Dictionary<Control, ValidationRule>();
        private readonly List<Control> invalid = new List<Control>();
        private readonly ErrorProvider errors = new ErrorProvider();

        public DXValidationProvider(IContainer container)
        {
            container.Add(this);
        }

        public event ValidationSucceededEventHandler ValidationSucceeded;
        public event ValidationFailedEventHandler ValidationFailed;

        public void SetValidationRule(Control control, ValidationRule rule) => rules[control] = rule;

        /// <summary>Checks every control against its rule; true when all pass.</summary>
        public bool Validate()
        {
            foreach (var pair in rules)
            {
                invalid.Remove(pair.Key);
                if (pair.Value.Validate(pair.Key))
                {
                    errors.SetError(pair.Key, "");
                    ValidationSucceeded?.Invoke(this, new ValidationSucceededEventArgs(pair.Key));
                }
                else
                {
                    invalid.Add(pair.Key);
                    errors.SetError(pair.Key, pair.Value.ErrorText);
                    ValidationFailed?.Invoke(this, new ValidationFailedEventArgs(pair.Key, pair.Value.ErrorText));
                }
            }

            return invalid.Count == 0;
        }

        public IList<Control> GetInvalidControls() => invalid.ToArray();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
